using UnityEngine;

/// <summary>
/// Button handlers for the game-over panel.
/// </summary>
public class OverButtonClick : MonoBehaviour {

	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {

	
	}
    /// <summary>
    /// Restart loads build index 2 and quit loads index 3, whatever the current level.
    /// </summary>
    public void Restart()
    {
        Application.LoadLevel(2);
    }

    public void QuitGame()
    {

        Application.LoadLevel(3);
    }
}
