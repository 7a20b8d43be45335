/*
 * Saves and restores campaign progress as twenty PlayMaker global integers covering points, kills,
 * health items, completion, and per-weapon purchase, equip and ammunition counts. SaveGameProgress
 * copies each global into a matching private field, writes each field to PlayerPrefs, then flushes
 * once. LoadGameProgress runs the reverse path: it reads each key through Load.LoadInt into the
 * field, then pushes every field back into its global. The fields are only a staging area between
 * the two stores, and each key string is used unchanged as both the global name and the preference
 * key.
 */
using UnityEngine;

public class Save_GeneralCampaign : MonoBehaviour
{
	
	/// <summary>
	/// Runs in three phases: read all globals into fields, call SetInt for each field, then call
	/// PlayerPrefs.Save once. SetInt only changes the in-memory preferences, so the single Save at
	/// the end writes the whole batch to disk. A global read here without a matching SetInt keeps
	/// its previously stored value.
	/// </summary>
	void SaveGameProgress()
	{
		// Each string must match a PlayMaker global name exactly, including its current spelling.
		// The same string is reused as the PlayerPrefs key below and in LoadGameProgress, so
		// renaming it in only one place breaks the round trip.
		Int_HealthProducerPurcahsed = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_HealthProducerPurcahsed").Value; 
		Int_LevelChecker = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_LevelChecker").Value; 
		
		
		Int_TotalPoints = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TotalPoints").Value; 
		Int_TotalZombiesKilled = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TotalZombiesKilled").Value; 
		Int_PointCounter = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_PointCounter").Value; 
		Int_HealthCounter = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_HealthCounter").Value; 
		Int_HealthMedCounter = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_HealthMedCounter").Value; 
		Int_GameCompletedOnce = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_GameCompletedOnce").Value; 
		Int_KnifeEquiped = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_KnifeEquiped").Value; 
		
		Int_ShotgunEquiped = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_ShotgunEquiped").Value; 
		Int_RifleEquiped = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_RifleEquiped").Value; 
		Int_PistolEquiped = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_PistolEquiped").Value; 
		Int_ShotgunPurcahsed = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_ShotgunPurcahsed").Value; 
		Int_ShotgunBulletMagCount = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_ShotgunBulletMagCount").Value; 
		Int_ShotgunBulletLoadedCount = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_ShotgunBulletLoadedCount").Value; 
		Int_RiflePurcahsed = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_RiflePurcahsed").Value; 
		Int_RifleBulletMagCount = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_RifleBulletMagCount").Value; 
		Int_RifleBulletLoadedCount = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_RifleBulletLoadedCount").Value; 
		Int_PistolBulletMagCount = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_PistolBulletMagCount").Value; 
		Int_PistolBulletLoadedCount = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_PistolBulletLoadedCount").Value; 
		
		
		
		
		
		// SetInt replaces any earlier value under the key, so each save overwrites the last one
		// rather than adding to it. For example, a TotalPoints global of 350 saved over a stored
		// 200 leaves 350.
		PlayerPrefs.SetInt("Int_HealthProducerPurcahsed", Int_HealthProducerPurcahsed);
		
		
		
		PlayerPrefs.SetInt("Int_LevelChecker", Int_LevelChecker);
		
		
		
		PlayerPrefs.SetInt("Int_TotalPoints", Int_TotalPoints);
		PlayerPrefs.SetInt("Int_TotalZombiesKilled", Int_TotalZombiesKilled);
		
		PlayerPrefs.SetInt("Int_PointCounter", Int_PointCounter);
		PlayerPrefs.SetInt("Int_HealthCounter", Int_HealthCounter);
		PlayerPrefs.SetInt("Int_HealthMedCounter", Int_HealthMedCounter);
		PlayerPrefs.SetInt("Int_GameCompletedOnce", Int_GameCompletedOnce);
		PlayerPrefs.SetInt("Int_KnifeEquiped", Int_KnifeEquiped);
		
		PlayerPrefs.SetInt("Int_ShotgunEquiped", Int_ShotgunEquiped);
		PlayerPrefs.SetInt("Int_RifleEquiped", Int_RifleEquiped);
		PlayerPrefs.SetInt("Int_PistolEquiped", Int_PistolEquiped);
		PlayerPrefs.SetInt("Int_ShotgunPurcahsed", Int_ShotgunPurcahsed);
		PlayerPrefs.SetInt("Int_ShotgunBulletMagCount", Int_ShotgunBulletMagCount);
		PlayerPrefs.SetInt("Int_ShotgunBulletLoadedCount", Int_ShotgunBulletLoadedCount);
		
		PlayerPrefs.SetInt("Int_RiflePurcahsed", Int_RiflePurcahsed);
		PlayerPrefs.SetInt("Int_RifleBulletMagCount", Int_RifleBulletMagCount);
		PlayerPrefs.SetInt("Int_RifleBulletLoadedCount", Int_RifleBulletLoadedCount);
		
		PlayerPrefs.SetInt("Int_PistolBulletMagCount", Int_PistolBulletMagCount);
		PlayerPrefs.SetInt("Int_PistolBulletLoadedCount", Int_PistolBulletLoadedCount);
		
		
		// Flushing once after all twenty SetInt calls writes them together.
		PlayerPrefs.Save();// dos save
		
		Debug.Log("Progress Save");
		
		
		
	}
	
