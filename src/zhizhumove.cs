/*
 * Drives a spider dropped from above. It falls under reduced gravity until it passes a height band
 * chosen by ttype, then hangs kinematic. After 4 seconds, or half a second after an arrow hit, it
 * rises and is destroyed above y = 20.
 */
using UnityEngine;

public class zhizhumove : MonoBehaviour {
    public Sprite dathsprite;
    public GameObject dathzhizu;
    public GameObject boold2;
    public int ttype;
    public bool isdath;
    public bool isdathtwo;

    // Use this for initialization
    void Start() {
        // Physics.gravity is global, so this sets -2 for every rigidbody in the scene, not only
        // this spider.
        Physics.gravity = new Vector3(0, -2, 0);
        // Integer Range(1, 9) gives 1 to 8, which the checks in Update map to three height bands.
        ttype = Random.Range(1, 9);
        Invoke("Dodath", 4);

    }

    // Update is called once per frame
    void Update() {

        if (ttype == 1 || ttype == 5 || ttype == 9)
        {
            // The threshold is drawn again every frame (11, 12 or 13 here), so the spider stops on
            // the first frame its y is at or below that frame's draw.
            if (transform.position.y <= Random.Range(11, 14))
            {

                GetComponent<Rigidbody>().isKinematic = true;

            }
        }
        if (ttype == 2 || ttype == 6 || ttype == 7)
        {
            if (transform.position.y <= Random.Range(7, 12))
            {

                GetComponent<Rigidbody>().isKinematic = true;

            }
        }
        if (ttype == 3 || ttype == 4 || ttype == 8)
        {
            if (transform.position.y <= Random.Range(5, 8))
            {

                GetComponent<Rigidbody>().isKinematic = true;

            }
        }
        if (transform.position.y >= 20 || transform.position.y <= -12)
        {

            Destroy(gameObject);
        }
        if (isdath)
        {
            // Translate moves the transform directly, so the rise continues even while the
            // rigidbody is kinematic.
            transform.Translate(Vector3.up * Time.deltaTime * 10);
        }



    }
    public void Dodath()
    {

        isdath = true;
    }
    void OnTriggerEnter(Collider collision)
    {

        if (collision.gameObject.tag == "jt" && !isdathtwo)
        {
            // A spider counts once: later arrows pass one already hit.
            isdathtwo = true;

            GetComponent<Rigidbody>().isKinematic = true;
            boold2.transform.localScale = new Vector3(0.34f, 0.26f, 0f);
            Instantiate(boold2, new Vector3(transform.position.x, transform.position.y - 7.28f, 0), boold2.transform.rotation);

            dathzhizu.GetComponent<SpriteRenderer>().sprite = dathsprite;

            Destroy(collision.gameObject);

            // producejt reads this flag and fires a new arrow at the marker.
            rotatemove.isshengchengjian = true;

            PlayOnePlay.scores = PlayOnePlay.scores + 10;

            // Counts toward the spider goal that guanqiaChangge checks.
            guanqiaChangge.mubiaoZhizhu -= 1;

            Invoke("Dath", 0.5f);




        }
    }

    public void Dath()
    {
        isdath = true;

    }


}
