/*
 * Sets level one's own static target to 1, stamina to 35 and shop count to 0 when the scene
 * starts; GuoGuan loads build index 2.
 */
using UnityEngine;
using UnityEngine.UI;
public class levelone : MonoBehaviour {
    public Text guoguanmubiaotuzi;
    public Text tilitext;
    public Text shopTiliText;
	public static int shopTilis;
    public static int mubiaotuzi = 1;
    public static int tilizhi = 1;
	public static bool isGameOver;
	public GameObject ShopPanl;
	public Button shejiButton;
    void Start()
    {
		mubiaotuzi = 1;
		tilizhi = 35;
		shopTilis = 0;

        
    }
    void Update()
    {
    }

    public void GuoGuan()
    {
        Application.LoadLevel(2);
    }
}
