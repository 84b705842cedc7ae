using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The popup for music sheets, achievements and hints. Each window shows its texture for its
/// seconds, one after another in the order added. It lives on a "WindowsManager" object made on
/// first use and kept across scene loads; the level exits destroy that object before the menu.
/// </summary>
public class WindowsManager : MonoBehaviour
{
	class Window
	{
		public Texture texture;
		public float size;
		public float seconds;
	}

	static WindowsManager instance;
	readonly Queue<Window> windows = new Queue<Window>();
	float shown;

	public static void AddWindow(Texture texture, float size, float seconds)
	{
		if (instance == null)
		{
			GameObject go = new GameObject("WindowsManager");
			DontDestroyOnLoad(go);
			instance = go.AddComponent<WindowsManager>();
		}
		instance.windows.Enqueue(new Window { texture = texture, size = size, seconds = seconds });
	}

	void Update()
	{
		if (windows.Count == 0)
		{
			return;
		}
		shown += Time.deltaTime;
		if (shown >= windows.Peek().seconds - 0.001f)
		{
			windows.Dequeue();
			shown = 0;
		}
	}

	void OnGUI()
	{
		if (windows.Count > 0)
		{
			Window w = windows.Peek();
			GUI.DrawTexture(new Rect(10, 10, w.size, w.size), w.texture);
		}
	}
}
