/*
 * The right-to-left mirror of Path: a ten-point zigzag from about x 15.5 to -15, alternating
 * random high points with low points at y -2.44, followed at a constant speed of 7 via iTween. A
 * "jt" hit stops the tween once, spawns blood2 and decrements guanqiaChangge.mubiaotuzi. Its own
 * static flag, isdiaoxiaoright, sinks every Pathright object and is separate from Path's flag.
 */
using UnityEngine;
using System.Collections;

public class Pathright : MonoBehaviour {
	public static int guaiwuType=1;
	
	public Vector3[] paths;
	public Vector3[] pathstemp;
	
	public static bool isdiaoxiaoright;

	bool isjizhong;
	
	public GameObject mosdathdonghua1;
	
	public GameObject blood1;
	
	public GameObject blood2;
	
	// Use this for initialization
	void Start () {
		
		// paths needs at least ten elements. Even indices are high random points and odd indices
		// are low points at y -2.44.
		for (int i = 0; i <= 9; i++) {
			
			if (i == 0) {
				
				Vector3 p = new Vector3 (Random.Range (15f,16f), Random.Range (2f, 3.5f), 0);
				
				paths [i] = p;
				
			}
			
			if (i == 1) {
				
				Vector3 p = new Vector3 (Random.Range (9.5f, 10.5f), -2.44f, 0);
				
				paths [i] = p;
				
			}
			
			if (i == 2) {
				
				Vector3 p = new Vector3 (Random.Range (6.5f, 7.5f), Random.Range (2f, 3.5f), 0);
				
				paths [i] = p;
				
			}
			
			if (i == 3) {
				
				Vector3 p = new Vector3 (Random.Range (3.5f, 4.5f), -2.44f, 0);
				
				paths [i] = p;
				
			}
			
			if (i == 4) {
				
				Vector3 p = new Vector3 (Random.Range (-0.5f, 1.5f), Random.Range (2f, 3.5f), 0);
				
				paths [i] = p;
				
			}
			
			if (i == 5) {
				
				Vector3 p = new Vector3 (Random.Range ( -2.5f,  -1.5f), -2.44f, 0);
				
				paths [i] = p;
				
			}
			
			if (i == 6) {
				
				Vector3 p = new Vector3 (Random.Range (-5.5f, -4.5f), Random.Range (2f, 3.5f), 0);
				
				paths [i] = p;
				
			}
			
			if (i == 7) {
				
				Vector3 p = new Vector3 (Random.Range (-8.5f, -7.5f), -2.44f, 0);
				
				paths [i] = p;
				
			}
			
			if (i == 8) {
				
				Vector3 p = new Vector3 (Random.Range (-12.5f, -11.5f), Random.Range (2f, 3.5f), 0);
				
				paths [i] = p;
				
			}
			
			if (i == 9) {
				
				// The end point at x -15 lies beyond the x -14 cut-off, so Update destroys the
				// object just before the route completes.
				Vector3 p = new Vector3 (-15,  -2.44f, 0);
				
				paths [i] = p;
				
				
			}
		}
		
		
		Hashtable args = new Hashtable();
		args.Add("path",paths);
		args.Add ("easeType",iTween.EaseType.linear);
		args.Add ("speed", 7f);
		args.Add ("movetopath", true);
		iTween.MoveTo (gameObject, args);
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(transform.position.x<=-14){
			
			Destroy(gameObject);
			
		}
		
		
		if (isdiaoxiaoright == true) {
			
			// Each frame this closes 9*deltaTime of the gap to y -2.65, and the object is removed
			// once y reaches -2.45.
			transform.position=Vector3.Lerp(transform.position,new Vector3(transform.position.x,-2.65f,0),9f*Time.deltaTime);
			
			if(transform.position.y<=-2.45f){
				
				
				Instantiate(mosdathdonghua1,transform.position,transform.rotation);
				
				Instantiate(blood1,transform.position,blood1.transform.rotation);
				
				Destroy(gameObject);
				
				// Clearing this static flag ends the drop for all Pathright instances.
				isdiaoxiaoright=false;
			}
			
		}		
	}
	
	void OnCollisionEnter(Collision collision) {
		
		// isjizhong limits the hit handling to the first "jt" contact.
		if (collision.gameObject.tag == "jt" && !isjizhong) {  
			isjizhong = true;
			
			iTween.Stop(gameObject);
			
			Instantiate(blood2,new Vector3(transform.position.x,transform.position.y+0.78f,transform.position.z),transform.rotation);
			
			guanqiaChangge.mubiaotuzi--;
			
		}
	}
	void OnDrawGizmos ()
	{
		
		
		
	}
}
