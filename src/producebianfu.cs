/*
 * Spawns a bat at height 8, at x = -16 or x = 16, when the scene starts and then every 7 to 9
 * seconds, choosing the prefab that matches the side.
 */
using UnityEngine;

public class producebianfu : MonoBehaviour {
    public float jiangetimes;
    int dengdaitime;
    public Vector3 chushishengchengpeizhi;
    public GameObject zoubianfu;
    public GameObject youbianfu;
    public static bool isProduce;
    public int zouyou;
	// Use this for initialization
	void Start () {
        dengdaitime = Random.Range(7, 10);
       
        // Range(1, 3) with ints gives 1 or 2: 1 picks the left point and zoubianfu, and 2 picks
        // the right point and youbianfu.
        zouyou = Random.Range(1, 3);

        if (zouyou == 1)
        {
            chushishengchengpeizhi = new Vector3(-16f, 8f, 0.0f);


        }
        else
        {
            chushishengchengpeizhi = new Vector3(16f, 8f, 0.0f);

        }
        // Gives an immediate first bat; later bats depend on jiangetimes counting up in Update.
        producebianfus();
	}
	
	// Update is called once per frame
	void Update () {
        jiangetimes += Time.deltaTime;
        // Threshold drawn after each spawn from 7 to 9.
        if (jiangetimes >= dengdaitime)
        {

            zouyou = Random.Range(1, 3);

            if (zouyou == 1)
            {
                chushishengchengpeizhi = new Vector3(-16f, 8f, 0.0f);


            }
            else
            {
                chushishengchengpeizhi = new Vector3(16f, 8f, 0.0f);

            }
            producebianfus();

            // The timer is set to zero rather than reduced by the threshold, so any overshoot from
            // the frame is dropped.
            jiangetimes = 0;
            dengdaitime = Random.Range(7, 10);

        }
	}
    public void producebianfus()
    {
        if (zouyou == 1)
        {
            Instantiate(zoubianfu, chushishengchengpeizhi, zoubianfu.transform.rotation);
            Debug.Log("dew");
        }

        else
        {
            Instantiate(youbianfu, chushishengchengpeizhi, youbianfu.transform.rotation);
        }
        
    }
}
