// Stand-in for the Unity engine (UnityEngine), which can't be had here: game objects, components,
// transforms and the sound and camera components the game's scripts call. There is no renderer and
// no sound device: a sound played is printed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>Unity's truth test: null or destroyed objects test false.</summary>
		public static implicit operator bool(Object o) => (object)o != null && !o.destroyed;

		public static Object Instantiate(Object original) => Clone(original, null, Quaternion.identity);

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Clone(original, position, rotation);

		/// <summary>Takes effect at the end of the frame: a GameObject goes with its children, a component alone.</summary>
		public static void Destroy(Object obj) => Host.destroyQueue.Add(obj);

		public static void DontDestroyOnLoad(Object obj) => ((obj as Component)?.gameObject ?? (GameObject)obj).kept = true;

		/// <summary>Copies the object tree with its components' fields; references into the tree point to the copies.</summary>
		static Object Clone(Object original, Vector3? position, Quaternion rotation)
		{
			GameObject source = (original as Component)?.gameObject ?? (GameObject)original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			List<GameObject> made = new List<GameObject>();
			GameObject copy = CopyTree(source, null, map, made);
			copy.name = source.name + "(Clone)";
			copy.transform.localPosition = position ?? source.transform.position;
			copy.transform.localRotation = position.HasValue ? rotation : source.transform.rotation;
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component c && !(c is Transform))
					for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
						foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
							f.SetValue(pair.Value, Remap(f.GetValue(c), map));
			foreach (GameObject g in made) Host.Wake(g);
			return map[original];
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map, List<GameObject> made)
		{
			GameObject g = new GameObject(source.name) { activeSelf = source.activeSelf };
			made.Add(g);
			g.transform.Attach(parent);
			g.transform.localPosition = source.transform.localPosition;
			g.transform.localRotation = source.transform.localRotation;
			g.transform.localScale = source.transform.localScale;
			map[source] = g;
			map[source.transform] = g.transform;
			foreach (Component c in source.components)
				if (!(c is Transform))
				{
					Component n = (Component)Activator.CreateInstance(c.GetType());
					n.gameObject = g;
					g.components.Add(n);
					map[c] = n;
				}
			foreach (Transform child in source.transform.children)
				CopyTree(child.gameObject, g.transform, map, made);
			return g;
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o && map.TryGetValue(o, out Object copy)) return copy;
			if (!(value is IList list) || !value.GetType().IsGenericType) return value;
			IList n = (IList)Activator.CreateInstance(value.GetType());
			foreach (object item in list) n.Add(Remap(item, map));
			return n;
		}
	}

	public sealed class GameObject : Object
	{
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool activeSelf = true, inScene = true, kept;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Host.objects.Add(this);
		}

		/// <summary>This object's own flag, as in Unity 3: children keep theirs. Activation wakes the object.</summary>
		public bool active
		{
			get => activeSelf;
			set
			{
				if (activeSelf == value) return;
				activeSelf = value;
				if (value) Host.Wake(this);
			}
		}

		/// <summary>Children first, so a parent's OnEnable finds its children awake.</summary>
		public void SetActiveRecursively(bool state)
		{
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.SetActiveRecursively(state);
			active = state;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		/// <summary>Brings the components that the type requires; a live object wakes the new one at once.</summary>
		internal Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(r.type.IsInstanceOfType)) AddComponent(r.type);
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (Host.Live(this) && c is MonoBehaviour b) Host.Wake(b);
			return c;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class RequireComponent : Attribute
	{
		public Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	public class Component : Object
	{
		GameObject owner;
		internal bool awoken, started;

		public GameObject gameObject { get => owner; internal set { owner = value; name = value.name; } }
		public Transform transform => owner.transform;
		public Renderer renderer => GetComponent<Renderer>();
		public T GetComponent<T>() where T : Component => owner.GetComponent<T>();

		/// <summary>This object's and all its descendants' components of the type, active or not.</summary>
		public T[] GetComponentsInChildren<T>() where T : Component =>
			owner.components.OfType<T>().Concat(transform.children.SelectMany(c => c.GetComponentsInChildren<T>())).ToArray();
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		/// <summary>Enabling a behaviour of a live object calls its OnEnable.</summary>
		public bool enabled
		{
			get => isEnabled;
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (value && awoken && Host.Live(gameObject)) Host.Call(this, "OnEnable");
			}
		}
	}

	public class MonoBehaviour : Behaviour { }

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class MeshRenderer : Renderer { }

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		/// <summary>Setting the parent keeps the world position and rotation.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				Attach(value);
				position = p;
				rotation = r;
			}
		}

		internal void Attach(Transform t)
		{
			parentTransform?.children.Remove(this);
			parentTransform = t;
			t?.children.Add(this);
		}

		Vector3 lossyScale => parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale);

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * Vector3.Scale(parent.lossyScale, localPosition);
			set
			{
				if (parent == null) { localPosition = value; return; }
				Vector3 v = Quaternion.Inverse(parent.rotation) * (value - parent.position), s = parent.lossyScale;
				localPosition = new Vector3(v.x / s.x, v.y / s.y, v.z / s.z);
			}
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public Vector3 localEulerAngles
		{
			get => localRotation.eulerAngles;
			set => localRotation = Quaternion.Euler(value);
		}

		public Vector3 right => rotation * Vector3.right;

		public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers);

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>The first live camera of the scene.</summary>
		public static Camera mainCamera => Host.Live().Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioClip : Object
	{
		public float length;
		public AudioClip(string name, float length) { this.name = name; this.length = length; }
	}

	/// <summary>The sound device is a stand-in: Play prints the clip's name and volume.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		float playedAt = float.NegativeInfinity;

		public bool isPlaying => clip != null && Time.time - playedAt < clip.length;

		public void Play()
		{
			playedAt = Time.time;
			Host.Print($"sound: {clip?.name} at volume {volume:0.##}");
		}
	}
}
