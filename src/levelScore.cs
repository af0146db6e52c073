using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows PlayOnePlay.scores, the score total that enemy scripts add to; reset when the scene
/// starts.
/// </summary>
public class levelScore : MonoBehaviour {
	public static int scores;
	public Text scoreText;

	// Use this for initialization
	void Start () {

		PlayOnePlay.scores = 0;

	}
	
	// Update is called once per frame
	void Update () {
	
		scoreText.text = "" + PlayOnePlay.scores;
	}
}
