/*
 * Sets level two's own static goal to 40, stamina to 45 and shop count to 0 when the scene starts;
 * GuoGuan goes back to the scene at build index 0.
 */
using UnityEngine;
using UnityEngine.UI;
public class leveltwo : MonoBehaviour {

    public Text guoguanmubiaoZhizhu;

    public Text tilitext;
    public Text shopTiliText;


	public static int shopTilis;
    public static int mubiaoZhizhu = 1;
    public static int tilizhi = 1;
	public static bool isGameOver;
	public GameObject ShopPanl;
	public Button shejiButton;
    void Start()
    {

        // Spider hits in zhizhumove lower guanqiaChangge.mubiaoZhizhu, not this counter.
        mubiaoZhizhu = 40;
        tilizhi = 45;
		shopTilis = 0;
    }
    void Update()
    {
    }
    public void GuoGuan()
    {
        
        
         Application.LoadLevel(0);
     

    }

}
