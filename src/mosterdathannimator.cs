using UnityEngine;

public class mosterdathannimator : MonoBehaviour
{

	// Use this for initialization
	void Start ()
    {
        // Removes this death effect one second after it spawns.
        Destroy(this.gameObject, 1f);
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
