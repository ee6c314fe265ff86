// A stand-in for the Unity engine: the objects of the loaded scene, their components and behaviours.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		// Every instance of the type in the loaded scene, inactive ones too, in an array of that type.
		public static Object[] FindObjectsOfTypeAll(Type type)
		{
			var found = SceneManager.objects.SelectMany(o => o.components.Prepend<Object>(o)).Where(type.IsInstanceOfType).ToArray();
			var typed = (Object[])Array.CreateInstance(type, found.Length);
			Array.Copy(found, typed, found.Length);
			return typed;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; }

		// A new object joins the loaded scene.
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			SceneManager.objects.Add(this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public Animation animation => GetComponent<Animation>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			foreach (RequireComponent required in typeof(T).GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(required.type) == null)
					Attach((Component)Activator.CreateInstance(required.type));
			return (T)Attach(new T());
		}

		Component Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

		public static GameObject Find(string name) => SceneManager.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		public static GameObject[] FindGameObjectsWithTag(string tag) => SceneManager.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		// This object first, then its active children, depth first.
		public T GetComponentInChildren<T>() where T : Component => GetComponent<T>()
			?? SceneManager.objects.Where(o => o.transform.parent == transform && o.activeInHierarchy)
				.Select(o => o.transform.GetComponentInChildren<T>()).FirstOrDefault(found => found != null);
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) => SceneManager.log.Add(message?.ToString());

		// Calls the named method after that many seconds of scaled time.
		public void Invoke(string methodName, float time) => SceneManager.Invoke(this, methodName, time);

		// Runs the routine to its first yield at once; the frame resumes it when its wait is over.
		public void StartCoroutine(IEnumerator routine) => SceneManager.Resume(routine);
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent(Type type)
		{
			this.type = type;
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		// An inactive parent hides its children.
		public Transform parent;

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		// This stand-in has no rotation, so a direction stays as it is.
		public Vector3 TransformDirection(Vector3 direction) => direction;
	}
}
