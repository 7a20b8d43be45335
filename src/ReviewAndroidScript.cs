/*
 * Opens a fixed Google Play store listing through Application.OpenURL when LaunchPage runs.
 */
using UnityEngine;

public class ReviewAndroidScript : MonoBehaviour {

    void Start()
    {

    }

    void Update()
    {

    }

    void LaunchPage()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.Qualatro.MindDead");
    }
}
