// A plain stand-in for the Unity engine, so that the game's scripts run outside Unity.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class GameObject {
		public string name;
		public readonly Transform transform;
		readonly List<Component> components = new List<Component> ();

		//A new object joins the current scene
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Player.objects.Add (this);
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component component in components) {
				if (component is T found)
					return found;
			}
			return null;
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			if (component is MonoBehaviour behaviour)
				Player.behaviours.Add (behaviour);
			return component;
		}

		//Calls the method of that name on each behaviour of this object, private ones too
		internal void SendMessage (string methodName, object value) {
			foreach (Component component in components) {
				if (component is MonoBehaviour behaviour)
					behaviour.Call (methodName, value);
			}
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
	}

	public class MonoBehaviour : Component {
		internal bool started;

		//Unity's log
		public static void print (object message) {
			Console.Error.WriteLine (message);
		}

		public void Invoke (string methodName, float time) {
			Player.Invoke (this, methodName, time);
		}

		internal void Call (string methodName, params object[] arguments) {
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke (this, arguments);
		}
	}

	//Named bool parameters; no clip is played
	public class Animator : Component {
		public readonly Dictionary<string, bool> parameters = new Dictionary<string, bool> ();

		public bool GetBool (string name) {
			return parameters.TryGetValue (name, out bool value) && value;
		}

		public void SetBool (string name, bool value) {
			parameters [name] = value;
		}
	}

	public class GUIText : Component {
		public string text;
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
	}

	//Art is a blank placeholder: a sprite is its name only
	public class Sprite {
		public string name;
	}
}
