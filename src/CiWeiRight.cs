/*
 * Drives its rigidbody leftward every frame and removes itself once x reaches 20 or -21. When a
 * trigger tagged "jt" enters, it spawns a dath clone, adds 10 to PlayOnePlay.scores and destroys
 * both objects.
 */
using UnityEngine;

public class CiWeiRight : MonoBehaviour {

	public GameObject CiWeione;

	public GameObject dath;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		rigidbody.velocity=transform.right*-1.5f; 
		
		
		if(transform.position.x>=20||transform.position.x<=-21){
			
			Destroy(gameObject);
		}
	}
	void OnTriggerEnter(Collider collision) {
		
		if (collision.gameObject.tag == "jt") {  
			
			// The scale is set on dath itself before cloning, so every clone starts at unit scale.
			dath.transform.localScale=new Vector3(1,1,1);
			Instantiate (dath, new Vector3 (transform.position.x, transform.position.y, 0), dath.transform.rotation);
			Destroy (gameObject);
			PlayOnePlay.scores += 10;
			Destroy (collision.gameObject);
		}
	}
}
