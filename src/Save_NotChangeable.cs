/*
 * Persists a second group of PlayMaker global integers: ad and purchase status flags, time scale,
 * dialog and item-found flags, door and level state, and zombie spawn counters. SaveGame copies
 * all twenty-three globals into private fields, writes each to PlayerPrefs under its own name, and
 * flushes once. LoadGame reads the stored keys into the same fields. It then overwrites every one
 * of those fields with fixed values before pushing them into the globals, so the globals end up
 * holding those fixed values whatever was saved.
 */
using UnityEngine;

public class Save_NotChangeable : MonoBehaviour 
{
	
	/// <summary>
	/// Follows the same three-step pattern as the other save scripts: every global is read before
	/// any SetInt runs, and the single PlayerPrefs.Save writes the batch. The SetInt block lists
	/// keys in a different order from the reads. The order has no effect, because each call targets
	/// its own key.
	/// </summary>
	void SaveGame()
	{
		// These strings must match the global names exactly and are reused as the PlayerPrefs
		// keys. One of them, InAppTapjoyOpen, has no Int_ prefix, and it must be spelled that way
		// on both sides.
		Int_InAppPurchaseStatus = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_InAppPurchaseStatus").Value; 	
		InAppTapjoyOpen = PlayMakerGlobals.Instance.Variables.GetFsmInt("InAppTapjoyOpen").Value; 
		Int_TapJoyAdReady = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TapJoyAdReady").Value;
		Int_TapJoyPointReadyVariable  = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TapJoyPointReadyVariable").Value;
		Int_TapJoyPointAwardVariable  = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TapJoyPointAwardVariable").Value;
		Int_VungleVideoStatus = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_VungleVideoStatus").Value;
		
		
		
		Int_ChemicalXObtained = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_ChemicalXObtained").Value;
		Int_TimeScale = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TimeScale").Value;
		Int_DialogHappened = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_DialogHappened").Value;
		Int_NoPower = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_NoPower").Value;
		Int_InfinityZombieStatus = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_InfinityZombieStatus").Value;
		Int_InfinitySpecialZombieStatus = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_InfinitySpecialZombieStatus").Value;
		Int_TriggerChecker = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TriggerChecker").Value;
		Int_SparkPlugFound = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_SparkPlugFound").Value;
		Int_RedCardFound = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_RedCardFound").Value;
		Int_BlueCardFound = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_BlueCardFound").Value;
		Int_PasswordFound = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_PasswordFound").Value;
		Int_DoorUnlocked = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_DoorUnlocked").Value;
		Int_LevelComplete = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_LevelComplete").Value;
		Int_ActivateDeactivateRandomSpauners = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_ActivateDeactivateRandomSpauners").Value;
		Int_ZombieAmountToSpaun = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_ZombieAmountToSpaun").Value;
		Int_ZombieSpaunedKilledCounter = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_ZombieSpaunedKilledCounter").Value;
		Int_SpecialZombieSpaunedKilledCounter = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_SpecialZombieSpaunedKilledCounter").Value;

		
		// SetInt only updates the in-memory preferences; nothing reaches disk until the Save call
		// below.
		PlayerPrefs.SetInt("Int_VungleVideoStatus", Int_VungleVideoStatus);
		PlayerPrefs.SetInt("Int_InAppPurchaseStatus", Int_InAppPurchaseStatus);
		
		PlayerPrefs.SetInt("InAppTapjoyOpen", InAppTapjoyOpen);
		PlayerPrefs.SetInt("Int_TapJoyAdReady", Int_TapJoyAdReady);
		PlayerPrefs.SetInt("Int_TapJoyPointReadyVariable", Int_TapJoyPointReadyVariable);
		PlayerPrefs.SetInt("Int_TapJoyPointAwardVariable", Int_TapJoyPointAwardVariable);
		
		PlayerPrefs.SetInt("Int_ChemicalXObtained", Int_ChemicalXObtained);
		
		PlayerPrefs.SetInt("Int_TimeScale", Int_TimeScale);
		PlayerPrefs.SetInt("Int_DialogHappened", Int_DialogHappened);
		
		PlayerPrefs.SetInt("Int_NoPower", Int_NoPower);
		PlayerPrefs.SetInt("Int_InfinityZombieStatus", Int_InfinityZombieStatus);
		PlayerPrefs.SetInt("Int_InfinitySpecialZombieStatus", Int_InfinitySpecialZombieStatus);
		PlayerPrefs.SetInt("Int_TriggerChecker", Int_TriggerChecker);
		
		PlayerPrefs.SetInt("Int_SparkPlugFound", Int_SparkPlugFound);
		PlayerPrefs.SetInt("Int_RedCardFound", Int_RedCardFound);
		PlayerPrefs.SetInt("Int_BlueCardFound", Int_BlueCardFound);
		
		PlayerPrefs.SetInt("Int_PasswordFound", Int_PasswordFound);
		
		
		PlayerPrefs.SetInt("Int_DoorUnlocked", Int_DoorUnlocked);
		
		PlayerPrefs.SetInt("Int_LevelComplete", Int_LevelComplete);
		PlayerPrefs.SetInt("Int_ActivateDeactivateRandomSpauners", Int_ActivateDeactivateRandomSpauners);
		PlayerPrefs.SetInt("Int_ZombieAmountToSpaun", Int_ZombieAmountToSpaun);
		PlayerPrefs.SetInt("Int_ZombieSpaunedKilledCounter", Int_ZombieSpaunedKilledCounter);
		PlayerPrefs.SetInt("Int_SpecialZombieSpaunedKilledCounter", Int_SpecialZombieSpaunedKilledCounter);
		
		// One flush after all twenty-three SetInt calls writes them together.
		PlayerPrefs.Save();// dos save
		
		// Logs only the spawn amount, not the rest of the saved state.
		Debug.Log(Int_ZombieAmountToSpaun);
		
	}
	
