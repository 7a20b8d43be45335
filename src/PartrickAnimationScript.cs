using UnityEngine;

/// <summary>
/// Switches a rifle run or aiming idle from the PlayMaker global Int_PatrickMove.
/// </summary>
public class PartrickAnimationScript : MonoBehaviour {
    int Int_PatrickMove;

    // Use this for initialization
    void Start() {
    }

    // Update is called once per frame
    void Update() {
        Int_PatrickMove = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_PatrickMove").Value;
        // Values other than 0 and 1 leave the current animation unchanged.
        if (Int_PatrickMove == 1) {
            animation.CrossFade("rifle_run_1");
        } else if (Int_PatrickMove == 0) {
            animation.CrossFade("RifleAimingIdle");
        }
    }
}
