/*
 * While rotatemove.isxuanzhun is set, turns this object toward zhunxin each frame and stores the
 * resulting world rotation in rotatemove.gongjianxuanzhuan.
 */
using UnityEngine;

public class ceshi : MonoBehaviour {

	public GameObject zhunxin;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (rotatemove.isxuanzhun) {
			
			Vector3 offset = zhunxin.transform.position - transform.position;
			
			Quaternion towards = Quaternion.LookRotation(offset, Vector3.right);
			
			// Zeroing x and y keeps only the z and w parts, leaving a turn about z. The next step
			// then adds 90 degrees about z.
			towards.x = 0;

			towards.y = 0;
			
			transform.localRotation=towards;

			transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, transform.localEulerAngles.z + 90);
			
			rotatemove.gongjianxuanzhuan=transform.rotation;
			
			
		}
	
	}
}
