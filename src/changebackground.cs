using UnityEngine;

/// <summary>
/// Holds day and night sprites but applies neither.
/// </summary>
public class changebackground : MonoBehaviour {
    public Sprite night;
    public Sprite day;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
    }
}
