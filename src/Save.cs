using UnityEngine;

/// <summary>
/// The game's progress, over PlayerPrefs. Positions and colours are stored as their parts under
/// the key with a suffix (".x", ".r", ...).
/// </summary>
public static class Save
{
	public static void SaveFloat(string key, float value)
	{
		PlayerPrefs.SetFloat(key, value);
	}

	public static void SaveInt(string key, int value)
	{
		PlayerPrefs.SetInt(key, value);
	}

	public static void SaveString(string key, string value)
	{
		PlayerPrefs.SetString(key, value);
	}

	public static void SaveColor(string key, Color color)
	{
		PlayerPrefs.SetFloat(key + ".r", color.r);
		PlayerPrefs.SetFloat(key + ".g", color.g);
		PlayerPrefs.SetFloat(key + ".b", color.b);
		PlayerPrefs.SetFloat(key + ".a", color.a);
	}

	public static void SavePos(string key, GameObject obj)
	{
		Vector3 pos = obj.transform.position;
		PlayerPrefs.SetFloat(key + ".x", pos.x);
		PlayerPrefs.SetFloat(key + ".y", pos.y);
		PlayerPrefs.SetFloat(key + ".z", pos.z);
	}
}
