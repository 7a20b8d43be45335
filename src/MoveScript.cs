/*
 * Moves a player object from a virtual joystick and picks its legacy animation clip from PlayMaker
 * global integers. FixedUpdate translates cube from the joystick named "move" and records the
 * direction in moving; Update reads that field together with the weapon, action, hit and reload
 * flags, publishes a footstep flag back to PlayMaker, and cross-fades or plays at most one clip.
 * The two methods share state only through moving, so each frame acts on the direction set at the
 * latest physics step. Clip choice follows one priority in every direction: plain movement or
 * idle, then hit reaction, then knife slash or firing, then reload.
 */
using UnityEngine;

public class MoveScript : MonoBehaviour {
    /// <summary>
    /// Object that the joystick moves; the clip calls use the Animation component of this script's
    /// own object, so the two may differ.
    /// </summary>
    public GameObject cube;
    /// <summary>
    /// Scales joystick axes to units per second, so full deflection moves 12 units per second by
    /// default.
    /// </summary>
    public float moveSpeed = 12;
    /// <summary>
    /// Movement state read by Update: 1 when moving with positive Y axis, 2 with negative Y axis, 0
    /// when the Y axis is zero.
    /// </summary>
    int moving = 0;
    /// <summary>
    /// Mirror of the PlayMaker global of the same name; Update sets it to 1 when moving forward or
    /// backward and 0 when idle, then writes it back to the global.
    /// </summary>
    int MaxFootStepSound;
    /// <summary>
    /// Mirrors of PlayMaker globals refreshed at the top of each Update; each test compares them
    /// with 0 or 1, so any other value satisfies no test on that variable.
    /// </summary>
    int Int_KnifeEquiped;
    int Int_ShotgunEquiped;
    int Int_RifleEquiped;
    int Int_PistolEquiped;
    int Animation_hitByZombieInt;
    int Animation_KnifeSwingInt;
    int Animation_PistolFireInt;
    int Animation_ReloadInt;
    int Animation_RifleFireInt;
    int Animation_ShotgunFireInt;

