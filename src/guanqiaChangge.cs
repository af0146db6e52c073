/*
 * Runs a level's goals from one scene object. Start resets the shared kill targets and sets the
 * target and stamina for the level stored under "guanqia". Update shows these values and opens the
 * shop panel, pausing the game, on game over. When the level's counters reach zero it saves the
 * next level number and, one second later, GuoGuan loads that scene. Enemy scripts decrement the
 * targets directly.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Per-level goals held in statics so any script can read or decrement them, and each level's
/// stamina set in PlayOnePlay.tilizhi; the saved "guanqia" value picks the level.
/// </summary>
public class guanqiaChangge : MonoBehaviour {
    public Text guoguanmubiaotuzi;
    public Text guoguanmubiaoZhizhu;
    public Text guoguanmubiaoShe;
    public Text guoguanmubiaoBianfu;
    public Text tilitext;
    public Text shopTiliText;
	public static int shopTilis;
	public GameObject ShopPanl;
	public Button shejiButton;
   public static int mubiaotuzi = 1;
    public static int mubiaoZhizhu = 1;
    public static int mubiaoShe = 1;
	public static int mubiaoBianfu = 1;
	public static int tilizhi = 1;
	public static bool isGameOver;
	public static bool isSuccess;
	// Use this for initialization
	void Start () {
	
		// Statics outlive scene loads, so every target is reset here before the switch raises the
		// one this level uses.
		mubiaoBianfu = 1;
		mubiaoZhizhu = 1;
		mubiaoShe = 1;
		mubiaotuzi = 1;
		
		PlayOnePlay.isGameOver  = false;
		isSuccess = false;
		
		// Level numbers outside 1 to 6 fall through, leaving all targets at 1 and stamina at
		// what PlayOnePlay.Start set.
		switch (PlayerPrefs.GetInt ("guanqia"))
		{
		case 1:
			mubiaotuzi = 30;
			PlayOnePlay.tilizhi = 35;
			shopTilis = 0;
			Debug.Log (PlayerPrefs.GetInt ("guanqia"));
			break;
		case 2:
			mubiaoZhizhu = 40;
			PlayOnePlay.tilizhi = 45;
			shopTilis = 0;
			
			
			Debug.Log (PlayerPrefs.GetInt ("guanqia"));
			break;
			
		case 3:
			mubiaoShe = 30;
			PlayOnePlay.tilizhi = 35;
			shopTilis = 0;
			
			
			Debug.Log (PlayerPrefs.GetInt ("guanqia"));
			
			break;
		case 4:
			mubiaoBianfu = 30;
			PlayOnePlay.tilizhi = 35;
			shopTilis = 0;
			
			
			Debug.Log (PlayerPrefs.GetInt ("guanqia"));
			break;
		case 5:
			mubiaoBianfu = 25;
			mubiaoZhizhu = 25;
			mubiaoShe = 25;
			PlayOnePlay.tilizhi = 90;
			shopTilis = 0;
			Debug.Log (mubiaoBianfu);
			Debug.Log (mubiaoShe );
			Debug.Log (mubiaoZhizhu);
			Debug.Log (PlayerPrefs.GetInt ("guanqia"));
			break;
		
		case 6:
			
			PlayOnePlay.tilizhi = 60;
			shopTilis = 0;
			
			break;
		}
		
		// Replaces the zero set in each case with the stored "shop" value.
		shopTilis = PlayerPrefs.GetInt("shop");
		
	}
	
	// Update is called once per frame
	void Update () {

		if (PlayOnePlay.isGameOver) {
			
			ShopPanl.SetActive (true);
			Time.timeScale = 0;
			cameramo.ismoveTouch = false;
			shejiButton.interactable = false;
		}
		// Game over only holds while stamina is zero or less. Any stamina clears the flag, but the
		// panel and time scale set above stay as they are.
		if (PlayOnePlay.tilizhi > 0) {
			
			PlayOnePlay.isGameOver = false;
		}
		
		// isSuccess stops the check after the first success, so GuoGuan is invoked once; the
		// labels also stop updating from then on.
		if (!isSuccess)
		{
			
			switch (PlayerPrefs.GetInt ("guanqia"))
				{
				case 1:
				if (mubiaotuzi <= 0){
					
					isSuccess = true;
						PlayerPrefs.SetInt("guanqia",2);
					
					Debug.Log(PlayerPrefs.GetInt ("guanqia"));
					
					// Invoke runs on scaled time, so while Time.timeScale is 0 the scene change
					// waits until time resumes.
					Invoke("GuoGuan",1);
					
					mubiaotuzi = 1;
					
				}
					break;
				
				case 2:
					
				if(mubiaoZhizhu <= 0)
				{
					
					PlayerPrefs.SetInt("guanqia",3);
					Invoke("GuoGuan",1);
					isSuccess = true;
					
				}
					
					break;
					
				case 3:
					
				if(mubiaoShe <= 0)
				{
					
					PlayerPrefs.SetInt("guanqia",4);
					Invoke("GuoGuan",1);
					isSuccess = true;
					
					Debug.Log(PlayerPrefs.GetInt ("guanqia"));
				}
					break;
				case 4:
					
				if(mubiaoBianfu <= 0)
				{
					
					PlayerPrefs.SetInt("guanqia",5);
					Invoke("GuoGuan",1);
					isSuccess = true;
					
				}
					break;
				case 5:
				// Level 5 needs all three counters at exactly 0. An overshoot such as -1 is
				// clamped to 0 below, so the level passes on the next frame.
				if(mubiaoZhizhu == 0 && mubiaoBianfu == 0 && mubiaoShe == 0)
				{
					
					PlayerPrefs.SetInt("guanqia",6);
					Invoke("GuoGuan",1);
					isSuccess = true;
					
				}
				
					if(mubiaoBianfu < 0)
				{
					
					mubiaoBianfu = 0;
					
				}
					if(mubiaoShe < 0)
				{
					
					mubiaoShe = 0;
					
				}
					if(mubiaoZhizhu < 0)
				{
					
					mubiaoZhizhu = 0;
					
				}
				
				break;
				}
			
			guoguanmubiaotuzi.text = "" + mubiaotuzi;
			
			guoguanmubiaoZhizhu.text = "" +mubiaoZhizhu;
			
			guoguanmubiaoShe.text = "" +mubiaoShe;
			
			guoguanmubiaoBianfu.text = "" + mubiaoBianfu;
			
			tilitext.text = "" + PlayOnePlay.tilizhi;
			
			shopTiliText.text = "" + PlayerPrefs.GetInt ("shopTili");
		
		}
	
	}
	
	/// <summary>
	/// Spends one stored stamina item. With none left it opens the shop and pauses; otherwise it
	/// moves one point from the "shopTili" store into PlayOnePlay.tilizhi and saves the new count.
	/// </summary>
	public void ShiyongTili()
	{
		
		shopTilis = PlayerPrefs.GetInt("shopTili");
		if (shopTilis <= 0)
		{
			
			ShopPanl.SetActive (true);
			Time.timeScale = 0;
		
			cameramo.ismoveTouch = false;
			shejiButton.interactable = false;
			
		}
		else 
		{
			
			shopTilis--;
			PlayOnePlay.tilizhi++;
			PlayerPrefs.SetInt("shopTili", shopTilis);
		}
	}
	
	public void GuoGuan()
	{
		
		// Loads the scene whose build index equals the saved level number; for example, after
		// level 1 saves 2, scene 2 loads.
		Application.LoadLevel(PlayerPrefs.GetInt ("guanqia"));
		isSuccess = false;
	}
}
