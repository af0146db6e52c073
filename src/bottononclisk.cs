/*
 * Handles the menu and settings buttons: it shows or hides the settings, restart and shop panels,
 * writes the shengyin preference, and keeps the music on/off buttons matching that preference
 * every frame. Awake loads the saved level into the static Guanqia.
 */
using UnityEngine;
using UnityEngine.UI;
public class bottononclisk : MonoBehaviour {

	public GameObject setPanl;
	public GameObject setrestartPanl;
	public Button setgameButton;
	public Button playgameButton;
	public Button ShopPanlButton;
	public GameObject PlayMusicButton;
	
	public GameObject OffMusicButton;
	public bool music=true;
	public GameObject ShopPanl;

	public static int Guanqia;

		void Awake(){

		// GetInt returns 0 for a missing key, so the first run stores level 1 and Guanqia is never
		// 0.
		if (PlayerPrefs.GetInt ("guanqia") == 0) {
			
			
			PlayerPrefs.SetInt("guanqia",1) ;
			
		}
			
			
			
				Guanqia = PlayerPrefs.GetInt ("guanqia");
		}


	void Start () {

	PlayerPrefs.GetInt ("shengyin");
	
	}
	
	// Update is called once per frame
	void Update () {

		// 0 means music on, so the play button shows; any other value shows the off button.
		if (PlayerPrefs.GetInt ("shengyin") == 0) {

			PlayMusicButton.SetActive(true);
			
			OffMusicButton.SetActive(false);

		}else{
			
			PlayMusicButton.SetActive(false);
			
			OffMusicButton.SetActive(true);
		}
	
	}
	

	
	public void PlayMusic(){

					PlayerPrefs.SetInt ("shengyin", 0);

	}

	public void OffMusic(){

		PlayerPrefs.SetInt ("shengyin", 1);

	}

	public void playgame(){

		Application.LoadLevel(1);
		// timeScale persists across scene loads, and other screens set it to 0, so it is restored
		// here.
		Time.timeScale = 1;
	}

	public void setGame(){
		
		setPanl.SetActive (true);

			setrestartPanl.SetActive(false);

		setgameButton.interactable=false;

		playgameButton.interactable=false;
		
	}
	
	public void quitsetGame(){
		
		setPanl.SetActive (false);

	
		setgameButton.interactable=true;

		playgameButton.interactable=true;

	}

	public void restartGame(){

		setrestartPanl.SetActive(true);

	}

	/// <summary>
	/// Only the saved level resets to 1. The static Guanqia keeps its old value until the next
	/// Awake.
	/// </summary>
	public void YesrestartGame(){
		PlayerPrefs.SetInt ("guanqia", 1);

			setrestartPanl.SetActive(true);

		setrestartPanl.SetActive(false);

	}

	public void NorestartGame(){

			setrestartPanl.SetActive(false);


	}

	public void  ShopPanlFangfa(){

		ShopPanl.SetActive(true);

	}
}
