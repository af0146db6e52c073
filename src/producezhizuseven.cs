using UnityEngine;

/// <summary>
/// Spider spawner identical to producezhizhu, with its own static timer.
/// </summary>
public class producezhizuseven : MonoBehaviour {
    public GameObject zhizhu;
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

        // Integer threshold 5 to 9, drawn again after each spawn.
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
