// Stand-in for the iTween tween library: MoveTo along a path at a speed, and Stop.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {

	public enum EaseType { linear }

	Vector3[] path;
	int next;
	float speed;

	// Moves the object in game time along straight segments from where it stands through each point
	// of "path" at "speed" units a second.
	public static void MoveTo (GameObject target, Hashtable args) {
		iTween tween = target.AddComponent<iTween> ();
		tween.path = (Vector3[])((Vector3[])args["path"]).Clone ();
		tween.speed = (float)args["speed"];
	}

	// Halts the object where it is.
	public static void Stop (GameObject target) {
		iTween tween = target.GetComponent<iTween> ();
		if (!(tween is null)) tween.path = null;
	}

	void Update () {
		float step = speed * Time.deltaTime;
		while (path != null && next < path.Length) {
			Vector3 to = path[next] - transform.position;
			float d = to.magnitude;
			if (d > step) {
				transform.position += to * (step / d);
				return;
			}
			transform.position = path[next++];
			step -= d;
		}
	}
}
