using UnityEngine;
using Xunit;

public class SaveTests : SceneTest {

	[Fact]
	public void DeathCounterComesBackAfterARestart() {
		GameObject save = new GameObject("save");
		save.AddComponent<Save_DeathCounter>();
		Global("Int_TotalDeaths").Value = 7;

		save.SendMessage("SaveDeathCounter");
		PlayerPrefs.Open(prefsFile);
		Global("Int_TotalDeaths").Value = 0;
		save.SendMessage("LoadDeathCounter");

		Assert.Equal(7, Global("Int_TotalDeaths").Value);
		Assert.Contains("death loaded 7", log.ToString());
	}
}