	/// <summary>
	/// All twenty keys are read into the fields before any global is touched, so the globals are
	/// updated only after every LoadInt call has returned. What a key that was never saved yields
	/// depends on Load.LoadInt.
	/// </summary>
	void LoadGameProgress()
	{
		Int_HealthProducerPurcahsed = Load.LoadInt("Int_HealthProducerPurcahsed");
		Int_LevelChecker = Load.LoadInt("Int_LevelChecker");
		
		
		
		
		Int_TotalPoints = Load.LoadInt("Int_TotalPoints");
		Int_TotalZombiesKilled = Load.LoadInt("Int_TotalZombiesKilled");
		
		Int_PointCounter = Load.LoadInt("Int_PointCounter");
		Int_HealthCounter = Load.LoadInt("Int_HealthCounter");
		Int_HealthMedCounter = Load.LoadInt("Int_HealthMedCounter");
		Int_GameCompletedOnce = Load.LoadInt("Int_GameCompletedOnce");
		Int_KnifeEquiped = Load.LoadInt("Int_KnifeEquiped");
		
		Int_ShotgunEquiped = Load.LoadInt("Int_ShotgunEquiped");
		Int_RifleEquiped = Load.LoadInt("Int_RifleEquiped");
		Int_PistolEquiped = Load.LoadInt("Int_PistolEquiped");
		Int_ShotgunPurcahsed = Load.LoadInt("Int_ShotgunPurcahsed");
		Int_ShotgunBulletMagCount = Load.LoadInt("Int_ShotgunBulletMagCount");
		Int_ShotgunBulletLoadedCount = Load.LoadInt("Int_ShotgunBulletLoadedCount");
		
		Int_RiflePurcahsed = Load.LoadInt("Int_RiflePurcahsed");
		Int_RifleBulletMagCount = Load.LoadInt("Int_RifleBulletMagCount");
		Int_RifleBulletLoadedCount = Load.LoadInt("Int_RifleBulletLoadedCount");
		
		Int_PistolBulletMagCount = Load.LoadInt("Int_PistolBulletMagCount");
		Int_PistolBulletLoadedCount = Load.LoadInt("Int_PistolBulletLoadedCount");
		
		// Pushing the staged values into the globals is what makes the loaded progress visible to
		// the PlayMaker state machines. Until this block runs, the globals still hold their
		// previous values.
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_HealthProducerPurcahsed").Value = Int_HealthProducerPurcahsed;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_LevelChecker").Value = Int_LevelChecker;
		
		
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TotalPoints").Value = Int_TotalPoints;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TotalZombiesKilled").Value = Int_TotalZombiesKilled;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_PointCounter").Value = Int_PointCounter;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_HealthCounter").Value = Int_HealthCounter;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_HealthMedCounter").Value = Int_HealthMedCounter;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_GameCompletedOnce").Value = Int_GameCompletedOnce;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_KnifeEquiped").Value = Int_KnifeEquiped;
		
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_ShotgunEquiped").Value = Int_ShotgunEquiped;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_RifleEquiped").Value = Int_RifleEquiped;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_PistolEquiped").Value = Int_PistolEquiped;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_ShotgunPurcahsed").Value = Int_ShotgunPurcahsed;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_ShotgunBulletMagCount").Value = Int_ShotgunBulletMagCount;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_ShotgunBulletLoadedCount").Value = Int_ShotgunBulletLoadedCount;
		
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_RiflePurcahsed").Value = Int_RiflePurcahsed;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_RifleBulletMagCount").Value = Int_RifleBulletMagCount;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_RifleBulletLoadedCount").Value = Int_RifleBulletLoadedCount;
		
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_PistolBulletMagCount").Value = Int_PistolBulletMagCount;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_PistolBulletLoadedCount").Value = Int_PistolBulletLoadedCount;
		
		
		Debug.Log("Progress Loaded");
		
		
	}
	
	/// <summary>
	/// Staging copies only. Each field is overwritten, from a global on save or from PlayerPrefs on
	/// load, before it is read, so a value left over from an earlier call is never written out.
	/// </summary>
	int Int_TotalPoints;
	int Int_TotalZombiesKilled;
	int Int_HealthProducerPurcahsed;
	int Int_PointCounter;
	int Int_HealthCounter;
	int Int_HealthMedCounter;
	int Int_GameCompletedOnce;
	
	int Int_KnifeEquiped;
	
	int Int_ShotgunEquiped;
	int Int_RifleEquiped;
	int Int_PistolEquiped;
	int Int_ShotgunPurcahsed;
	int Int_ShotgunBulletMagCount;
	int Int_ShotgunBulletLoadedCount;
	int Int_RiflePurcahsed;
	int Int_RifleBulletMagCount;
	int Int_RifleBulletLoadedCount;
	int Int_PistolBulletMagCount;
	int Int_PistolBulletLoadedCount;
	int Int_LevelChecker;
}
