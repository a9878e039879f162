// Stand-in for the PlayerPrefsX plug-in (outside code, not in any registry): written from the game's
// callers, it keeps an int array in PlayerPrefs under one key.
using System;
using UnityEngine;

public static class PlayerPrefsX
{
	/// <summary>The array saved under key; a key never set reads as an empty array.</summary>
	public static int[] GetIntArray(string key)
	{
		string saved = PlayerPrefs.GetString(key);
		if (saved == "")
		{
			return new int[0];
		}
		return Array.ConvertAll(saved.Split(','), int.Parse);
	}

	public static bool SetIntArray(string key, int[] intArray)
	{
		PlayerPrefs.SetString(key, string.Join(",", intArray));
		return true;
	}
}
