using UnityEngine;

/// <summary>
/// Holds three flags; hitting anything while isxiaozhu is set clears the other two.
/// </summary>
public class ispengdaoxiaozhu : MonoBehaviour {

    public bool isxiaozhu;
    public bool isbianfu;
    public bool iszhizhu;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	
	}
    void OnCollisionEnter(Collision collision)
    {
        if (isxiaozhu == true)
        {
            isbianfu = false;
            iszhizhu = false;
        }
       
    }
}
