/*
 * Spawns one of two prefabs at start and then every 10 seconds. zouyou picks zouCiWei when 1 or
 * youCiWei when 2, and the spawn point is a random x in a left or right band with y between -3.11
 * and 7.
 */
using UnityEngine;

public class ProduceCiWei : MonoBehaviour {

	public float jiangetimes;
	public Vector3 chushishengchengpeizhi;
	public GameObject zouCiWei;

	public GameObject youCiWei;
	public int zouyou;
	// Use this for initialization
	void Start () {

				// The int overload of Random.Range excludes its max, so Range(1,3) gives only 1 or
				// 2. Likewise, x is an integer from -20 to 1 on the left or from -2 to 14 on the
				// right.
				zouyou=UnityEngine.Random.Range(1,3);
			
			
		
		if (zouyou == 1) {
				
				chushishengchengpeizhi=new Vector3(UnityEngine.Random.Range(-20,2),UnityEngine.Random.Range(-3.11f,7),0);
	
				
		}else{

				chushishengchengpeizhi=new Vector3(UnityEngine.Random.Range(-2,15),UnityEngine.Random.Range(-3.11f,7),0);
				
		}
				produceciweis ();
	}
	
	// Update is called once per frame
	void Update () {

		jiangetimes+=Time.deltaTime;

		// The timer uses scaled time, so spawning halts while Time.timeScale is 0. Resetting it to
		// 0 discards any overshoot past 10.
		if (jiangetimes >= 10) {
				zouyou=UnityEngine.Random.Range(1,3);
		
		
		
			if (zouyou == 1) {
			
						chushishengchengpeizhi=new Vector3(UnityEngine.Random.Range(-20,2),UnityEngine.Random.Range(-3.11f,7),0);
			
			
			}else{
			
						chushishengchengpeizhi=new Vector3(UnityEngine.Random.Range(-2,15),UnityEngine.Random.Range(-3.11f,7),0);
				
			}
				
				produceciweis ();
				jiangetimes = 0;
				
		}

	}

	public	void produceciweis(){


		if (zouyou == 1) {
			
			Instantiate (zouCiWei, chushishengchengpeizhi, zouCiWei.transform.rotation);
			
		}else{

			Instantiate (youCiWei, chushishengchengpeizhi, youCiWei.transform.rotation);
			
		}

	}
}
