/*
 * Runs one enemy: sheone shows for 1.5 seconds, then shetwo replaces it and motion starts; it is
 * destroyed beyond x -21 or 20, and a jt-tagged trigger hit spawns dath, scores 10 and decrements
 * the goal count.
 */
using UnityEngine;

public class shemoveright : MonoBehaviour
{
    public GameObject sheone;
    public GameObject shetwo;
    public GameObject dath;
    public bool ismove;
    // Use this for initialization
    void Start()
    {
        sheone.SetActive(true);
        shetwo.SetActive(false);
        Invoke("Bian",1.5f);
    }

    // Update is called once per frame
    void Update()
    {
        if (ismove)
        {
            // Reset each frame, so speed stays 1.5 units per second along -transform.right.
            rigidbody.velocity = transform.right * -1.5f;
        }
        if (transform.position.x >= 20f||transform.position.x <= -21f)
        {
            Destroy(gameObject);
        }
    }
    public void Bian() 

    {
        sheone.SetActive(false);
        shetwo.SetActive(true);
        ismove = true;
    }
    void OnTriggerEnter(Collider collision )
    {
        if (collision.gameObject.tag=="jt") 
        {
            // Negative x mirrors the spawned dath horizontally.
            dath.transform.localScale = new Vector3(-0.45f, 0.45f, 1);
            Instantiate(dath, new Vector3(transform.position.x,transform.position.y,0), dath.transform.rotation);
            Destroy(gameObject);//当内容为游戏物体的时候括号里不用加物体 
            PlayOnePlay.scores += 10;
            guanqiaChangge.mubiaoShe--;
            Destroy(collision.gameObject);
        }
    }
}
