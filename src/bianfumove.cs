/*
 * Moves a spawned bat with iTween along ten random waypoints that run from the right side toward
 * the left edge, and destroys it once it passes x = -15.5. A trigger hit from an object tagged
 * "jt" spawns a death effect, destroys both objects and updates the shared score and the bat goal.
 * The path is built once, in Start.
 */
using UnityEngine;
using System.Collections;
public class bianfumove : MonoBehaviour {
    /// <summary>
    /// Needs at least ten entries from the Inspector, because Start writes indices 0 to 9; a
    /// shorter array throws IndexOutOfRangeException.
    /// </summary>
    public Vector3[] paths;
    public Vector3[] pathstemp;

    public static bool isdiaoxiao;

    public GameObject bianfu;

    public GameObject dath;

    public GameObject blood2;

    public static bool ispengzhuangbianfu;
    public static int guaiwuType = 1;
	// Use this for initialization
	void Start () {

        // Each index gets its own box, and after point 0 the boxes move from right to left: point
        // 2 has x from 13 to 15, point 5 from -4 to 2.5 and point 8 from -16 to -10.
        for (int i = 0; i <=9; i++)
        {
            if (i == 0)
            {
                // The first point lies on the left half, right of the removal line at -15.5, so the
                // bat crosses the screen before the loop starts.
                Vector3 yi = new Vector3(Random.Range(-15f, -1f), Random.Range(-2.5f, 11f), 0.0f);
                paths[i] = yi;
            }
            else if (i == 1)
            {
                Vector3 er = new Vector3(Random.Range(9, 13f), Random.Range(-2.5f, 11f), 0.0f);
                paths[i] = er;
                
            }
            else if (i == 2)
            {
                Vector3 san = new Vector3(Random.Range(13f, 15f), Random.Range(-2.5f, 8), 0.0f);
                paths[i] = san;
            }
            else if (i == 3)
            {
                Vector3 si = new Vector3(Random.Range(6f, 10), Random.Range(-2.45f, 8), 0);
                paths[i] = si;
            }
            else if (i == 4)
            {
                Vector3 wu = new Vector3(Random.Range(1f, 5), Random.Range(-2.45f, 8), 0);
                paths[i] = wu;
            }
            else if (i == 5)
            {
                Vector3 liu = new Vector3(Random.Range(-4f, 2.5f), Random.Range(-2.45f, 8), 0);
                paths[i] = liu;
            }
            else if (i == 6)
            {
                Vector3 qi = new Vector3(Random.Range(-8f,-3f), Random.Range(-2.45f, 8), 0);
                paths[i] = qi;
            }
           
            else if (i == 7)
            {
                Vector3 ba = new Vector3(Random.Range(-10f, -6f), Random.Range(-2.45f, 8), 0);
                paths[i] = ba;
            }
            else if (i == 8)
            {
                Vector3 jiu = new Vector3(Random.Range(-16f,-10f), Random.Range(-2.45f, 8), 0);
                paths[i] = jiu;
            }
            else if (i == 9)
            {
                // The fixed end point at x = -16 lies past the -15.5 removal line, so Update
                // destroys the bat before iTween finishes the path.
                Vector3 shi = new Vector3(-16f, -2.44f, 0);
                paths[i] = shi;
            }
        }



        Hashtable lujing = new Hashtable();
        lujing.Add("path", paths);
        lujing.Add("easeType", iTween.EaseType.linear);
        // With "speed", iTween works out the duration from the path length, so the bat moves at 3
        // units per second whatever points were drawn.
        lujing.Add("speed", 3f);
        // movetopath adds a leg from the spawn position to point 0, so the bat does not jump to
        // the first point.
        lujing.Add("movetopath", true);

        iTween.MoveTo(gameObject, lujing);
	}
	
	// Update is called once per frame
	void Update () {
  
        if (transform.position.x <=-15.5f)
        {
            Destroy(gameObject);
        }
    }
    void OnTriggerEnter(Collider collision)
    {
        if (collision.gameObject.tag == "jt")
        {
            // The scale is set on the referenced dath object itself before cloning, so the copy is
            // made at 1.2.
            dath.transform.localScale = new Vector3(1.2f, 1.2f, 0);

            Instantiate(dath, new Vector3(transform.position.x, transform.position.y, 0), dath.transform.rotation);

            Destroy(gameObject);
            Destroy(collision.gameObject);
            // Bats add 20 to PlayOnePlay.scores and count toward the bat goal.
            PlayOnePlay.scores += 20;
            guanqiaChangge.mubiaoBianfu--;
            

        }
       
    

    }
    void OnDrawGizmos()
    {
        
       
    }
}
