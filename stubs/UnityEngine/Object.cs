// Stand-in for the Unity engine (UnityEngine): objects, components, scripts and transforms.
// Only the members that src/ calls; the GameObject constructor also takes component types, for the
// host and the tests that play the Unity player's part.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
		internal bool destroyed;

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		// Takes effect at the end of the frame, or after the delay.
		public static void Destroy(Object obj, float t)
		{
			if ((object)obj != null) Player.destroyQueue.Add((obj, Time.time + t));
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			go.kept = true;
		}

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool an = (object)a == null || a.destroyed, bn = (object)b == null || b.destroyed;
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object b && this == b; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool activeSelf = true;
		internal bool kept;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; }

		public GameObject(string name, params Type[] types)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			foreach (Type t in types) AddComponent(t);
			Player.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		internal bool activeInHierarchy
		{
			get { return !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Component AddComponent(Type t)
		{
			Component c = (Component)Activator.CreateInstance(t);
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public T GetComponent<T>()
		{
			foreach (Component c in components) if (c is T found && !c.destroyed) return found;
			return default(T);
		}

		/// <summary>
		/// Only sets the flag and sends no OnEnable or OnDisable message, unlike Unity.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		// Active objects only, as in Unity.
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Player.objects.ToArray())
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		/// <summary>
		/// Also searches inactive ancestors, unlike Unity, whose default overload skips components
		/// on inactive objects.
		/// </summary>
		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				T found = t.gameObject.GetComponent<T>();
				if (found != null) return found;
			}
			return default(T);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine(this, routine);
			Player.coroutines.Add(c);
			c.MoveNext();
			return c;
		}

		public void StopAllCoroutines() { foreach (Coroutine c in Player.coroutines) if (c.owner == this) c.done = true; }

		public static void print(object message) { Console.WriteLine(message); }
	}

	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;
		internal readonly IEnumerator routine;
		internal double resumeAt;
		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; this.routine = routine; }

		internal void MoveNext()
		{
			if (!routine.MoveNext()) { done = true; return; }
			// Any yielded value other than WaitForSeconds waits one frame, even a nested coroutine
			// or IEnumerator, unlike Unity, which waits for the nested one to finish.
			resumeAt = routine.Current is WaitForSeconds w ? Time.time + w.seconds : Time.time + Time.deltaTime;
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public enum Space { World, Self }

	public class Transform : Component
	{
		Vector3 pos;
		Transform par;
		internal readonly List<Transform> children = new List<Transform>();
		public Quaternion rotation { get; internal set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		// World position; children move with their parent.
		public Vector3 position
		{
			get { return pos; }
			set
			{
				Vector3 delta = value - pos;
				pos = value;
				foreach (Transform c in children.ToArray()) c.position = c.position + delta;
			}
		}

		public Transform parent
		{
			get { return par; }
			set
			{
				if (par == value) return;
				par?.children.Remove(this);
				par = value;
				par?.children.Add(this);
			}
		}

		public void Translate(float x, float y, float z) { Translate(x, y, z, Space.Self); }

		public void Translate(float x, float y, float z, Space relativeTo)
		{
			Vector3 v = new Vector3(x, y, z);
			position = position + (relativeTo == Space.Self ? rotation * v : v);
		}

		/// <summary>
		/// Turns only this transform, so children keep their position and rotation, unlike Unity,
		/// where they swing round with the parent.
		/// </summary>
		public void Rotate(Vector3 eulers) { rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
	}
}
