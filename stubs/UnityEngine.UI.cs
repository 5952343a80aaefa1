// Stand-in for Unity's UI (UnityEngine.UI, UnityEngine.EventSystems): what the game's scripts call,
// with nothing drawn. A click is the example calling a button's onClick.Invoke.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI {

	public class Text : Component {
		public string text = "";
	}

	public class Image : Component {
	}

	// The value is always kept between 0 and maxValue.
	public class Slider : Component {
		float max = 1f, current;

		public float maxValue {
			get { return max; }
			set { max = value; this.value = current; }
		}

		public float value {
			get { return current; }
			set { current = Math.Clamp (value, 0f, max); }
		}
	}

	public class Button : Component {
		public bool interactable = true;
		public readonly ButtonClickedEvent onClick = new ButtonClickedEvent ();

		public class ButtonClickedEvent {
			readonly List<Action> listeners = new List<Action> ();

			public void AddListener (Action call) {
				listeners.Add (call);
			}

			public void Invoke () {
				foreach (Action call in listeners.ToArray ()) {
					call ();
				}
			}
		}
	}
}

namespace UnityEngine.EventSystems {

	public class EventSystem : MonoBehaviour {
		public static EventSystem current;

		public GameObject currentSelectedGameObject { get; private set; }

		void Awake () {
			current = this;
		}

		public void SetSelectedGameObject (GameObject selected) {
			currentSelectedGameObject = selected;
		}
	}
}
