// Stand-in for the Unity engine's object model: GameObject, Component, Behaviour, MonoBehaviour and
// Transform, with only the members that the game's scripts, the player loop and the start use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		bool active;
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name) : this (name, true)
		{
		}

		/// <summary>
		/// For the scene builder: an object that starts shown or hidden, as a scene file sets it.
		/// Like every new object, it joins the scene that is loaded.
		/// </summary>
		public GameObject (string name, bool active)
		{
			this.name = name;
			this.active = active;
			AddComponent<Transform> ();
			PlayerLoop.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }
		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform) components [0]; } }

		public void SetActive (bool value)
		{
			if (value == active)
				return;
			active = value;
			PlayerLoop.Print (name + (value ? " on" : " off"));
		}

		public T GetComponent<T> () where T : Component
		{
			return (T) GetComponent (typeof (T));
		}

		public Component GetComponent (Type type)
		{
			return components.Find (type.IsInstanceOfType);
		}

		public T AddComponent<T> () where T : Component
		{
			return (T) AddComponent (typeof (T));
		}

		public Component AddComponent (Type type)
		{
			var component = (Component) Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public void SendMessage (string methodName)
		{
			SendMessage (methodName, null);
		}

		/// <summary>
		/// Calls the method of that name, private ones too, on each script of this object, with the
		/// value when one is given. This is how Unity calls Awake, Start, Update and the physics
		/// messages. A script's exception is logged and the rest go on.
		/// </summary>
		public void SendMessage (string methodName, object value)
		{
			var args = value == null ? new object [0] : new [] { value };
			foreach (var script in components.FindAll (c => c is MonoBehaviour))
				Call (script, methodName, args);
		}

		internal static void Call (Component script, string methodName, params object[] args)
		{
			var method = Array.Find (script.GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic),
				m => m.Name == methodName && m.GetParameters ().Length == args.Length);
			if (method == null)
				return;
			try {
				method.Invoke (script, args);
			} catch (TargetInvocationException e) {
				Debug.LogError (e.InnerException.GetType ().Name + " in " + script.GetType ().Name + "." + methodName + ": " + e.InnerException.Message);
			}
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine (IEnumerator routine)
		{
			PlayerLoop.StartCoroutine (this, routine);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void Rotate (Vector3 eulers)
		{
			rotation = rotation * Quaternion.Euler (eulers);
		}

		public void RotateAround (Vector3 point, Vector3 axis, float angle)
		{
			var turn = Quaternion.AngleAxis (angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}

		public void LookAt (Transform target)
		{
			rotation = Quaternion.LookRotation (target.position - position, Vector3.up);
		}
	}
}
