/*
 * Repeatedly spawns moster1 at (-16, 4, 0); timer and interval are static, so all producemo
 * instances share them, the first interval being 2 seconds and each spawn re-rolling it between 6
 * and 15.
 */
using UnityEngine;

public class producemo : MonoBehaviour
{
    public GameObject moster1;
    public static float timer;
    public static float shengchengsudu =2;
	// Use this for initialization
	void Start ()
    {
    }
	
	// Update is called once per frame
	void Update ()
    {
        timer += Time.deltaTime;
        if (timer > shengchengsudu)
        {
            produce();
            timer = 0;
        }
    }
    public  void  produce() 
    {
        Instantiate(moster1, new Vector3(-16, 4, 0), moster1.transform.rotation);
        shengchengsudu = Random.Range(6f, 15f);
    }

}
