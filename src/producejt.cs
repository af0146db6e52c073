/*
 * Each frame, if the static rotatemove.isshengchengjian flag is set, spawns one copy of jt at this
 * transform's pose as its child.
 */
using UnityEngine;

public class producejt : MonoBehaviour
{
    public GameObject jt;
    public GameObject ro;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (rotatemove.isshengchengjian) 
        {
            GameObject obj = Instantiate(jt) as GameObject;
            obj.transform.rotation = transform.rotation;
            obj.transform.position = transform.position;
            obj.transform.parent = transform;
            // Resetting the flag stops a copy being made every frame.
            rotatemove.isshengchengjian = false;
        }
        
    }
    public void producejts() 
    {

    }

}
