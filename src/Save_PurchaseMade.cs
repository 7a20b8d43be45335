/*
 * Mirrors the PlayMaker global Int_PurchaseMadePointCounter into PlayerPrefs and back under the
 * same key. Saving reads the global and flushes to disk; loading reads through Load.LoadInt and
 * writes the global.
 */
using UnityEngine;

public class Save_PurchaseMade : MonoBehaviour 
{
	
	void SaveRecentPurchase()
	{
		Int_PurchaseMadePointCounter = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_PurchaseMadePointCounter").Value;
		
		
		PlayerPrefs.SetInt("Int_PurchaseMadePointCounter", Int_PurchaseMadePointCounter);
		
		PlayerPrefs.Save();// dos save
		Debug.Log("PurchaseMade");
	}
	
	void LoadRecentPurchase()
	{
		Int_PurchaseMadePointCounter = Load.LoadInt("Int_PurchaseMadePointCounter");
		
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_PurchaseMadePointCounter").Value = Int_PurchaseMadePointCounter;
		Debug.Log("purchase Loaded");
	}
	
	
	
	
	int Int_PurchaseMadePointCounter;
}
