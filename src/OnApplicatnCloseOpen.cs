using UnityEngine;

/// <summary>
/// Mirrors application focus into the PlayMaker global Int_focus for state machines to react to.
/// </summary>
public class OnApplicatnCloseOpen : MonoBehaviour {
    public bool focus;
    public static int Int_focus;

    public float timer = 0;
    void Start() {

    }
    void OnApplicationFocus(bool focusStatus) {
        // if focusStatus is true, app has just been opened. Otherwise, it was just closed.
        if (focusStatus) {
            // 0 means the app has focus, 1 means it lost focus.
            Int_focus = 0;
            PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_focus").Value = Int_focus;
        }
        else {
            Int_focus = 1;
            PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_focus").Value = Int_focus;
        }
    }
}
