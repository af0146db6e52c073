/*
 * Spawns a bat every 7 to 9 seconds at height 8 on a random side. Nothing spawns at Start, so the
 * first bat appears only after the first wait.
 */
using UnityEngine;

public class producebianfuseven : MonoBehaviour {
    public GameObject bianfuzou;
    public GameObject bianfuyou;

  
    public int zouyou;
    public float shengchengbianfutime;
    int dengdaitime;
    public Vector3 bianfushengchengweizhi;
	// Use this for initialization
	void Start () {
        dengdaitime = Random.Range(7, 10);
	
	}
	
	// Update is called once per frame
	void Update () {
        shengchengbianfutime += Time.deltaTime;
        if (shengchengbianfutime >= dengdaitime)
        {

            // The side is drawn before the position and the spawn, because producebianfus reads
            // zouyou and bianfushengchengweizhi as set here; 1 means x = -16 with bianfuzou.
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
