using UnityEngine;

/// <summary>
/// Polls the PlayMaker global every frame and crossfades the legacy Animation between run and idle
/// clips.
/// </summary>
public class SurvivoursAnimationScript : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
	   
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Any value other than 0 or 1 leaves whichever clip is currently playing.
		Int_SurvivoursMove = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_SurvivoursMove").Value;
		
		if(Int_SurvivoursMove == 1)
		{
			// Calling CrossFade every frame with the same clip keeps it playing rather than
			// restarting it.
			animation.CrossFade("RunningIdle");
		}
		else if(Int_SurvivoursMove == 0)
		{
			animation.CrossFade("StandingIdle");
		}
		
	}
	
	int Int_SurvivoursMove;
}
