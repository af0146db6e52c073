/*
 * Runs the level HUD and stamina. The statics tilizhi, scores and isGameOver are shared with other
 * scripts, and Update redraws the score, stamina and stored shopTili texts every frame. A game
 * over opens the shop, freezes time and disables shooting.
 */
using UnityEngine;
using UnityEngine.UI;
public class PlayOnePlay : MonoBehaviour {
	public static int tilizhi=1;

	public Text tilitext;

	public Text shopTiliText;
	public static int shopTilis;

	public Text ScoreText;
	public static int scores;

	public GameObject ShopPanl;

	public Button shejiButton;

	public static bool isGameOver;

	public GameObject Guoguan;

	public Text GuoguanText;

	int jianglifenshu = 200;

	// Use this for initialization
	void Start () {
		tilizhi=30;
			scores = 0;
				ScoreText.text = "Score :" + scores;
		tilitext.text = string.Empty + tilizhi;

		Guoguan.SetActive (false);

				
	}
	
	// Update is called once per frame
	void Update () {
		// Any positive stamina clears isGameOver each frame, so the branch below runs only when
		// tilizhi is 0 or less.
		if (tilizhi > 0) {

			Debug.Log("ded");
			isGameOver = false;
			
		}
		if(isGameOver){
			ShopPanl.SetActive(true);
			
			Time.timeScale = 0;
			cameramo.ismoveTouch=false;
			shejiButton.interactable=false;
			Debug.Log("ded=de");
		}
		ScoreText.text = "Score :" + scores;
		tilitext.text = string.Empty + tilizhi;
		shopTiliText.text = string.Empty  + PlayerPrefs.GetInt("shopTili");
		
		// Each time the threshold is reached, it rises by 200, the bonus panel appears, 10 points
		// are added, and GuoGuan adds 10 stamina 3 seconds later. For example, at 200 points the
		// next bonus comes at 400.
		if (scores >= jianglifenshu) {
			jianglifenshu += 200;
		

			Guoguan.SetActive(true);
			GuoguanText.text=" 分数等于"+scores+"分，奖励体力10点、积分10点";
			scores=scores+10;
			Invoke("GuoGuan",3);
	
				
		}



	}

	/// <summary>
	/// Moves one stored shopTili unit into tilizhi and saves the new count. With nothing stored, it
	/// opens the shop and pauses instead.
	/// </summary>
	public void ShiyongTili(){

				shopTilis=PlayerPrefs.GetInt("shopTili");

				if (shopTilis <= 0) {
						
						ShopPanl.SetActive (true);
						
						Time.timeScale = 0;
						cameramo.ismoveTouch=false;
						
						shejiButton.interactable=false;

				} else {

						shopTilis--;
				
				tilizhi++;
				
				PlayerPrefs.SetInt ("shopTili", shopTilis);

						
			   
				}

	}


	public void GuoGuan(){

		Guoguan.SetActive (false);

		tilizhi+=10;

	}
}
