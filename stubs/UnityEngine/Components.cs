// Stand-in for the Unity engine (UnityEngine): renderers, art placeholders, animation, sound, particles,
// cameras, lights, canvases and 3D text. Each holds its state so a run can be read: the few members for
// reading it (Animator.GetBool, Animation.isPlaying) are for the tests.
using System.Collections.Generic;

namespace UnityEngine
{
	// Art is a blank placeholder with a name.
	public class Texture : Object { }

	public class Material : Object
	{
		public Color color = Color.white;
		internal readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		// The "_MainTex" texture, as in Unity.
		public Texture mainTexture { get { textures.TryGetValue("_MainTex", out Texture t); return t; } set { textures["_MainTex"] = value; } }
		public void SetTexture(string propertyName, Texture value) { textures[propertyName] = value; }
	}

	public class Renderer : Component
	{
		Material mat;
		public bool enabled { get; set; } = true;
		public Material material { get { return mat ?? (mat = new Material { name = name }); } set { mat = value; } }
	}

	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
	}

	public class Animation : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void CrossFade(string animation) { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public float pitch = 1f;
		public float volume = 1f;
		public void Play() { isPlaying = true; }
		public void Pause() { isPlaying = false; }
		public void Stop() { isPlaying = false; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void Clear() { }
	}

	public class Camera : Behaviour
	{
		// The enabled camera tagged MainCamera on an active object.
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Player.objects.ToArray())
				{
					Camera c = go.GetComponent<Camera>();
					if (c != null && c.enabled && go.tag == "MainCamera" && go.activeInHierarchy) return c;
				}
				return null;
			}
		}

		// A screen point is a point on the camera's plane, one unit a pixel from its centre; the ray
		// runs from there along the camera's forward axis.
		public Ray ScreenPointToRay(Vector3 pos)
		{
			Quaternion q = transform.rotation;
			Vector3 origin = transform.position + q * new Vector3(pos.x, pos.y, 0);
			return new Ray(origin, q * new Vector3(0, 0, 1));
		}
	}

	public class Light : Behaviour
	{
		public float range = 10f;
	}

	public class Canvas : Behaviour { }

	public class TextMesh : Component
	{
		public string text = "";
	}
}
