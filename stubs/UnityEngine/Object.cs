// Stand-in for the Unity engine: objects, game objects and their components.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o) => o is not null && !o.destroyed;

		internal Object Copy() => (Object)MemberwiseClone();

		/// <summary>
		/// Only a game object can be cloned here; any other Object throws InvalidCastException,
		/// unlike Unity, which also clones a component with its game object.
		/// </summary>
		public static Object Instantiate(Object original) =>
			Instantiate(original, ((GameObject)original).transform.position, ((GameObject)original).transform.rotation);

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
			PlayerLoop.Clone((GameObject)original, position, rotation);

		public static void Destroy(Object o) => Destroy(o, 0f);

		public static void Destroy(Object o, float seconds) => PlayerLoop.Destroy(o, seconds);
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal readonly bool inScene;

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			transform = AddComponent<Transform>();
			if (inScene) PlayerLoop.objects.Add(this);
		}

		public Transform transform { get; }
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Light light => GetComponent<Light>();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T();
			PlayerLoop.Attach(this, component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		/// <summary>Calls the method, private too, on each component that has it.</summary>
		public void SendMessage(string method, object value = null)
		{
			// A method that no component has is skipped silently here, unlike Unity, whose default
			// logs an error for a message with no receiver.
			foreach (var component in components.ToList()) PlayerLoop.Send(component, method, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Camera camera => GetComponent<Camera>();
		public AudioSource audio => GetComponent<AudioSource>();
		public ParticleEmitter particleEmitter => GetComponent<ParticleEmitter>();

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		public void SendMessage(string method, object value = null) => gameObject.SendMessage(method, value);
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public static void print(object message) => Console.WriteLine(message);
	}

	public sealed class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		/// <summary>Turns about the object's own axes, by degrees.</summary>
		public void Rotate(float x, float y, float z) => rotation = rotation * Quaternion.Euler(x, y, z);
	}
}
