using UnityEngine;

public class ceshiiiii : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Removes itself one second after spawning.
		Destroy (gameObject, 1f);

		}

	// Update is called once per frame
	void Update () {
	
	}
}
