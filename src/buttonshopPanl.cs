/*
 * Opens and closes the in-game shop. Opening pauses time and disables camera touch and the shoot
 * button; closing restores all three and, if the game was over, loads scene 2 and clears
 * isGameOver.
 */
using UnityEngine;
using UnityEngine.UI;
public class buttonshopPanl : MonoBehaviour {

	public GameObject ShopPanl;

	public Button shejiButton;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ShopPanlFang(){

		ShopPanl.SetActive (true);

		Time.timeScale = 0;

		cameramo.ismoveTouch = false;

		shejiButton.interactable = false;

	}

	public void guanbishop(){

		ShopPanl.SetActive (false);
		
		Time.timeScale = 1;

		cameramo.ismoveTouch = true;

		shejiButton.interactable = true;

		if(PlayOnePlay.isGameOver==true){

					Application.LoadLevel(2);

					PlayOnePlay.isGameOver=false;

		}
	

	}

	/// <summary>
	/// Loads scene 0. nexttwo below quits the application.
	/// </summary>
	public void renext(){
		
		Application.LoadLevel (0);
	}


	public void nexttwo(){
		
		Application.Quit();
	}
}
