// Stand-in for the Unity engine: the player loop, scenes and prefabs. The host registers the scenes,
// loads the first one and calls Frame once a frame; nothing here runs on its own.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static readonly List<(Object target, float due)> doomed = new List<(Object, float)>();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		// While a scene's builder runs: the components that wake once it has set their fields.
		static List<Component> waking;
		static float clock;
		static bool mouseWasDown, mouseWentDown;
		internal static int pendingLevel = -1;

		/// <summary>What the last frame's repaint drew: text or texture name, and its rect on the screen.</summary>
		public static readonly List<(string text, Rect rect)> Drawn = new List<(string, Rect)>();

		public static void RegisterScene(int buildIndex, Action build) => scenes[buildIndex] = build;

		/// <summary>A game object outside the scene: it runs and collides with nothing until cloned.</summary>
		public static GameObject Prefab(string name) => new GameObject(name, false);

		/// <summary>The scene's objects go, loadedLevel becomes buildIndex and the scene registered for it is built.</summary>
		public static void Load(int buildIndex)
		{
			foreach (var o in objects.ToList()) Discard(o);
			doomed.Clear();
			pendingLevel = -1;
			Application.loadedLevel = buildIndex;
			if (!scenes.TryGetValue(buildIndex, out var build)) return;
			waking = new List<Component>();
			build();
			var built = waking;
			waking = null;
			foreach (var component in built) Send(component, "Awake");
		}

		/// <summary>Runs one frame of the given length.</summary>
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			clock += Time.deltaTime;
			foreach (var b in Behaviours().Where(b => !b.started))
			{
				b.started = true;
				Send(b, "Start");
			}
			foreach (var b in Behaviours()) Send(b, "Update");
			Step(Time.deltaTime);
			mouseWentDown = Input.GetMouseButton(0) && !mouseWasDown;
			mouseWasDown = Input.GetMouseButton(0);
			if (mouseWentDown && Camera.main && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out var hit))
				hit.transform.SendMessage("OnMouseDown");
			// As Unity does, OnGUI runs once for each event: a layout before each other event, a
			// mouse-down on the frame of a click, and the repaint that Drawn keeps.
			Drawn.Clear();
			var events = mouseWentDown
				? new[] { EventType.Layout, EventType.MouseDown, EventType.Layout, EventType.Repaint }
				: new[] { EventType.Layout, EventType.Repaint };
			foreach (var type in events)
			{
				Event.current = new Event { type = type };
				foreach (var b in Behaviours())
				{
					GUI.Reset();
					Send(b, "OnGUI");
				}
			}
			Event.current = null;
			foreach (var d in doomed.Where(d => d.due <= clock).ToList())
			{
				doomed.Remove(d);
				Discard(d.target);
			}
			if (pendingLevel >= 0) Load(pendingLevel);
		}

		static List<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		internal static List<Collider> Colliders() => objects.Select(o => o.GetComponent<Collider>()).Where(c => c != null).ToList();

		/// <summary>Moves each body by its velocity, then tells the boxes that begin or end to overlap.</summary>
		static void Step(float seconds)
		{
			foreach (var body in objects.Select(o => o.GetComponent<Rigidbody>()).Where(b => b != null).ToList()) body.Step(seconds);
			var colliders = Colliders();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if (a.rigidbody == null && b.rigidbody == null) continue;
					bool trigger = a.isTrigger || b.isTrigger;
					if (a.Overlaps(b))
					{
						if (!touching.Add((a, b))) continue;
						if (trigger)
						{
							a.SendMessage("OnTriggerEnter", b);
							b.SendMessage("OnTriggerEnter", a);
						}
						else
						{
							a.SendMessage("OnCollisionEnter", new Collision(b.gameObject));
							b.SendMessage("OnCollisionEnter", new Collision(a.gameObject));
						}
					}
					else if (touching.Remove((a, b)) && trigger)
					{
						a.SendMessage("OnTriggerExit", b);
						b.SendMessage("OnTriggerExit", a);
					}
				}
		}

		internal static void Attach(GameObject owner, Component component)
		{
			component.gameObject = owner;
			owner.components.Add(component);
			// Unity's serializer never leaves a GUIStyle field null.
			foreach (var field in component.GetType().GetFields().Where(f => f.FieldType == typeof(GUIStyle)))
				field.SetValue(component, field.GetValue(component) ?? new GUIStyle());
			if (!owner.inScene) return;
			if (waking != null) waking.Add(component);
			else Send(component, "Awake");
		}

		/// <summary>A copy in the scene, its components' fields copied, awake at once.</summary>
		internal static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation)
		{
			var clone = new GameObject(original.name + "(Clone)");
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			clone.transform.localScale = original.transform.localScale;
			var copies = original.components.Where(c => c is not Transform).Select(c => (Component)c.Copy()).ToList();
			foreach (var copy in copies)
			{
				copy.gameObject = clone;
				clone.components.Add(copy);
				if (copy is MonoBehaviour b) b.started = false;
			}
			foreach (var copy in copies) Send(copy, "Awake");
			return clone;
		}

		internal static void Destroy(Object target, float seconds) => doomed.Add((target, clock + seconds));

		static void Discard(Object target)
		{
			target.destroyed = true;
			if (target is not GameObject o) return;
			objects.Remove(o);
			foreach (var component in o.components) component.destroyed = true;
			touching.RemoveWhere(p => p.Item1.gameObject == o || p.Item2.gameObject == o);
		}

		/// <summary>Calls the component's method of that name, private too, as Unity sends its messages.</summary>
		internal static void Send(Component target, string method, object value = null)
		{
			var key = (target.GetType(), method);
			if (!methods.TryGetValue(key, out var m))
				methods[key] = m = key.Item1.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			try
			{
				m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				// As Unity does, the script's exception is logged and the frame goes on.
				Console.Error.WriteLine(e.InnerException);
			}
		}
	}
}
