/*
 * Spawns bats at height 8 on a random side, once at Start and then after each random wait, picking
 * the left-moving or right-moving prefab to match the side.
 */
using UnityEngine;

public class peoducelevelfive : MonoBehaviour {
    public GameObject bianfuzou;
    public GameObject bianfuyou;
    public GameObject zhizhufive;


    public int zouyou;
    public float shengchengbianfutime;
    int dengdaitime;
    public Vector3 bianfushengchengweizhi;
	// Use this for initialization
	void Start () {
        dengdaitime = Random.Range(7, 10);
       
        // Integer Range(1, 3) gives 1 or 2: 1 spawns at x = -16 with bianfuzou, and 2 spawns at x
        // = 16 with bianfuyou.
        zouyou = Random.Range(1, 3);

        if (zouyou == 1)
        {
            bianfushengchengweizhi = new Vector3(-16f, 8f, 0.0f);


        }
        else
        {
            bianfushengchengweizhi = new Vector3(16, 8f, 0.0f);

        }
        // Side and position must be set before this call, because producebianfus reads both
        // fields.
        producebianfus();
	}
	
	// Update is called once per frame
	void Update () {
        shengchengbianfutime += Time.deltaTime;
        // Threshold drawn after each spawn, so the spawn happens somewhere from 7 to 9 seconds.
        if (shengchengbianfutime >= dengdaitime)
        {

            zouyou = Random.Range(1, 3);

            if (zouyou == 1)
            {
                bianfushengchengweizhi = new Vector3(-16f, 8f, 0.0f);


            }
            else
            {
                bianfushengchengweizhi = new Vector3(16, 8f, 0.0f);

            }
            producebianfus();

            // The timer restarts from zero, which drops any overshoot past the threshold.
            shengchengbianfutime = 0;
            dengdaitime = Random.Range(7, 10);

        }
	}
  public void producebianfus()
    {
        if (zouyou == 1)
        {
            Instantiate(bianfuzou, bianfushengchengweizhi, bianfuzou.transform.rotation);
        }
        else
        {
            Instantiate(bianfuyou, bianfushengchengweizhi, bianfuyou.transform.rotation);
        }

    }
}
