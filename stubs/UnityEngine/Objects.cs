// Stand-in for the Unity engine: game objects, their components and the scripts' base classes.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class GameObject {
		public string name;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		// A new object joins the scene; its scripts run after those of the objects made before it.
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () {
			foreach (Component component in components)
				if (component is T found) return found;
			return default(T);
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T>();
		}

		// Calls the named method, public or not, on every script of this object and of its children.
		public void BroadcastMessage (string methodName, object parameter) {
			foreach (Component component in gameObject.components)
				if (component is MonoBehaviour script) Engine.Call(script, methodName, parameter);
			foreach (Transform child in transform.children)
				child.BroadcastMessage(methodName, parameter);
		}
	}

	public class Behaviour : Component {
		// a disabled script gets neither Start nor Update
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void Invoke (string methodName, float time) {
			Engine.Invoke(this, methodName, time);
		}

		public static void print (object message) {
			Console.WriteLine(message);
		}
	}

	public class Transform : Component {
		public Vector3 localPosition;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform = value;
				value.children.Add(this);
			}
		}

		public Transform root { get { return parent == null ? this : parent.root; } }

		// a child's position is its parent's plus its own
		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set {
				Vector3 origin = parent == null ? new Vector3() : parent.position;
				localPosition = new Vector3(value.x - origin.x, value.y - origin.y, value.z - origin.z);
			}
		}

		public void Translate (float x, float y, float z) {
			localPosition = localPosition + new Vector3(x, y, z);
		}
	}
}
