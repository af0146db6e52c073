/*
 * Spawns moster1 at (16, 4, 0) whenever a static timer, shared by all instances, passes an
 * interval re-rolled between 6 and 15 seconds.
 */
using UnityEngine;

public class producenoright : MonoBehaviour
{
    public GameObject moster1;
    public static float timerright;
    public static float shengchengsudu = 2;
    // Use this for initialization
    void Start()
    {

        // One extra spawn on start, at the left edge x = -16.
        Instantiate(moster1, new Vector3(-16, 4, 0), moster1.transform.rotation);
    }

    // Update is called once per frame
    void Update()
    {
        timerright += Time.deltaTime;
        if (timerright > shengchengsudu)
        {
            produceright();
            timerright = 0;
        }
    }
    public void produceright()
    {
        Instantiate(moster1, new Vector3(16, 4, 0), moster1.transform.rotation);
        shengchengsudu = Random.Range(6f, 15f);
    }
}
