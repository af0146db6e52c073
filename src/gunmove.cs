/*
 * Places the object at (0, 5, 0) on start. After GoOut sets shangxia to 1, the next Update moves
 * it once and sets shangxia to 2, so the move happens once.
 */
using UnityEngine;
using UnityEngine.UI;
public class gunmove : MonoBehaviour
{
    public ControlType controlType;
    public float speed = 0.001f;
    public float horizontalSpeed = 0.001f;
    public float verticalSpeed = 0.001f;
    public static bool istouch;
    public int shangxia;
    public Text ceshii;
    // Use this for initialization
    void Start()
    {
        transform.position = new Vector3(0, 5, 0);
    }

    // Update is called once per frame
    void Update()
    {
        
    switch (shangxia)
        {
            case 0:
               
                break;
            case 1:
                // A factor of 10 is clamped to 1, so Lerp returns the target and the object jumps
                // there.
                transform.position = Vector3.Lerp(transform.position, new Vector3(0.09f, 5.31f, 0), 10f);
                shangxia = 2;
                break;

        }
      
    }
    public void GoOut()
    {
        shangxia = 1;
    }
}
