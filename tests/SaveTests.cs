/*
 * Checks that each save method writes its globals to PlayerPrefs and that the matching load method
 * reads them back after the prefs file is reopened. The constructor puts all six save and settings
 * scripts on one object, and a single SendMessage reaches whichever of them has the named method.
 * Most tests set globals, save, restart, clear the globals and load, so any value that passes can
 * only have come from the file.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// Each method is sent by name to the save object, as the game's state machines send it; a restart
/// reads the prefs back from their file.
/// </summary>
public class SaveTests : SceneTest {
	readonly GameObject save = new GameObject("save");

	public SaveTests() {
		save.AddComponent<Save_GeneralCampaign>();
		save.AddComponent<Save_NotChangeable>();
		save.AddComponent<Save_BonusHighScore>();
		save.AddComponent<Save_DeathCounter>();
		save.AddComponent<Save_PurchaseMade>();
		save.AddComponent<SettingsScript>();
	}

	/// <summary>
	/// The globals a script keeps, named as its int fields are.
	/// </summary>
	static string[] GlobalsOf(Type script) {
		// Names come from the script's own private instance fields, in reflection order, so a test
		// covers whatever globals the script declares without listing them.
		return script.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Select(field => field.Name).ToArray();
	}

	void Restart() {
		// Reopens this test's own prefs file, as a restarted game would read it.
		PlayerPrefs.Open(prefsFile);
	}

	[Fact]
	public void DeathCounterComesBackAfterARestart() {
		Global("Int_TotalDeaths").Value = 7;

		save.SendMessage("SaveDeathCounter");
		Restart();
		// Zeroing the global after the restart makes the load, and not the earlier value, the
		// source of the 7.
		Global("Int_TotalDeaths").Value = 0;
		save.SendMessage("LoadDeathCounter");

		Assert.Equal(7, Global("Int_TotalDeaths").Value);
		Assert.Contains("death loaded 7", log.ToString());
	}

	[Theory]
	[InlineData(typeof(Save_GeneralCampaign), "SaveGameProgress", "LoadGameProgress", "Progress Loaded")]
	[InlineData(typeof(Save_BonusHighScore), "SaveBonusHighScore", "LoadBonusHighScore", "HighScore Zombie Kills")]
	[InlineData(typeof(Save_PurchaseMade), "SaveRecentPurchase", "LoadRecentPurchase", "purchase Loaded")]
	public void EveryGlobalComesBackAfterARestart(Type script, string saveMethod, string loadMethod, string loadLog) {
		string[] globals = GlobalsOf(script);
		for (int i = 0; i < globals.Length; i++) {
			// Each global gets a different value from 1 to n, so two keys swapped between save and
			// load would fail the in-order comparison below.
			Global(globals[i]).Value = i + 1;
		}

		save.SendMessage(saveMethod);
		Restart();
		foreach (string name in globals) {
			Global(name).Value = 0;
		}
		save.SendMessage(loadMethod);

		Assert.Equal(Enumerable.Range(1, globals.Length), globals.Select(name => Global(name).Value));
		Assert.Contains(loadLog, log.ToString());
	}

	[Fact]
	public void LevelStateIsSavedButLoadsAsAFreshStart() {
		string[] globals = GlobalsOf(typeof(Save_NotChangeable));
		foreach (string name in globals) {
			Global(name).Value = 5;
		}

		save.SendMessage("SaveGame");
		Restart();
		save.SendMessage("LoadGame");

		// The script keeps 23 globals, and all are written as 5, yet the load sets fixed starting
		// values instead: 1 for Int_TimeScale and Int_ZombieAmountToSpaun, 9 and 4 for the two
		// killed counters, and 0 for the rest.
		Assert.Equal(23, globals.Length);
		Assert.All(globals, name => Assert.Equal(5, PlayerPrefs.GetInt(name)));
		Assert.All(globals, name => Assert.Equal(
			name == "Int_TimeScale" || name == "Int_ZombieAmountToSpaun" ? 1
			: name == "Int_ZombieSpaunedKilledCounter" ? 9
			: name == "Int_SpecialZombieSpaunedKilledCounter" ? 4 : 0,
			Global(name).Value));
		Assert.Contains("zombie amount to spaun1", log.ToString());
	}

	[Fact]
	public void PopUpCounterIsSavedAloneAndSettingsLoadBoth() {
		Global("Int_CurrentSetting").Value = 2;
		Global("Int_AutoSettingsPopUpCounter").Value = 3;

		save.SendMessage("SaveAutoPupCounter");
		Restart();
		save.SendMessage("LoadSettings");
		// Only the pop-up counter was written, so Int_CurrentSetting, never saved, loads as 0.
		Assert.Equal(0, Global("Int_CurrentSetting").Value);
		Assert.Equal(3, Global("Int_AutoSettingsPopUpCounter").Value);

		Global("Int_CurrentSetting").Value = 2;
		save.SendMessage("SaveSettings");
		Restart();
		Global("Int_CurrentSetting").Value = 0;
		Global("Int_AutoSettingsPopUpCounter").Value = 0;
		save.SendMessage("LoadSettings");
		Assert.Equal(2, Global("Int_CurrentSetting").Value);
		Assert.Equal(3, Global("Int_AutoSettingsPopUpCounter").Value);
	}

	[Fact]
	public void LoadingWithNothingSavedGivesZero() {
		Global("Int_TotalDeaths").Value = 4;

		save.SendMessage("LoadDeathCounter");

		// A key never saved loads as 0 and overwrites the 4 instead of leaving the global alone.
		Assert.Equal(0, Global("Int_TotalDeaths").Value);
	}

	[Fact]
	public void QualityPresets() {
		save.SendMessage("HighQuality");
		// High quality means full-size textures and 2× antialiasing; low means one texture level
		// down and no antialiasing.
		Assert.Equal(0, QualitySettings.masterTextureLimit);
		Assert.Equal(2, QualitySettings.antiAliasing);

		save.SendMessage("LowQuality");
		Assert.Equal(1, QualitySettings.masterTextureLimit);
		Assert.Equal(0, QualitySettings.antiAliasing);
	}
}
