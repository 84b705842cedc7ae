using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reads what Save wrote. A float or int never saved reads 0 and a string "". A position or colour
/// never saved throws KeyNotFoundException and changes nothing.
/// </summary>
public static class Load
{
	public static float LoadFloat(string key)
	{
		return PlayerPrefs.GetFloat(key);
	}

	public static int LoadInt(string key)
	{
		return PlayerPrefs.GetInt(key);
	}

	public static string LoadString(string key)
	{
		return PlayerPrefs.GetString(key);
	}

	public static Color LoadColor(string key)
	{
		if (!PlayerPrefs.HasKey(key + ".r"))
		{
			throw new KeyNotFoundException(key);
		}
		return new Color(PlayerPrefs.GetFloat(key + ".r"), PlayerPrefs.GetFloat(key + ".g"), PlayerPrefs.GetFloat(key + ".b"), PlayerPrefs.GetFloat(key + ".a"));
	}

	public static void LoadPos(string key, GameObject obj)
	{
		if (!PlayerPrefs.HasKey(key + ".x"))
		{
			throw new KeyNotFoundException(key);
		}
		obj.transform.position = new Vector3(PlayerPrefs.GetFloat(key + ".x"), PlayerPrefs.GetFloat(key + ".y"), PlayerPrefs.GetFloat(key + ".z"));
	}
}
