// Stand-in for the Android side of the Unity engine (AndroidJavaClass, AndroidJavaObject) and for the
// game's Android activity. Its billing answers unpaid: it sends SDKPayCB with "2" (PayResult.Failure)
// to the object named "PlatformConnectManager", as the activity's UnitySendMessage does. Only a test's
// own call may set payAnswer to "1"; Player.Reset puts it back.
namespace UnityEngine {

	public class AndroidJavaObject {
		public static string payAnswer = "2";

		public void Call (string methodName, params object[] args) {
			if (methodName == "pay") {
				GameObject manager = GameObject.Find ("PlatformConnectManager");
				if (!(manager is null)) manager.SendMessage ("SDKPayCB", payAnswer);
			} else if (methodName == "exitGame") {
				Application.Quit ();
			}
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) { }

		// "currentActivity" of com.unity3d.player.UnityPlayer: the activity stand-in.
		public T GetStatic<T> (string fieldName) { return (T)(object)new AndroidJavaObject (); }
	}
}
