using UnityEngine;

/// <summary>
/// Reads back the ints that the Save_ scripts and SettingsScript store with PlayerPrefs.
/// </summary>
public class Load {

	/// <summary>
	/// The int saved under key, or 0 for a key never saved.
	/// </summary>
	public static int LoadInt(string key) {
		return PlayerPrefs.GetInt(key);
	}
}
