using UnityEngine;

public class Shengyin : MonoBehaviour {

	void Awake () {
		// Persists across scene loads so music keeps playing between levels.
		DontDestroyOnLoad(transform.gameObject);

	}


	void Start () {
			
			audio.Play();

	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
}
