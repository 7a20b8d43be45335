/*
 * Opens a fixed Facebook page through Application.OpenURL when LaunchPage runs.
 */
using UnityEngine;

public class OpenFaceBook : MonoBehaviour {

    void LaunchPage() {
        Application.OpenURL("https://facebook.com/QualaTro");
    }
}
