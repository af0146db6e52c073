/*
 * Spawns a snake at y = -3.7 every 7 to 9 seconds, with nothing spawned at Start; the side picks
 * both the x range and the prefab.
 */
using UnityEngine;

public class produceshe : MonoBehaviour {
    public float jiangetimes;
    int dengdaitime;
    public Vector3 chushishengchengpeizhi;
    public GameObject zoushe;
    public GameObject youshe;
    public int zouyou;
	// Use this for initialization
	void Start () {
        dengdaitime = Random.Range(7, 10);
	
	}
	
	// Update is called once per frame
	void Update () {
        jiangetimes += Time.deltaTime;
        if (jiangetimes >= dengdaitime)
        {

            zouyou = Random.Range(1, 3);

            if (zouyou == 1)
            {
                // Integer Range(-10, 2) gives x from -10 to 1, and the other side's Range(-2, 10)
                // gives -2 to 9, so the two ranges overlap from -2 to 1.
                chushishengchengpeizhi = new Vector3(Random.Range(-10, 2), -3.7f, 0.0f);


            }
            else
            {
                chushishengchengpeizhi = new Vector3(Random.Range(-2, 10), -3.7f, 0.0f);

            }
            produceshes();

            jiangetimes = 0;
            dengdaitime = Random.Range(7, 10);

        }
	}
    public void produceshes()
    {
        if (zouyou == 1)
        {
            Instantiate(zoushe, chushishengchengpeizhi, zoushe.transform.rotation);
        }
        else
        {
            Instantiate(youshe, chushishengchengpeizhi, youshe.transform.rotation);
        }
    }
}
