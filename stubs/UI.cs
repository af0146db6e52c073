// Stand-in for the Unity engine's UI (UnityEngine.UI) and events (UnityEngine.Events): texts, and
// buttons whose listeners a press runs.
using System.Collections.Generic;

namespace UnityEngine.Events {

	public delegate void UnityAction ();

	public class UnityEvent {
		readonly List<UnityAction> listeners = new List<UnityAction> ();
		public void AddListener (UnityAction call) { listeners.Add (call); }
		public void Invoke () { foreach (UnityAction call in listeners.ToArray ()) call (); }
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		public string text = "";
	}

	public class Button : Component {
		public bool interactable = true;
		public readonly Events.UnityEvent onClick = new Events.UnityEvent ();
	}
}
