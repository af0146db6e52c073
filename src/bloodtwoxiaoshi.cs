using UnityEngine;

public class bloodtwoxiaoshi : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Short-lived effect that removes itself 0.2 seconds after spawning.
		Destroy (gameObject, 0.2f);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
