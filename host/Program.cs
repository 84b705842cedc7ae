// The start: plays the Unity player's part for the first scene. It builds the splash scene that
// LoadLevel runs in, runs frames and prints what the game does, until the game asks for the next
// scene (the other scenes are not written).
using System;
using UnityEngine;

static class Program
{
	static void Main()
	{
		new GameObject("Splash", typeof(LoadLevel));
		new GameObject("Jaki", typeof(MeshRenderer));
		GameObject copy = new GameObject("BCopy2", typeof(MeshRenderer));
		copy.GetComponent<MeshRenderer>().enabled = false;
		Console.WriteLine("splash: Jaki and the copyright start");

		bool jaki = true, shown = false;
		while (Player.Scene == null)
		{
			string at = Time.time.ToString("0.00") + " s: ";
			Player.Frame();
			if (jaki && GameObject.Find("Jaki") == null) { jaki = false; Console.WriteLine(at + "Jaki removed"); }
			if (!shown && copy.GetComponent<MeshRenderer>().enabled) { shown = true; Console.WriteLine(at + "BCopy2 shown"); }
		}
		Console.WriteLine((Time.time - Player.Step).ToString("0.00") + " s: scene \"" + Player.Scene + "\" asked for (module \"" + PlayerPrefs.GetString("module") + "\")");
	}
}
