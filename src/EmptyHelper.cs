/// <summary>
/// Declares an internal class with no members, fields or methods.
/// </summary>
internal class EmptyHelper
{
}
