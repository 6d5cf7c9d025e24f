// Stand-in for the Unity engine: the scene's objects, the frame loop and the timer behind Invoke.
// Not a Unity class; it is how the start runs the scene.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<(MonoBehaviour target, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
		static double time;

		// Empties the scene and sets the screen size before a new scene is built.
		public static void Reset (int width, int height) {
			objects.Clear();
			invokes.Clear();
			time = 0;
			Screen.width = width;
			Screen.height = height;
			Input.Set(null, new Vector2());
			Input.mousePosition = new Vector3();
		}

		// One frame with the finger in the given phase at the given point, or with no finger.
		// Enabled scripts get Start once, then Update, in the order their objects were made; then
		// time moves on and each Invoke whose delay has passed runs.
		public static void Frame (float seconds, TouchPhase? finger = null, Vector2 position = new Vector2()) {
			Input.Set(finger, position);
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject o in objects)
				foreach (Component component in o.components)
					if (component is MonoBehaviour script) scripts.Add(script);
			foreach (MonoBehaviour script in scripts)
				if (script.enabled && !script.started) {
					script.started = true;
					Call(script, "Start");
				}
			foreach (MonoBehaviour script in scripts)
				if (script.enabled && script.started) Call(script, "Update");
			time += seconds;
			foreach (var invoke in invokes.ToArray())
				if (invoke.due <= time + 1e-6) {
					invokes.Remove(invoke);
					Call(invoke.target, invoke.method);
				}
		}

		internal static void Invoke (MonoBehaviour target, string method, float delay) {
			invokes.Add((target, method, time + delay));
		}

		// Scripts' methods are found by name, private ones too, as Unity does.
		internal static void Call (MonoBehaviour target, string method, params object[] args) {
			MethodInfo found = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (found != null) found.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}
