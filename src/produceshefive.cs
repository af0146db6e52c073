/*
 * Spawns a snake at y = -1.9 after each random wait, with nothing spawned at Start; the side value
 * selects both the x range and which prefab is cloned.
 */
using UnityEngine;

public class produceshefive : MonoBehaviour {
    public float timeshefive;
    int dengdaitime;
    public Vector3 weizhishefive;
    public GameObject zoushefive;
    public GameObject youshefive;
    public int zouyoufive;
	// Use this for initialization
	void Start () {
        dengdaitime = Random.Range(7, 10);
	
	}
	
	// Update is called once per frame
	void Update () {

        timeshefive += Time.deltaTime;

        // Integer Range(7, 10) gives 7 to 9, drawn again after each spawn.
        if (timeshefive >= dengdaitime)
        {
            // Range(1, 3) on ints gives only 1 or 2.
            zouyoufive = Random.Range(1, 3);

            if (zouyoufive == 1)
            {
                // Integer Range(-20, 2) gives -20 to 1 and Range(-2, 15) gives -2 to 14, so both
                // sides can spawn anywhere from -2 to 1.
                weizhishefive = new Vector3(Random.Range(-20, 2), -1.9f, 0.0f);


            }
            else
            {
                weizhishefive = new Vector3(Random.Range(-2, 15), -1.9f, 0.0f);

            }

            produceshes();

            timeshefive = 0;
            dengdaitime = Random.Range(7, 10);

        }
		
	}

    public void produceshes()
    {

        if (zouyoufive == 1)
        {
            Instantiate(zoushefive, weizhishefive, zoushefive.transform.rotation);
        }
        else
        {
            Instantiate(youshefive, weizhishefive, youshefive.transform.rotation);
        }
    }
}
