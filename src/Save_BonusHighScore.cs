/*
 * Moves two bonus high-score integers between PlayMaker globals and PlayerPrefs under matching key
 * names: SaveBonusHighScore copies the globals into PlayerPrefs and flushes them with
 * PlayerPrefs.Save, while LoadBonusHighScore takes values from Load.LoadInt and writes them into
 * the globals.
 */
using UnityEngine;

public class Save_BonusHighScore : MonoBehaviour {
    int Int_TotalZombieKillsBonusHighScore;
    int Int_TotalPointsBonusHighScore;

    void SaveBonusHighScore()
    {
        Int_TotalZombieKillsBonusHighScore = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TotalZombieKillsBonusHighScore").Value;
        Int_TotalPointsBonusHighScore = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TotalPointsBonusHighScore").Value;

        PlayerPrefs.SetInt("Int_TotalZombieKillsBonusHighScore", Int_TotalZombieKillsBonusHighScore);
        PlayerPrefs.SetInt("Int_TotalPointsBonusHighScore", Int_TotalPointsBonusHighScore);
        PlayerPrefs.Save();
        // Only the kill count is logged; the points value is stored without a log line.
        Debug.Log("HighScore Zombie Kills " + Int_TotalZombieKillsBonusHighScore);
    }

    void LoadBonusHighScore()
    {
        Int_TotalZombieKillsBonusHighScore = Load.LoadInt("Int_TotalZombieKillsBonusHighScore");
        Int_TotalPointsBonusHighScore = Load.LoadInt("Int_TotalPointsBonusHighScore");

        PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TotalZombieKillsBonusHighScore").Value = Int_TotalZombieKillsBonusHighScore;
        PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TotalPointsBonusHighScore").Value = Int_TotalPointsBonusHighScore;

        Debug.Log("HighScore Zombie Kills " + Int_TotalZombieKillsBonusHighScore);
    }

}
