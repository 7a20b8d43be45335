/*
 * Starts paused; releasing the 0 key toggles paused, and OnGUI sets Time.timeScale to 0 or 1 from
 * it, drawing a resume button that unpauses while paused.
 */
using UnityEngine;

public class PauseScript : MonoBehaviour {
    public bool paused = true;
    int buttonWidth = 100;
    int buttonHeight = 60;
    public Texture2D resume;
	
	void Awake()
	{ }
	// Use this for initialization
	void Start () {
        paused = true;
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyUp(KeyCode.Alpha0))
        {
            paused = !paused;
        }
    }
    void OnGUI()
    {
        if (!paused)
            Time.timeScale = 1.0f;
        else if(paused){
			// Update and OnGUI keep running at time scale 0, so the toggle still works.
			Time.timeScale = 0.0f;
            GUI.Box(new Rect(Screen.width / 2, Screen.height / 2, 300, 300), string.Empty);
            if (GUI.Button(new Rect(Screen.width / 2 + 50, Screen.height / 2 + 50, buttonWidth, buttonHeight), resume))
            {
                paused = false;
            }
        }
    }
}
