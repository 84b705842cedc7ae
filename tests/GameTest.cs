using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts in an empty world with no saved progress. Obj builds a named object with its
/// components in one line, each one 10 units along x from the last so that nothing overlaps by
/// chance; a test moves objects together to make them touch.
/// </summary>
public abstract class GameTest : IDisposable
{
	static int made;
	readonly string prefs = Path.Combine(Path.GetTempPath(), "miku-tests-" + Guid.NewGuid().ToString("N") + ".txt");

	protected GameTest()
	{
		Player.Clear();
		Player.PrefsPath = prefs;
		made = 0;
	}

	public void Dispose()
	{
		Player.Clear();
		if (File.Exists(prefs)) File.Delete(prefs);
	}

	protected static GameObject Obj(string name, params Type[] components)
	{
		GameObject go = new GameObject(name, components);
		go.transform.position = new Vector3(++made * 10, 0, 0);
		return go;
	}

	protected static T Comp<T>(string name, params Type[] more) where T : Component
	{
		GameObject go = Obj(name, more);
		return go.GetComponent<T>() ?? go.AddComponent<T>();
	}

	/// <summary>An object whose collider (a box if it has none) is a trigger.</summary>
	protected static GameObject Trigger(string name, params Type[] components)
	{
		GameObject go = Obj(name, components);
		(go.GetComponent<Collider>() ?? go.AddComponent<BoxCollider>()).isTrigger = true;
		return go;
	}

	/// <summary>A click on the object, through a main camera looking along +z.</summary>
	protected static void Click(GameObject target)
	{
		if (Camera.main == null) Obj("MainCamera", typeof(Camera)).tag = "MainCamera";
		Camera.main.transform.position = new Vector3(0, 0, -100);
		Player.Click(target.transform.position.x, target.transform.position.y);
		Player.Frame();
	}

	/// <summary>Puts the player on the trigger; the next frame sees them touch.</summary>
	protected static void Enter(GameObject player, GameObject trigger)
	{
		player.transform.position = trigger.transform.position;
		Player.Frame();
	}

	protected static GameObject Miku(string name = "miku")
	{
		GameObject miku = Obj(name, typeof(CapsuleCollider), typeof(Animator));
		miku.tag = "Player";
		return miku;
	}
}
