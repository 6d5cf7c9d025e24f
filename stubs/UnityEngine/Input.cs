// Stand-in for the Unity engine: the phone's touch screen. One finger, reported as on a phone,
// as touch 0 and as mouse button 0 together.
using System;

namespace UnityEngine {
	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch {
		public Vector2 position;
		// travel since the last frame
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public static class Input {
		static Touch? finger;

		public static Vector3 mousePosition { get; internal set; }

		public static int touchCount { get { return finger.HasValue ? 1 : 0; } }

		public static Touch GetTouch (int index) {
			if (index >= touchCount) throw new ArgumentException("Index out of bounds.");
			return finger.Value;
		}

		public static bool GetMouseButtonDown (int button) {
			return Phase(button) == TouchPhase.Began;
		}

		// held from the frame the finger goes down until it lifts, not on the lift frame
		public static bool GetMouseButton (int button) {
			TouchPhase? phase = Phase(button);
			return phase == TouchPhase.Began || phase == TouchPhase.Moved;
		}

		public static bool GetMouseButtonUp (int button) {
			return Phase(button) == TouchPhase.Ended;
		}

		static TouchPhase? Phase (int button) {
			return button == 0 && finger.HasValue ? finger.Value.phase : (TouchPhase?)null;
		}

		// The finger for the coming frame; no phase means no finger on the screen.
		internal static void Set (TouchPhase? phase, Vector2 position) {
			if (!phase.HasValue) {
				finger = null;
				return;
			}
			Vector3 last = mousePosition;
			Touch touch = new Touch();
			touch.position = position;
			touch.phase = phase.Value;
			if (phase != TouchPhase.Began) touch.deltaPosition = new Vector2(position.x - last.x, position.y - last.y);
			finger = touch;
			mousePosition = new Vector3(position.x, position.y, 0);
		}
	}

	public static class Screen {
		public static int width { get; internal set; }
		public static int height { get; internal set; }
	}
}
