/*
 * Works like the left-moving bat, but its ten random waypoints are stored so the path runs from
 * the left side toward x = 16, and the bat is destroyed once x reaches 15.5. A "jt" hit spawns the
 * death effect and updates PlayOnePlay.scores and guanqiaChangge.mubiaoBianfu.
 */
using UnityEngine;
using System.Collections;
public class bianfurightmove : MonoBehaviour {
    /// <summary>
    /// Needs at least ten entries, because Start writes indices 0 to 9.
    /// </summary>
    public Vector3[] paths;
    public Vector3[] pathstemp;

    public static bool isdiaoxiao;

    public GameObject bianfu;

    public GameObject dath;

    public GameObject blood2;

    public static int guaiwuType = 1;
	// Use this for initialization
	void Start () {

        // The loop counter and the stored index differ: for i from 1 to 8 each box lands at index
        // 10 - i. For example, i = 8 (x from -16 to -10) goes to index 1 and i = 1 (x from 9 to
        // 13) goes to index 8, so x mostly rises along the path.
        for (int i = 0; i <= 9; i++)
        {
            if (i == 0)
            {
                // Index 0 is the only point still filled from its own index, with x in a left-half
                // box from -16 to -1.
                Vector3 yi = new Vector3(Random.Range(-16f, -1f), Random.Range(-2.5f, 11f), 0.0f);
                paths[i] = yi;
            }
            else if (i == 1)
            {
                Vector3 er = new Vector3(Random.Range(9, 13f), Random.Range(-2.5f, 11f), 0.0f);
                paths[8] = er;

            }
            else if (i == 2)
            {
                Vector3 san = new Vector3(Random.Range(13f, 15f), Random.Range(-2.5f, 8), 0.0f);
                paths[7] = san;
            }
            else if (i == 3)
            {
                Vector3 si = new Vector3(Random.Range(6f, 10), Random.Range(-2.45f, 8), 0);
                paths[6] = si;
            }
            else if (i == 4)
            {
                Vector3 wu = new Vector3(Random.Range(1f, 5), Random.Range(-2.45f, 8), 0);
                paths[5] = wu;
            }
            else if (i == 5)
            {
                Vector3 liu = new Vector3(Random.Range(-4f, 2.5f), Random.Range(-2.45f, 8), 0);
                paths[4] = liu;
            }
            else if (i == 6)
            {
                Vector3 qi = new Vector3(Random.Range(-8f, -3f), Random.Range(-2.45f, 8), 0);
                paths[3] = qi;
            }

            else if (i == 7)
            {
                Vector3 ba = new Vector3(Random.Range(-10f, -6f), Random.Range(-2.45f, 8), 0);
                paths[2] = ba;
            }
            else if (i == 8)
            {
                Vector3 jiu = new Vector3(Random.Range(-16f, -10f), Random.Range(-2.45f, 8), 0);
                paths[1] = jiu;
            }
            else if (i == 9)
            {
                // The end point at x = 16 lies past the 15.5 removal line, so the bat is destroyed
                // before iTween reaches it; its height here is random.
                Vector3 shi = new Vector3(16f, Random.Range(-2.45f, 8), 0);
                paths[i] = shi;
            }
        }



        Hashtable lujing = new Hashtable();
        lujing.Add("path", paths);
        lujing.Add("easeType", iTween.EaseType.linear);
        lujing.Add("speed", 3f);
        lujing.Add("movetopath", true);

        iTween.MoveTo(gameObject, lujing);
	}
	
	// Update is called once per frame
	void Update () {
  
        if (transform.position.x >= 15.5f)
        {
            Destroy(gameObject);
        }
    }
    void OnTriggerEnter(Collider collision)
    {
        Debug.Log("Pengzhuang");
        if (collision.gameObject.tag == "jt")
        {
            dath.transform.localScale = new Vector3(1.2f, 1.2f, 0);

            Instantiate(dath, new Vector3(transform.position.x, transform.position.y, 0), dath.transform.rotation);

            Destroy(gameObject);
            Destroy(collision.gameObject);
            PlayOnePlay.scores += 20;
            guanqiaChangge.mubiaoBianfu--;


        }



    }
    void OnDrawGizmos()
    {


    }
}
