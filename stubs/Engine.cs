// Stand-in for the Unity engine's player loop. Not part of Unity's API: it holds the scene and
// runs its frames, and it is how a test or the example plays the engine's part: it clicks, presses
// keys, delivers collisions, and reads what was drawn, which level was asked for and what failed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	// What IMGUI drew in the last frame; Rect is on the screen, after GUI.matrix.
	public record Drawing(string Kind, Rect Rect, string Text, GUIStyle Style, Texture Image);

	public record GizmoDrawing(string Kind, Vector3 From, Vector3 To, float Radius, Color Color);

	public static class Engine
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		static readonly Dictionary<Object, float> doomed = new Dictionary<Object, float>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		static float[] click;
		static float[] frameClick;

		public static readonly List<Drawing> Drawn = new List<Drawing>();
		public static readonly List<GizmoDrawing> GizmosDrawn = new List<GizmoDrawing>();
		public static readonly List<Exception> Errors = new List<Exception>();
		public static object LevelAsked;
		public static bool QuitAsked;

		// An empty scene and empty prefs, as at the start of the player.
		public static void Reset()
		{
			scene.Clear();
			doomed.Clear();
			pressed.Clear();
			down.Clear();
			click = frameClick = null;
			Drawn.Clear();
			GizmosDrawn.Clear();
			Errors.Clear();
			LevelAsked = null;
			QuitAsked = false;
			PlayerPrefs.DeleteAll();
			Resources.loaded.Clear();
			Time.time = 0f;
			Time.deltaTime = 0f;
			Time.timeScale = 1f;
			Application.loadedLevel = 0;
			Screen.SetResolution(1280, 800, true);
			GUI.matrix = Matrix4x4.identity;
			GUI.depth = 0;
		}

		// A prefab: an object outside the scene, for Inspector fields to hold and Instantiate to copy.
		public static GameObject Prefab(string name)
		{
			return new GameObject(name, false);
		}

		// The key is down in the next frame.
		public static void Press(KeyCode key)
		{
			pressed.Add(key);
		}

		// A click at this point of the screen lands in the next frame.
		public static void Click(float x, float y)
		{
			click = new[] { x, y };
		}

		public static void Frame(float step)
		{
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			down.Clear();
			down.UnionWith(pressed);
			pressed.Clear();
			frameClick = click;
			click = null;
			Drawn.Clear();
			var behaviours = scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
			foreach (var b in behaviours)
			{
				Begin(b);
			}
			foreach (var callback in new[] { "FixedUpdate", "Update", "LateUpdate", "OnGUI" })
			{
				foreach (var b in behaviours)
				{
					if (Begin(b))
					{
						GUI.matrix = Matrix4x4.identity;
						Call(b, callback);
					}
				}
			}
			foreach (var due in doomed.Where(d => d.Value <= Time.time).Select(d => d.Key).ToList())
			{
				Remove(due);
			}
			frameClick = null;
			down.Clear();
		}

		// Whether the behaviour runs now; its Start comes before its first callback.
		static bool Begin(MonoBehaviour b)
		{
			if (b.destroyed || !b.enabled || !b.gameObject.inScene || !b.gameObject.activeInHierarchy)
			{
				return false;
			}
			if (!b.started)
			{
				b.started = true;
				Call(b, "Start");
			}
			return !b.destroyed;
		}

		// Physics' part: each object gets OnCollisionEnter with the other.
		public static void Collide(GameObject a, GameObject b)
		{
			a.SendMessage("OnCollisionEnter", new Collision(b), SendMessageOptions.DontRequireReceiver);
			b.SendMessage("OnCollisionEnter", new Collision(a), SendMessageOptions.DontRequireReceiver);
		}

		// Physics' part for a trigger: each object gets OnTriggerEnter with the other's collider.
		public static void Trigger(GameObject a, GameObject b)
		{
			a.SendMessage("OnTriggerEnter", b.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
			b.SendMessage("OnTriggerEnter", a.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
		}

		// The editor's part: OnDrawGizmos on every component of the scene.
		public static void DrawGizmos()
		{
			GizmosDrawn.Clear();
			foreach (var c in scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components).ToList())
			{
				Call(c, "OnDrawGizmos");
			}
		}

		// Calls the method of that name, whatever its access; an exception is noted and printed, and
		// play goes on.
		internal static bool Call(Component c, string name, params object[] args)
		{
			Type type = c.GetType();
			if (!methods.TryGetValue((type, name, args.Length), out MethodInfo method))
			{
				for (Type t = type; method == null && t != typeof(Component); t = t.BaseType)
				{
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= args.Length);
				}
				methods[(type, name, args.Length)] = method;
			}
			if (method == null)
			{
				return false;
			}
			try
			{
				method.Invoke(c, args.Take(method.GetParameters().Length).ToArray());
			}
			catch (TargetInvocationException e)
			{
				Errors.Add(e.InnerException);
				Console.Error.WriteLine(e.InnerException);
			}
			return true;
		}

		internal static Drawing Draw(string kind, Rect position, string text, GUIStyle style, Texture image)
		{
			Vector3 min = GUI.matrix.MultiplyPoint3x4(new Vector3(position.x, position.y, 0));
			Vector3 max = GUI.matrix.MultiplyPoint3x4(new Vector3(position.x + position.width, position.y + position.height, 0));
			var drawing = new Drawing(kind, new Rect(min.x, min.y, max.x - min.x, max.y - min.y), text, style, image);
			Drawn.Add(drawing);
			return drawing;
		}

		// The first button drawn under the frame's click takes it.
		internal static bool TakeClick(Drawing button)
		{
			if (frameClick == null || !button.Rect.Contains(frameClick[0], frameClick[1]))
			{
				return false;
			}
			frameClick = null;
			return true;
		}

		internal static void Doom(Object obj, float delay)
		{
			if (obj == null)
			{
				return;
			}
			float due = Time.time + delay;
			doomed[obj] = doomed.TryGetValue(obj, out float earlier) ? Math.Min(earlier, due) : due;
		}

		static void Remove(Object obj)
		{
			doomed.Remove(obj);
			if (obj == null)
			{
				return;
			}
			if (obj is GameObject g)
			{
				foreach (Transform child in g.transform)
				{
					Remove(child.gameObject);
				}
				foreach (var c in g.components.ToList())
				{
					Call(c, "OnDestroy");
					c.destroyed = true;
				}
				g.transform.parent?.children.Remove(g.transform);
				scene.Remove(g);
			}
			else if (obj is Component c)
			{
				Call(c, "OnDestroy");
				c.gameObject.components.Remove(c);
			}
			obj.destroyed = true;
		}

		// Instantiate: a copy of the object (or of a component's object) with its components' field
		// values and its children; references into the copied tree point at the copies.
		internal static Object Clone(Object original, Vector3? position, Quaternion rotation)
		{
			if (original == null)
			{
				throw new ArgumentException("The Object you want to instantiate is null.");
			}
			GameObject source = original is Component component ? component.gameObject : (GameObject)original;
			var map = new Dictionary<Object, Object>();
			GameObject clone = CloneTree(source, null, map);
			clone.name = source.name + "(Clone)";
			if (position != null)
			{
				clone.transform.position = position.Value;
				clone.transform.rotation = rotation;
			}
			foreach (var copy in map.Values.OfType<Component>())
			{
				for (Type t = copy.GetType(); t != typeof(Object); t = t.BaseType)
				{
					foreach (var field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (field.GetValue(copy) is Object o && map.TryGetValue(o, out Object mapped))
						{
							field.SetValue(copy, mapped);
						}
					}
				}
			}
			foreach (var copy in map.Values.OfType<Component>().ToList())
			{
				Call(copy, "Awake");
			}
			return map[original];
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var clone = new GameObject(source.name, true) { tag = source.tag, active = source.active };
			map[source] = clone;
			map[source.transform] = clone.transform;
			clone.transform.parent = parent;
			clone.transform.localPosition = source.transform.localPosition;
			clone.transform.localRotation = source.transform.localRotation;
			foreach (var c in source.components.Skip(1))
			{
				var copy = (Component)c.Copy();
				copy.owner = clone;
				if (copy is MonoBehaviour b)
				{
					b.started = false;
				}
				clone.components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in source.transform)
			{
				CloneTree(child.gameObject, clone.transform, map);
			}
			return clone;
		}
	}
}
