/*
 * Bridges the game and the Android activity. Pay forwards a product code to the activity's pay
 * method, Escape calls its exitGame method, and the string-facing methods SDKPayCB, CloseVoice and
 * EnableVoice invoke delegates that other scripts assign. Awake keeps the object alive across
 * scene loads, so the cached Instance survives LoadLevel.
 */
using UnityEngine;

public class PlatformConnectManager : MonoBehaviour {

    public enum PayResult { None = 0, Success, Failure, Cancel }

    public System.Action<PayResult> PayCB;

    public System.Action CloseVoiceCB, EnableVoiceCB;

    static PlatformConnectManager mInstance;

    /// <summary>
    /// The instance is found lazily with FindObjectOfType and cached. This returns null if no
    /// instance is loaded.
    /// </summary>
    public static PlatformConnectManager Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = FindObjectOfType<PlatformConnectManager>();
            }
            return mInstance;
        }
    }

	void Awake () 
    {
        DontDestroyOnLoad(transform.gameObject);
	}

    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("exitGame");
        }
    }

    public void Pay(string code)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("pay", code);
    }

    /// <summary>
    /// The state must be integer text: "0" maps to None, "1" to Success, "2" to Failure and "3" to
    /// Cancel. Non-numeric text makes int.Parse throw. Only one PayCB is held, so only its latest
    /// assigner hears results.
    /// </summary>
    public void SDKPayCB(string state)
    {
        if (PayCB != null)
        {
            PayCB((PayResult)int.Parse(state));
        }
    }

    public void CloseVoice()
    {
        if (CloseVoiceCB != null)
        {
            CloseVoiceCB();
        }
    }

    public void EnableVoice()
    {
        if (EnableVoiceCB != null)
        {
            EnableVoiceCB();
        }
    } 
}
