/*
 * Menu button handlers: each Begin method loads a scene by build index (1, 2 or 0), ShopOpenClose
 * flips the shop panel's active state, and on Android the Escape key quits the app.
 */
using UnityEngine;

public class GameObject_Button : MonoBehaviour {

	public GameObject ShopPanel;

	public GameObject MenuPanel;

	public void BeginGame(){

		Application.LoadLevel (1);
	}

	public void ShopOpenClose(){

		ShopPanel.SetActive (!ShopPanel.activeSelf);

	}
	public void Update(){

		if(Application.platform==RuntimePlatform.Android)
		{
			if (Input.GetKeyDown(KeyCode.Escape)) 
			{
				Application.Quit();
			}
		}
	}

	public void BeginGameOne(){
		
		Application.LoadLevel (2);
	}


	public void BeginGameTwo(){
		
		Application.LoadLevel (0);
	}
}
