/*
 * Runs the purchase flow. Each shop button opens a confirmation panel with its price text and
 * records a product code in shopnumber. shifoupay sends that code to PlatformConnectManager.Pay
 * and closes the panel. OnPayCBFunc, registered in Start, grants stamina on Success, so shopnumber
 * must still hold the confirmed product when the callback arrives.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
public class buttonshop : MonoBehaviour {

	public Text isshopPanltext;
	public GameObject isshopPanl;
	public GameObject shopPanl;
	public string shopnumber;

	private static Dictionary<string, int> j;
	// Use this for initialization
	void Start () {
	
		// Assignment replaces any earlier PayCB, so only the most recently started buttonshop
		// receives results.
		PlatformConnectManager.Instance.PayCB = OnPayCBFunc;

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The five shop methods differ only in prompt and code. The code set here is read both by
	/// shifoupay and by the later callback.
	/// </summary>
	public void  shopone(){
		isshopPanl.SetActive (true);

		isshopPanltext.text="您确定花费0.1元购买1点体力吗？";


		shopnumber="1";

	}

	public void shoptwo(){
		isshopPanl.SetActive (true);
		
		isshopPanltext.text="您确定花费2元购买22点体力吗？";

		shopnumber="2";
		
		
		
	}

	public void shopthree(){
		isshopPanl.SetActive (true);
		
		isshopPanltext.text="您确定花费4元购买45点体力吗？";

		shopnumber="3";
		
		
		
	}

	public void shopfour(){
		isshopPanl.SetActive (true);
		
		isshopPanltext.text="您确定花费6元购买70点体力吗？";


		shopnumber="4";
		
		
		
	}

	public void shopfive(){
		isshopPanl.SetActive (true);
		
		isshopPanltext.text="您确定花费8元购买100点体力吗？";


		shopnumber="5";
		
		
		
	}

	public void NoPay(){

		isshopPanl.SetActive (false);


	}

	public void quitShop(){

		shopPanl.SetActive (false);

	}

	public void shifoupay(){

		// A null or unknown shopnumber matches no case, so nothing is paid, but the panel still
		// closes.
		switch (shopnumber) {

					case "1":
					PlatformConnectManager.Instance.Pay ("1");

					break;
					case "2":

					PlatformConnectManager.Instance.Pay ("2");

					break;
					case "3":

					PlatformConnectManager.Instance.Pay ("3");

					break;
					case "4":

					PlatformConnectManager.Instance.Pay ("4");

					break;
					case "5":

					PlatformConnectManager.Instance.Pay ("5");

					break;

		}
		isshopPanl.SetActive (false);



	}

	/// <summary>
	/// On Success, codes 1 to 5 grant 1, 22, 45, 70 or 100 stamina. If live stamina is 0 or less,
	/// the amount goes straight into PlayOnePlay.tilizhi (for example, 0 plus code 3 gives 45),
	/// which clears isGameOver on the next frame. Otherwise it is banked in the shopTili preference
	/// for ShiyongTili. Other results grant nothing.
	/// </summary>
	private void OnPayCBFunc(PlatformConnectManager.PayResult result)
	{
	

				if (result == PlatformConnectManager.PayResult.Success) {

						if (shopnumber == "1") {
				
								if (PlayOnePlay.tilizhi <= 0) {
					
										PlayOnePlay.tilizhi = PlayOnePlay.tilizhi + 1;
					
								} else {

									
					
										PlayerPrefs.SetInt ("shopTili", PlayerPrefs.GetInt ("shopTili") + 1);

					
								}
						}
			
			
						if (shopnumber == "2") {
			
								if (PlayOnePlay.tilizhi <= 0) {
				
										PlayOnePlay.tilizhi = PlayOnePlay.tilizhi + 22;
				
								} else {

										PlayerPrefs.SetInt ("shopTili", PlayerPrefs.GetInt ("shopTili") + 22);

				
								}
						}
			
			
						if (shopnumber == "3") {
			
								if (PlayOnePlay.tilizhi <= 0) {
				

										PlayOnePlay.tilizhi = PlayOnePlay.tilizhi + 45;

							
								} else {

									
										PlayerPrefs.SetInt ("shopTili", PlayerPrefs.GetInt ("shopTili") + 45);
					


					}
						}
			
						if (shopnumber == "4") {
			
								if (PlayOnePlay.tilizhi <= 0) {
				

										PlayOnePlay.tilizhi = PlayOnePlay.tilizhi + 70;
				
								} else {

									PlayerPrefs.SetInt ("shopTili", PlayerPrefs.GetInt ("shopTili") + 70);
				
								}
						}
			
			
						if (shopnumber == "5") {
			
								if (PlayOnePlay.tilizhi <= 0) {
				

										PlayOnePlay.tilizhi = PlayOnePlay.tilizhi + 100;
				
								} else {

										PlayerPrefs.SetInt ("shopTili", PlayerPrefs.GetInt ("shopTili") + 100);
				
								}
						}

				}


	}


}
