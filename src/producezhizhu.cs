using UnityEngine;

/// <summary>
/// Drops a spider above the screen every 5 to 9 seconds.
/// </summary>
public class producezhizhu : MonoBehaviour {
    public GameObject zhizhu;
    /// <summary>
    /// Static timer and position are shared by every instance of this spawner.
    /// </summary>
    public static Vector3 producezhizuposition;

    public static float Timezhizhu;
    int dengdaitime;
	// Use this for initialization
	void Start () {
        dengdaitime = Random.Range(5, 10);
	
	}
	
	// Update is called once per frame
	void Update () {



       Timezhizhu += Time.deltaTime;

        // Integer Range(5, 10) excludes 10, and a new threshold is drawn after each spawn, so the
        // wait varies.
        if (Timezhizhu >= dengdaitime)
        {
            
            producezhizuposition = new Vector3(Random.Range(-11, 11.42f), 18f, 0.0f);

            produce();
            Timezhizhu = 0;
            dengdaitime = Random.Range(5, 10);
            
        }
	}

    void produce()
    {
        Instantiate(zhizhu, producezhizuposition, zhizhu.transform.rotation);
    }
}
