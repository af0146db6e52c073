/*
 * Assigns kaiMusic and guanMusic as the platform voice callbacks, finds the "sound"-tagged object
 * or instantiates obje if none exists, and stops that object's audio every frame while the
 * shengyin preference is 1.
 */
using UnityEngine;

public class Shengyinshengy : MonoBehaviour {

	public GameObject obje;

	private GameObject obj;
	void Start () {
		

		       
			PlatformConnectManager.Instance.CloseVoiceCB = guanMusic;
			PlatformConnectManager.Instance.EnableVoiceCB = kaiMusic;
			
	       
		    
		    	obj = GameObject.FindGameObjectWithTag ("sound");
		    
				// Reusing an existing "sound" object avoids stacking a second copy each time the
				// scene loads.
				if (obj == null) {
		    
						obj =(GameObject)Instantiate (obje);



				}

	}

	// Update is called once per frame

	void Update () {
		


			if (PlayerPrefs.GetInt ("shengyin") == 1) {

					obj.audio.Stop();


		}
	}

	public  void kaiMusic(){
		
		PlayerPrefs.SetInt ("shengyin", 0);

			obj.audio.Play();

	}
	
	public  void guanMusic(){
		
		PlayerPrefs.SetInt ("shengyin", 1);
		
			obj.audio.Stop();
		
	}

	
}
