/*
 * Copies the PlayMaker global Int_TotalDeaths into PlayerPrefs and back through a staging field;
 * the same string is both the global name and the preference key.
 */
using UnityEngine;

public class Save_DeathCounter : MonoBehaviour 
{
	
	void SaveDeathCounter()
	{
		Int_TotalDeaths = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TotalDeaths").Value;
		
		
		PlayerPrefs.SetInt("Int_TotalDeaths", Int_TotalDeaths);
		
		PlayerPrefs.Save();// dos save
		Debug.Log("death saved "+Int_TotalDeaths);
	}
	
	void LoadDeathCounter()
	{
		Int_TotalDeaths = Load.LoadInt("Int_TotalDeaths");
		
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TotalDeaths").Value = Int_TotalDeaths;
		Debug.Log("death loaded "+Int_TotalDeaths);
	}
	
	
	
	int Int_TotalDeaths;
	
	
	
}
