/*
 * While the mouse button is held and the static ismoveTouch flag allows it, a ray is cast from the
 * main camera through the cursor. A hit on an object tagged "flo" sets rotatemove.isxuanzhun and
 * eases the gun toward the hit point. A hit on an object tagged "gun" clears that flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class cameramo : MonoBehaviour
{
    public bool istouchp;
    public GameObject gun;
    public Text ceshii;


    // Use this for initialization
    void Start()
    {
        
    }
    public static bool ismoveTouch = true;//用于判断能不能射击，如果replaybut处于弹出状态则不能射击
    // Update is called once per frame
    void Update()
    {
        if (ismoveTouch)
        {

            if (Input.GetMouseButton(0))
            {
                RaycastHit hit;
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                istouchp = Physics.Raycast(ray, out hit);
                if (istouchp)
                {
                    if (hit.collider.gameObject.tag == "flo")
                    {
                        rotatemove.isxuanzhun = true;
                        // At 60 fps the factor is about 0.67, so the gun covers two thirds of the
                        // remaining gap each frame; below 40 fps Lerp clamps it to 1 and the gun
                        // snaps.
                        gun.transform.position = Vector3.Lerp(gun.transform.position, hit.point, 40f * Time.deltaTime);
                    }
                    if (hit.collider.gameObject.tag == "gun")
                    {
                        rotatemove.isxuanzhun = false;
                    }
                }

            }
        }
    }
}
