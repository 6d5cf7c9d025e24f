// Stand-in for the Unity engine: animator, GUI texture and GUI text. Nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	// A state is the scene's animation clip in its plainest form: a name and the x it slides its
	// object to, applied at once.
	public class Animator : Behaviour {
		public readonly Dictionary<string, float> states = new Dictionary<string, float>();

		// the state played last, null before any
		public string playing { get; private set; }

		public void Play (string stateName) {
			float x;
			if (!states.TryGetValue(stateName, out x)) {
				Console.WriteLine("Animator on " + gameObject.name + " has no state named \"" + stateName + "\"");
				return;
			}
			playing = stateName;
			Vector3 p = transform.position;
			transform.position = new Vector3(x, p.y, p.z);
		}
	}

	public class GUITexture : Behaviour {
		public Rect pixelInset;

		// the position read as fractions of the screen, plus the inset
		public Rect GetScreenRect () {
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y,
			                pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : Behaviour {
		public string text;
	}
}
