using UnityEngine;

/// <summary>
/// Pauses this AudioSource when game time stops and resumes it otherwise.
/// </summary>
public class StopListening : MonoBehaviour {


    // Use this for initialization
    void Start()
    {
	
    }
	
	// Update is called once per frame
    void Update()
    {
        if (Time.timeScale == 0.0f)
        {
            audio.Pause();
        }
        else if (!audio.isPlaying)
        {
            // Also starts the clip again after it finishes, so it effectively loops.
            audio.Play();
        }
	}
}