	/// <summary>
	/// Works in three stages: read each stored key into its field, replace every field with a
	/// constant, then push the fields into the globals. The second stage covers all twenty-three
	/// fields, so the values read in the first stage never reach the globals. To change what
	/// LoadGame restores, edit the constants, not the keys.
	/// </summary>
	void LoadGame()
	{
		Int_VungleVideoStatus = Load.LoadInt("Int_VungleVideoStatus");
		Int_InAppPurchaseStatus = Load.LoadInt("Int_InAppPurchaseStatus");
		
		InAppTapjoyOpen = Load.LoadInt("InAppTapjoyOpen");
		Int_TapJoyAdReady = Load.LoadInt("Int_TapJoyAdReady");
		Int_TapJoyPointReadyVariable = Load.LoadInt("Int_TapJoyPointReadyVariable");
		Int_TapJoyPointAwardVariable = Load.LoadInt("Int_TapJoyPointAwardVariable");
		
		Int_ChemicalXObtained = Load.LoadInt("Int_ChemicalXObtained");
		
		Int_TimeScale = Load.LoadInt("Int_TimeScale");
		Int_DialogHappened = Load.LoadInt("Int_DialogHappened");
		Int_NoPower = Load.LoadInt("Int_NoPower");
		Int_InfinityZombieStatus = Load.LoadInt("Int_InfinityZombieStatus");
		Int_InfinitySpecialZombieStatus = Load.LoadInt("Int_InfinitySpecialZombieStatus");
		Int_TriggerChecker = Load.LoadInt("Int_TriggerChecker");
		
		Int_SparkPlugFound = Load.LoadInt("Int_SparkPlugFound");
		Int_RedCardFound = Load.LoadInt("Int_RedCardFound");
		Int_BlueCardFound = Load.LoadInt("Int_BlueCardFound");
		
		Int_PasswordFound = Load.LoadInt("Int_PasswordFound");
		
		Int_DoorUnlocked = Load.LoadInt("Int_DoorUnlocked");
		
		Int_LevelComplete = Load.LoadInt("Int_LevelComplete");
		Int_ActivateDeactivateRandomSpauners = Load.LoadInt("Int_ActivateDeactivateRandomSpauners");
		Int_ZombieAmountToSpaun = Load.LoadInt("Int_ZombieAmountToSpaun");
		Int_ZombieSpaunedKilledCounter = Load.LoadInt("Int_ZombieSpaunedKilledCounter");
		Int_SpecialZombieSpaunedKilledCounter = Load.LoadInt("");
		
		
		// Most fields are reset to zero here. The two killed counters take 9 and 4, and further
		// down Int_TimeScale and Int_ZombieAmountToSpaun take 1. Any change to a loaded default
		// has to be made in this block.
		Int_VungleVideoStatus = 0;
		Int_InAppPurchaseStatus = 0;
		
		InAppTapjoyOpen = 0;
		Int_TapJoyAdReady = 0;
		Int_TapJoyPointAwardVariable = 0;
		Int_TapJoyPointReadyVariable = 0;
		
		Int_ChemicalXObtained = 0;
		Int_DialogHappened = 0;
		Int_NoPower = 0;
		Int_InfinityZombieStatus = 0;
		Int_InfinitySpecialZombieStatus = 0;
		Int_TriggerChecker = 0;
		Int_SparkPlugFound = 0;
		Int_RedCardFound = 0;
		Int_BlueCardFound = 0;
		Int_PasswordFound = 0;
		Int_DoorUnlocked = 0;
		Int_LevelComplete = 0;
		Int_ActivateDeactivateRandomSpauners = 0;
		Int_ZombieSpaunedKilledCounter = 9;
		Int_SpecialZombieSpaunedKilledCounter = 4;
		
		// These two are set after the zero block and are the only fields given 1. The
		// Int_TimeScale global therefore loads as 1 whatever value was stored under its key.
		Int_TimeScale = 1;
		Int_ZombieAmountToSpaun = 1;
		
		// Pushes the constants into the globals. The order here differs from the reads, but each
		// line targets its own name, so the order has no effect on the result.
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_VungleVideoStatus").Value = Int_VungleVideoStatus;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_InAppPurchaseStatus").Value = Int_InAppPurchaseStatus;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("InAppTapjoyOpen").Value = InAppTapjoyOpen;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TapJoyAdReady").Value = Int_TapJoyAdReady;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TapJoyPointAwardVariable").Value = Int_TapJoyPointAwardVariable;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TapJoyPointReadyVariable").Value = Int_TapJoyPointReadyVariable;
		
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_ChemicalXObtained").Value = Int_ChemicalXObtained;
		
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TimeScale").Value = Int_TimeScale;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_DialogHappened").Value = Int_DialogHappened;
		
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_NoPower").Value = Int_NoPower;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_InfinityZombieStatus").Value = Int_InfinityZombieStatus;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_InfinitySpecialZombieStatus").Value = Int_InfinitySpecialZombieStatus;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TriggerChecker").Value = Int_TriggerChecker;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_SparkPlugFound").Value = Int_SparkPlugFound;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_RedCardFound").Value = Int_RedCardFound;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_BlueCardFound").Value = Int_BlueCardFound;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_PasswordFound").Value = Int_PasswordFound;
		
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_DoorUnlocked").Value = Int_DoorUnlocked;
		
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_LevelComplete").Value = Int_LevelComplete;
		
		
		
		
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_ActivateDeactivateRandomSpauners").Value = Int_ActivateDeactivateRandomSpauners;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_ZombieAmountToSpaun").Value = Int_ZombieAmountToSpaun;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_ZombieSpaunedKilledCounter").Value = Int_ZombieSpaunedKilledCounter;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_SpecialZombieSpaunedKilledCounter").Value = Int_SpecialZombieSpaunedKilledCounter;
		// The logged spawn amount is the constant set above, so it reads 1 on every load.
		Debug.Log("zombie amount to spaun"+Int_ZombieAmountToSpaun);
		
	}
	
	/// <summary>
	/// Staging fields shared by the two methods. Each one is assigned within a method before it is
	/// read, so no value carries over between calls.
	/// </summary>
	int Int_ChemicalXObtained;
	int Int_TriggerChecker;
	int Int_SparkPlugFound;
	int Int_RedCardFound;
	int Int_BlueCardFound;
	int Int_PasswordFound;
	int Int_DoorUnlocked;
	int Int_NoPower;
	int Int_LevelComplete;
	int Int_ActivateDeactivateRandomSpauners;
	int Int_DialogHappened;
	int Int_TimeScale;
	
	int Int_TapJoyPointReadyVariable;
	int Int_TapJoyPointAwardVariable;
	int Int_TapJoyAdReady;
	int InAppTapjoyOpen;
	int Int_InAppPurchaseStatus;
	int Int_VungleVideoStatus;
	
	int Int_ZombieAmountToSpaun;
	int Int_ZombieSpaunedKilledCounter;
	int Int_SpecialZombieSpaunedKilledCounter;
	
	int Int_InfinityZombieStatus;
	int Int_InfinitySpecialZombieStatus;
	
}
