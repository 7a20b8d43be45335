/*
 * Opens a fixed website through Application.OpenURL whenever LaunchPage runs.
 */
using UnityEngine;

public class OpenQualatro : MonoBehaviour {
	

	void LaunchPage () {
		Application.OpenURL("https://qualatro.com");
	}
}
