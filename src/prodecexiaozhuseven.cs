using UnityEngine;

/// <summary>
/// Component with no behaviour; attaching it has no effect.
/// </summary>
public class prodecexiaozhuseven : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	
	}
}
