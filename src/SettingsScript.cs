/*
 * Persists two PlayMaker globals, the current setting and a pop-up counter, under keys equal to
 * their names, and switches Unity quality between two presets. Each save method writes one key and
 * flushes on its own. LoadSettings restores both values but does not call either preset itself.
 */
using UnityEngine;

public class SettingsScript : MonoBehaviour 
{
	
	void SaveSettings()
	{
		Int_CurrentSetting = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_CurrentSetting").Value;
		
		
		PlayerPrefs.SetInt("Int_CurrentSetting", Int_CurrentSetting);
		
		PlayerPrefs.Save();// dos save
		
		Debug.Log("settings Saved");
		
		
		
		
	}
	
	
	void SaveAutoPupCounter()
	{
		Int_AutoSettingsPopUpCounter = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_AutoSettingsPopUpCounter").Value;
		
		
		PlayerPrefs.SetInt("Int_AutoSettingsPopUpCounter", Int_AutoSettingsPopUpCounter);
		
		PlayerPrefs.Save();// dos save
		
		
		Debug.Log("AutoPopUpCounter"+Int_AutoSettingsPopUpCounter+" Saved");
	}
	
	void LoadSettings()
	{
		Int_CurrentSetting = Load.LoadInt("Int_CurrentSetting");
		
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_CurrentSetting").Value = Int_CurrentSetting;
		
		Int_AutoSettingsPopUpCounter = Load.LoadInt("Int_AutoSettingsPopUpCounter");
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_AutoSettingsPopUpCounter").Value = Int_AutoSettingsPopUpCounter;
	}
	
	
	
	/// <summary>
	/// Full-resolution textures (limit 0) with 2x multisample anti-aliasing.
	/// </summary>
	void HighQuality()
	{
		QualitySettings.masterTextureLimit = 0;
		QualitySettings.antiAliasing = 2;
	}
	
	/// <summary>
	/// A texture limit of 1 halves texture resolution, and anti-aliasing is turned off.
	/// </summary>
	void LowQuality()
	{
		QualitySettings.masterTextureLimit = 1;
		QualitySettings.antiAliasing = 0;
	}
	
	int Int_CurrentSetting;
	int Int_AutoSettingsPopUpCounter;
}
