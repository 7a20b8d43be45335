using UnityEngine;

/// <summary>
/// Silences all audio while the game is paused.
/// </summary>
public class MuteAudio : MonoBehaviour {
    public GameObject emptyPauseScript;
	PauseScript pauseScript;

	// Use this for initialization
	void Start () {
		pauseScript = emptyPauseScript.GetComponent<PauseScript>();
	}
	
	// Update is called once per frame
	void Update () {
        // Read every frame, so the PauseScript object must exist before Start runs.
        if (pauseScript.paused)
        {
            AudioListener.volume = 0;
        }
        else if (!pauseScript.paused)
        {
            AudioListener.volume = 1.0f;
        }
    }
}
