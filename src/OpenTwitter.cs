/*
 * Opens a fixed Twitter page through Application.OpenURL when LaunchPage runs.
 */
using UnityEngine;

public class OpenTwitter : MonoBehaviour {
	

	void LaunchPage () {
		Application.OpenURL("https://twitter.com/qualatro");
	}
}
