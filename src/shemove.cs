/*
 * Drives a spawned snake: it shows its first sprite object for 1.5 seconds, then Bian swaps to the
 * second and starts it moving. It is destroyed outside x -21 to 20, and a "jt" hit spawns a death
 * effect and updates the score and the snake goal.
 */
using UnityEngine;

public class shemove : MonoBehaviour {
    public GameObject sheone;

    public GameObject shetwo;

    public GameObject dath;

    public bool ismove;
	// Use this for initialization
	void Start () {

        sheone.SetActive(true);

        shetwo.SetActive(false);

        Invoke("Bian", 1.5f);
	}
	
	// Update is called once per frame
	void Update () {


        if (ismove)
        {

            // Velocity is overwritten every frame along the snake's own right axis, so its spawn
            // rotation sets the direction and the speed stays at 1.5.
            GetComponent<Rigidbody>().velocity = transform.right * 1.5f;


        }

        if (transform.position.x >= 20f || transform.position.x <= -21.0f)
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
    void OnTriggerEnter(Collider collision)
    {

        if (collision.gameObject.tag == "jt")
        {
            dath.transform.localScale = new Vector3(0.45f, 0.45f, 1);

            Instantiate(dath, new Vector3(transform.position.x, transform.position.y, 0), dath.transform.rotation);
            Destroy(gameObject);
            // Adds 10 to PlayOnePlay.scores and counts toward the snake goal.
            PlayOnePlay.scores += 10;
            guanqiaChangge.mubiaoShe--;
            Destroy(collision.gameObject);
        }


    }
}
