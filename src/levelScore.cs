using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Score total kept in a static so enemy scripts can add to it directly; reset when the scene
/// starts.
/// </summary>
public class levelScore : MonoBehaviour {
	public static int scores;
	public Text scoreText;

	// Use this for initialization
	void Start () {

		scores = 0;

	}
	
	// Update is called once per frame
	void Update () {
	
		scoreText.text = "" + scores;
	}
}
