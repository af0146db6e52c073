using UnityEngine;

/// <summary>
/// Component with no behaviour; attaching it has no effect at runtime.
/// </summary>
public class guanbianxianshi : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	
	}
}
