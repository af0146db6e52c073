/*
 * Each frame the object eases toward the object named "gun" and destroys itself once close enough
 * in height. Hitting an object tagged "monster1" or "monster1right" also destroys it, sets
 * isshengchengjian, and raises the matching static flag on Path or Pathright. sheji spends one
 * unit of PlayOnePlay.tilizhi per call, or sets PlayOnePlay.isGameOver when none remain.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;
public class rotatemove : MonoBehaviour
{
    public float rotateSpeed = 0.2f;
    public GameObject miaozhu;
    public Vector3 gongjianweizhi;
    public static Quaternion gongjianxuanzhuan;
    public static bool isshejiss;
    public static bool isshengchengjian;
    public static bool isdiaoxiaone;
    public static bool isxuanzhun = false;
    public static bool isstopiTween;
    public GameObject zhunxin;//待选中的目标
    public Vector3 zhunxinposition;
    public Text ceshi;
    public producejt p;
    // Use this for initialization
    void Start()
    {
        // An object named "gun" must exist when Start runs; otherwise Find returns null and the
        // transform reads here and in Update throw.
        zhunxin = GameObject.Find("gun");
        isshejiss = true;
        zhunxinposition = zhunxin.transform.position;
    }

    // Update is called once per frame
    void Update()
    {

       transform.position = Vector3.Lerp(transform.position, zhunxin.transform.position, 7f * Time.deltaTime);
        // This fires once the object is no more than 0.7 below the gun, or above it. For example,
        // at y 4.4 with the gun at 5 the difference is -0.6, so the object is destroyed.
        if (transform.position.y - zhunxin.transform.position.y >= -0.7)
        {
            Destroy(gameObject);
            
        }
    }
    public void sheji()
    {
        if (PlayOnePlay.tilizhi > 0)
        {
            isshengchengjian = true;
            PlayOnePlay.tilizhi--;
        }
       else
        {
            PlayOnePlay.isGameOver = true;
        }
       }
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "monster1")
        {
            Destroy(this.gameObject);
            isshengchengjian = true;
            Path.isdiaoxiao = true;
        }
        if (collision.gameObject.tag == "monster1right")
        {
            Destroy(this.gameObject);
            isshengchengjian = true;
            Pathright.isdiaoxiaoright = true;
        }

    }
}
