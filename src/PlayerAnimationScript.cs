/*
 * Holds private integer fields named after equipped weapons and animation states, and declares no
 * methods.
 */
using UnityEngine;

public class PlayerAnimationScript : MonoBehaviour {
    int Int_KnifeEquiped;
    int Int_ShotgunEquiped;
    int Int_RifleEquiped;
    int Int_PistolEquiped;
    int Animation_hitByZombieInt;
    int Animation_KnifeSwingInt;
    int Animation_PistolFireInt;
    int Animation_PlayerDead;
    int Animation_ReloadInt;
    int Animation_RifleFireInt;
    int Animation_ShotgunFireInt;
}
