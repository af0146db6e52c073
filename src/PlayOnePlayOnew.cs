using UnityEngine;

public class PlayOnePlayOnew : MonoBehaviour {

	public GameObject guoguanmubiaoShega;
	public GameObject guoguanmubiaoBianfuga;

	public GameObject imageguanqia;
	public Sprite[] imageguan;
	/// <summary>
	/// Level targets are shared statics, both starting at 1.
	/// </summary>
	public static int mubiaoShe = 1;
	public static int mubiaoBianfu =1;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
}