    // Use this for initialization
    void Start() {

    }
    /// <summary>
    /// Runs at the physics rate, where Time.deltaTime returns the fixed timestep; with AxisY 0.5,
    /// moveSpeed 12 and a 0.02 s step the cube moves 0.12 units along its local Z per step.
    /// </summary>
    void FixedUpdate() {

        // When no joystick is registered under this name the cube stays put and moving keeps its
        // last value, so Update goes on with the previous direction.
        VCAnalogJoystickBase move = VCAnalogJoystickBase.GetInstance("move");
        if (move != null) {
            // X axis moves along local X and Y axis along local Z; nothing moves the cube
            // vertically.
            cube.transform.Translate(Time.deltaTime * move.AxisX * moveSpeed, 0, Time.deltaTime * move.AxisY * moveSpeed);
            // Movement state follows the Y axis; sideways alone counts as idle.
            if (move.AxisY > 0) {
                moving = 1;
                // Each branch logs the state it sets, producing a console entry per physics step.
                Debug.Log(moving);
            }
            else if (move.AxisY < 0) {
                moving = 2;
                Debug.Log(moving);
            }
            else if (move.AxisX == 0) {
                moving = 0;
                Debug.Log(moving);
            }
            else if (move.AxisY == 0) {
                moving = 0;
                Debug.Log(moving);
            }
        }
    }
    // Update is called once per frame
    void Update() {
        // Reads every mirror by name each frame, so values changed by PlayMaker state machines
        // take effect on the next Update. moving only ever holds 0, 1 or 2, so exactly one branch
        // below runs and each one overwrites the footstep value read here.
        MaxFootStepSound = PlayMakerGlobals.Instance.Variables.GetFsmInt("MaxFootStepSound").Value;
        Int_KnifeEquiped = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_KnifeEquiped").Value;
        Int_ShotgunEquiped = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_ShotgunEquiped").Value;
        Int_RifleEquiped = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_RifleEquiped").Value;
        Int_PistolEquiped = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_PistolEquiped").Value;
        Animation_KnifeSwingInt = PlayMakerGlobals.Instance.Variables.GetFsmInt("Animation_KnifeSwingInt").Value;
        Animation_PistolFireInt = PlayMakerGlobals.Instance.Variables.GetFsmInt("Animation_PistolFireInt").Value;
        Animation_RifleFireInt = PlayMakerGlobals.Instance.Variables.GetFsmInt("Animation_RifleFireInt").Value;
        Animation_ShotgunFireInt = PlayMakerGlobals.Instance.Variables.GetFsmInt("Animation_ShotgunFireInt").Value;
        Animation_ReloadInt = PlayMakerGlobals.Instance.Variables.GetFsmInt("Animation_ReloadInt").Value;
        Animation_hitByZombieInt = PlayMakerGlobals.Instance.Variables.GetFsmInt("Animation_hitByZombieInt").Value;

        // Forward branch: publishes 1 to MaxFootStepSound, which the idle branch resets to 0, then
        // picks a clip.
        if (moving == 1) {
            MaxFootStepSound = 1;
            PlayMakerGlobals.Instance.Variables.GetFsmInt("MaxFootStepSound").Value = MaxFootStepSound;

            // Plain movement: the first equipped weapon, checked in the order knife, pistol,
            // rifle, shotgun, whose action flag, hit flag and reload flag are all 0 gets its run
            // clip; the knife uses RunningIdle and the shotgun reuses the rifle run clip.
            if (Int_KnifeEquiped == 1 && Animation_KnifeSwingInt == 0 && Animation_hitByZombieInt == 0 && Animation_ReloadInt == 0) {
                animation.CrossFade("RunningIdle");
            }
            else if (Int_PistolEquiped == 1 && Animation_PistolFireInt == 0 && Animation_hitByZombieInt == 0 && Animation_ReloadInt == 0) {
                animation.CrossFade("PistolRun");
            }
            else if (Int_RifleEquiped == 1 && Animation_RifleFireInt == 0 && Animation_hitByZombieInt == 0 && Animation_ReloadInt == 0) {
                animation.CrossFade("rifle_run_1");
            }
            else if (Int_ShotgunEquiped == 1 && Animation_ShotgunFireInt == 0 && Animation_hitByZombieInt == 0 && Animation_ReloadInt == 0) {
                animation.CrossFade("rifle_run_1");
            }
            else {
                // Reached when no equipped weapon has all three flags at 0, including when nothing
                // is equipped. Each of the four blocks below plays HitReaction when its weapon is
                // equipped, that weapon's action flag and the reload flag are 0 or 1 and the hit
                // flag is 1, then returns.
                if (Int_KnifeEquiped == 1) {

                    if (Animation_KnifeSwingInt == 0 || Animation_KnifeSwingInt == 1) {
                        if (Animation_ReloadInt == 0 || Animation_ReloadInt == 1) {
                            if (Animation_hitByZombieInt == 1) {
                                animation.CrossFade("HitReaction");
                                // return leaves Update, so no later block or action case is
                                // evaluated this frame.
                                return;
                            }
                        }
                    }
                }
                if (Int_PistolEquiped == 1) {

                    if (Animation_PistolFireInt == 0 || Animation_PistolFireInt == 1) {
                        if (Animation_ReloadInt == 0 || Animation_ReloadInt == 1) {
                            if (Animation_hitByZombieInt == 1) {
                                animation.CrossFade("HitReaction");
                                return;
                            }
                        }
                    }
                }
                if (Int_RifleEquiped == 1) {
                    if (Animation_RifleFireInt == 0 || Animation_RifleFireInt == 1) {
                        if (Animation_ReloadInt == 0 || Animation_ReloadInt == 1) {
                            if (Animation_hitByZombieInt == 1) {
                                animation.CrossFade("HitReaction");
                                return;
                            }
                        }
                    }
                }
                if (Int_ShotgunEquiped == 1) {
                    if (Animation_ShotgunFireInt == 0 || Animation_ShotgunFireInt == 1) {
                        if (Animation_ReloadInt == 0 || Animation_ReloadInt == 1) {
                            if (Animation_hitByZombieInt == 1) {
                                animation.CrossFade("HitReaction");
                                return;
                            }
                        }
                    }
                }
                // With the hit flag 0, the knife slash comes first, then the firing clips, then
                // reload for the three firearms; the knife has no reload case. Example: pistol
                // equipped, pistol fire 1, every other flag 0 and moving 1 fails the pistol run
                // test, finds no hit and reaches the pistol firing case.
                if (Int_KnifeEquiped == 1 && Animation_KnifeSwingInt == 1 && Animation_hitByZombieInt == 0 && Animation_ReloadInt == 0) {
                    animation.CrossFade("KnifeSlash");
                }

                else if (Int_PistolEquiped == 1 && Animation_PistolFireInt == 1 && Animation_hitByZombieInt == 0 && Animation_ReloadInt == 0) {
                    // Moving pistol fire reuses the PistolRun clip, started with Play, which
                    // switches at once without the blend that CrossFade gives.
                    animation.Play("PistolRun");
                }
                else if (Int_RifleEquiped == 1 && Animation_RifleFireInt == 1 && Animation_hitByZombieInt == 0 && Animation_ReloadInt == 0) {
                    animation.Play("rifleWalking_Firing");
                }
                else if (Int_ShotgunEquiped == 1 && Animation_ShotgunFireInt == 1 && Animation_hitByZombieInt == 0 && Animation_ReloadInt == 0) {
                    animation.Play("shotgunWalkingFiring");
                }

                else if (Int_PistolEquiped == 1 && Animation_PistolFireInt == 0 && Animation_hitByZombieInt == 0 && Animation_ReloadInt == 1) {
                    // Reload needs the weapon's fire flag at 0; with fire and reload both 1, or no
                    // weapon equipped, no case matches and the current clip keeps playing.
                    animation.CrossFade("WeaponReload");
                }
                else if (Int_RifleEquiped == 1 && Animation_RifleFireInt == 0 && Animation_hitByZombieInt == 0 && Animation_ReloadInt == 1) {
                    animation.CrossFade("WeaponReload");
                }
                else if (Int_ShotgunEquiped == 1 && Animation_ShotgunFireInt == 0 && Animation_hitByZombieInt == 0 && Animation_ReloadInt == 1) {
                    animation.CrossFade("WeaponReload");
                }
            }
        }
        else if (moving == 2) {
            // Backward branch: the same footstep value and the same tests as the forward branch;
            // only the rifle and shotgun run clips differ, both using the backwards run clip.
            MaxFootStepSound = 1;
            PlayMakerGlobals.Instance.Variables.GetFsmInt("MaxFootStepSound").Value = MaxFootStepSound;

            if (Int_KnifeEquiped == 1 && Animation_KnifeSwingInt == 0 && Animation_hitByZombieInt == 0 && Animation_ReloadInt == 0) {
                animation.CrossFade("RunningIdle");
            }
            else if (Int_PistolEquiped == 1 && Animation_PistolFireInt == 0 && Animation_hitByZombieInt == 0 && Animation_ReloadInt == 0) {
                animation.CrossFade("PistolRun");
            }
            else if (Int_RifleEquiped == 1 && Animation_RifleFireInt == 0 && Animation_hitByZombieInt == 0 && Animation_ReloadInt == 0) {
                animation.CrossFade("backwards_rifle_run_1");
            }
            else if (Int_ShotgunEquiped == 1 && Animation_ShotgunFireInt == 0 && Animation_hitByZombieInt == 0 && Animation_ReloadInt == 0) {
                animation.CrossFade("backwards_rifle_run_1");
            }
            else {
                // Same hit-reaction checks as the forward branch; a match returns before the
                // action cases.
                if (Int_KnifeEquiped == 1) {
                    if (Animation_KnifeSwingInt == 0 || Animation_KnifeSwingInt == 1) {
                        if (Animation_ReloadInt == 0 || Animation_ReloadInt == 1) {
                            if (Animation_hitByZombieInt == 1) {
                                animation.CrossFade("HitReaction");
                                return;
                            }
                        }
                    }
                }
                if (Int_PistolEquiped == 1) {
                    if (Animation_PistolFireInt == 0 || Animation_PistolFireInt == 1) {
                        if (Animation_ReloadInt == 0 || Animation_ReloadInt == 1) {
                            if (Animation_hitByZombieInt == 1) {
                                animation.CrossFade("HitReaction");
                                return;
                            }
                        }
                    }
                }
                if (Int_RifleEquiped == 1) {
                    if (Animation_RifleFireInt == 0 || Animation_RifleFireInt == 1) {
                        if (Animation_ReloadInt == 0 || Animation_ReloadInt == 1) {
                            if (Animation_hitByZombieInt == 1) {
                                animation.CrossFade("HitReaction");
                                return;
                            }
                        }
                    }
                }
                if (Int_ShotgunEquiped == 1) {
                    if (Animation_ShotgunFireInt == 0 || Animation_ShotgunFireInt == 1) {
                        if (Animation_ReloadInt == 0 || Animation_ReloadInt == 1) {
                            if (Animation_hitByZombieInt == 1) {
                                animation.CrossFade("HitReaction");
                                return;
                            }
                        }
                    }
                }

                // Same action and reload cases as the forward branch, with the same clips.
                if (Int_KnifeEquiped == 1 && Animation_KnifeSwingInt == 1 && Animation_hitByZombieInt == 0 && Animation_ReloadInt == 0) {
                    animation.CrossFade("KnifeSlash");
                }

                else if (Int_PistolEquiped == 1 && Animation_PistolFireInt == 1 && Animation_hitByZombieInt == 0 && Animation_ReloadInt == 0) {
                    animation.Play("PistolRun");
                }
                else if (Int_RifleEquiped == 1 && Animation_RifleFireInt == 1 && Animation_hitByZombieInt == 0 && Animation_ReloadInt == 0) {
                    animation.Play("rifleWalking_Firing");
                }
                else if (Int_ShotgunEquiped == 1 && Animation_ShotgunFireInt == 1 && Animation_hitByZombieInt == 0 && Animation_ReloadInt == 0) {
                    animation.Play("shotgunWalkingFiring");
                }

                else if (Int_PistolEquiped == 1 && Animation_PistolFireInt == 0 && Animation_hitByZombieInt == 0 && Animation_ReloadInt == 1) {
                    animation.CrossFade("WeaponReload");
                }
                else if (Int_RifleEquiped == 1 && Animation_RifleFireInt == 0 && Animation_hitByZombieInt == 0 && Animation_ReloadInt == 1) {
                    animation.CrossFade("WeaponReload");
                }
                else if (Int_ShotgunEquiped == 1 && Animation_ShotgunFireInt == 0 && Animation_hitByZombieInt == 0 && Animation_ReloadInt == 1) {
                    animation.CrossFade("WeaponReload");
                }
            }
        }
        else if (moving == 0) {
            // Idle branch: publishes 0 to MaxFootStepSound and picks standing clips with the same
            // priority as the moving branches.
            MaxFootStepSound = 0;
            PlayMakerGlobals.Instance.Variables.GetFsmInt("MaxFootStepSound").Value = MaxFootStepSound;

            //its all idle
            if (Int_KnifeEquiped == 1 && Animation_KnifeSwingInt == 0 && Animation_hitByZombieInt == 0 && Animation_ReloadInt == 0) {
                // Idle clip per weapon, chosen with the same all-flags-zero test as the run clips.
                animation.CrossFade("KnifeIdle");
            }
            else if (Int_PistolEquiped == 1 && Animation_PistolFireInt == 0 && Animation_hitByZombieInt == 0 && Animation_ReloadInt == 0) {
                animation.CrossFade("PistolIdle");
            }
            else if (Int_RifleEquiped == 1 && Animation_RifleFireInt == 0 && Animation_hitByZombieInt == 0 && Animation_ReloadInt == 0) {
                // Rifle and shotgun share the aiming idle clip.
                animation.CrossFade("RifleAimingIdle");
            }
            else if (Int_ShotgunEquiped == 1 && Animation_ShotgunFireInt == 0 && Animation_hitByZombieInt == 0 && Animation_ReloadInt == 0) {
                animation.CrossFade("RifleAimingIdle");
            }
            else {

                // Hit-reaction checks identical to the moving branches.
                if (Int_KnifeEquiped == 1) {
                    if (Animation_KnifeSwingInt == 0 || Animation_KnifeSwingInt == 1) {
                        if (Animation_ReloadInt == 0 || Animation_ReloadInt == 1) {
                            if (Animation_hitByZombieInt == 1) {
                                animation.CrossFade("HitReaction");
                                return;
                            }
                        }
                    }
                }
                if (Int_PistolEquiped == 1) {
                    if (Animation_PistolFireInt == 0 || Animation_PistolFireInt == 1) {
                        if (Animation_ReloadInt == 0 || Animation_ReloadInt == 1) {
                            if (Animation_hitByZombieInt == 1) {
                                animation.CrossFade("HitReaction");
                                return;
                            }
                        }
                    }
                }
                if (Int_RifleEquiped == 1) {
                    if (Animation_RifleFireInt == 0 || Animation_RifleFireInt == 1) {
                        if (Animation_ReloadInt == 0 || Animation_ReloadInt == 1) {
                            if (Animation_hitByZombieInt == 1) {
                                animation.CrossFade("HitReaction");
                                return;
                            }
                        }
                    }
                }
                if (Int_ShotgunEquiped == 1) {
                    if (Animation_ShotgunFireInt == 0 || Animation_ShotgunFireInt == 1) {
                        if (Animation_ReloadInt == 0 || Animation_ReloadInt == 1) {
                            if (Animation_hitByZombieInt == 1) {
                                animation.CrossFade("HitReaction");
                                return;
                            }
                        }
                    }
                }

                if (Int_KnifeEquiped == 1 && Animation_KnifeSwingInt == 1 && Animation_hitByZombieInt == 0 && Animation_ReloadInt == 0) {
                    // The knife slash uses the same clip whether moving or standing.
                    animation.CrossFade("KnifeSlash");
                }

                else if (Int_PistolEquiped == 1 && Animation_PistolFireInt == 1 && Animation_hitByZombieInt == 0 && Animation_ReloadInt == 0) {
                    // Standing fire gives each firearm its own firing clip, where the moving
                    // branches use run or walking-fire clips.
                    animation.Play("PistolFiringNew");
                }
                else if (Int_RifleEquiped == 1 && Animation_RifleFireInt == 1 && Animation_hitByZombieInt == 0 && Animation_ReloadInt == 0) {
                    animation.Play("RifleFire1");
                }
                else if (Int_ShotgunEquiped == 1 && Animation_ShotgunFireInt == 1 && Animation_hitByZombieInt == 0 && Animation_ReloadInt == 0) {
                    animation.Play("ShotgunFireNew");
                }

                else if (Int_PistolEquiped == 1 && Animation_PistolFireInt == 0 && Animation_hitByZombieInt == 0 && Animation_ReloadInt == 1) {
                    // One reload clip serves all three firearms in every direction.
                    animation.CrossFade("WeaponReload");
                }
                else if (Int_RifleEquiped == 1 && Animation_RifleFireInt == 0 && Animation_hitByZombieInt == 0 && Animation_ReloadInt == 1) {
                    animation.CrossFade("WeaponReload");
                }
                else if (Int_ShotgunEquiped == 1 && Animation_ShotgunFireInt == 0 && Animation_hitByZombieInt == 0 && Animation_ReloadInt == 1) {
                    animation.CrossFade("WeaponReload");
                }
            }
        }
    }
}
