using UnityEngine;

public class shexiaoshi : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {    
        // Removes this object half a second after it appears.
        Destroy(this.gameObject,0.5f);
    }

    // Update is called once per frame
    void Update()
    {
    }
}
