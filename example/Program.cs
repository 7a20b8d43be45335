// The start: plays the engine's part. It builds one scene with the scripts, as the game holds them,
// and runs two seconds of frames with a short scripted input for the player, the physics and the
// game's state machines.
using System;
using System.Linq;
using UnityEngine;

// One shared set of globals: every GetFsmInt call with the same name returns the same FsmInt, so
// the values set and read here are the ones the scripts see.
FsmVariables globals = PlayMakerGlobals.Instance.Variables;

GameObject player = new GameObject("player");
Animation playerAnimation = player.AddComponent<Animation>();
player.AddComponent<MoveScript>().cube = player;
player.AddComponent<RotationScript>().cube = player;
// Joysticks are found by GameObject name through GetInstance, so these two names are what link the
// axes set below to the scripts.
VCAnalogJoystickBase move = new GameObject("move").AddComponent<VCAnalogJoystickBase>();
VCAnalogJoystickBase rotate = new GameObject("rotate").AddComponent<VCAnalogJoystickBase>();

GameObject survivor = new GameObject("survivor");
survivor.AddComponent<Animation>();
survivor.AddComponent<SurvivoursAnimationScript>();
GameObject patrick = new GameObject("patrick");
patrick.AddComponent<Animation>();
patrick.AddComponent<PartrickAnimationScript>();

GameObject pauseMenu = new GameObject("pauseMenu");
pauseMenu.AddComponent<PauseScript>();
GameObject music = new GameObject("music");
music.AddComponent<AudioSource>();
music.AddComponent<StopListening>();
music.AddComponent<MuteAudio>().emptyPauseScript = pauseMenu;
GameObject app = new GameObject("app");
app.AddComponent<OnApplicatnCloseOpen>();

GameObject save = new GameObject("save");
save.AddComponent<Save_GeneralCampaign>();
save.AddComponent<Save_NotChangeable>();
save.AddComponent<Save_BonusHighScore>();
save.AddComponent<Save_DeathCounter>();
save.AddComponent<Save_PurchaseMade>();
save.AddComponent<SettingsScript>();

GameObject[] links = { new GameObject("qualatro"), new GameObject("twitter"), new GameObject("facebook"), new GameObject("review") };
links[0].AddComponent<OpenQualatro>();
links[1].AddComponent<OpenTwitter>();
links[2].AddComponent<OpenFaceBook>();
links[3].AddComponent<ReviewAndroidScript>();

GameObject bullet = new GameObject("bullet");
Rigidbody bulletPrefab = bullet.AddComponent<Rigidbody>();
bullet.AddComponent<DestroyBullet>();
// The template is inactive, so the engine runs none of its scripts, yet it stays in the scene
// under the name bullet.
bullet.SetActive(false);
BulletSpaunPoint spawnPoint = new GameObject("bulletSpawnPoint").AddComponent<BulletSpaunPoint>();
spawnPoint.bulletPrefab = bulletPrefab;
spawnPoint.bulletSpeed = 500;
spawnPoint.fireDelay = 2;
// Named wall1 because a bullet is removed on touching an object of that name and not on touching
// other objects, as the bullet test shows.
GameObject wall = new GameObject("wall1");

GameObject droppingCube = new GameObject("droppingCube");
droppingCube.transform.position = new Vector3(0, 10, -5);
droppingCube.AddComponent<Rigidbody>();
RaycastDrop drop = droppingCube.AddComponent<RaycastDrop>();
drop.slowDown = 3;
drop.rayLength = 20;
// The trigger sits 8 units below the cube, inside the 20-unit ray, which is the case where the
// drop test expects the drag to take the slowDown value.
GameObject finishTrigger = new GameObject("finishTrigger");
finishTrigger.transform.position = new Vector3(0, 2, -5);
finishTrigger.AddComponent<Collider>();

GameObject rayCube = new GameObject("rayCube");
rayCube.AddComponent<RayCollision>();
GameObject maxTrigger = new GameObject("MaxTrigger");
GameObject forceCube = new GameObject("forceCube");
forceCube.AddComponent<Rigidbody>();
forceCube.AddComponent<ForceScript>();
GameObject translateCube = new GameObject("translateCube");
translateCube.AddComponent<Rigidbody>();
translateCube.AddComponent<TranslateScript>();
GameObject cube = new GameObject("cube");
cube.AddComponent<MeshRenderer>();
cube.AddComponent<Light>();
cube.AddComponent<CubeJump>();
cube.AddComponent<RotateScript>();
cube.AddComponent<ChangeColor>();
cube.AddComponent<EnableComponet>();
cube.AddComponent<DestroyMeshRenderer>();

GameObject practice = new GameObject("practice");
practice.AddComponent<AwakeAndStart>();
practice.AddComponent<ForLoop>();
practice.AddComponent<WhileLoop>();
practice.AddComponent<DoWhileLoop>();
practice.AddComponent<VariableTest>();
practice.AddComponent<NewBehaviourScript>();
practice.AddComponent<PlayerAnimationScript>();

save.SendMessage("LoadGameProgress");
int loadedPoints = globals.GetFsmInt("Int_TotalPoints").Value;
// 120 steps of 1/60 s make two seconds of frame time, but the engine scales each step by
// Time.timeScale and the game starts paused, so game time runs only after the click.
for (int frame = 0; frame < 120; frame++) {
	switch (frame) {
		case 1:
			// The pause test resumes with this point, 60 past the screen centre on both axes;
			// OnGUI sees it in this iteration's Step, and timeScale returns to 1 a frame later.
			Engine.Click(Screen.width / 2 + 60, Screen.height / 2 + 60);
			break;
		case 5:
			// With the rifle global at 1 and move axes of 0.5 and 1, the clip test's first row
			// gives rifle_run_1.
			globals.GetFsmInt("Int_RifleEquiped").Value = 1;
			move.AxisX = 0.5f;
			move.AxisY = 1;
			rotate.AxisX = 0.3f;
			// Pressed keys stay held until they are released at frame 60, but they count as just
			// pressed only during this frame's Step.
			Engine.Press(KeyCode.W);
			Engine.Press(KeyCode.Space);
			break;
		case 20:
			Engine.Press(KeyCode.R);
			// J is pressed and released before one Step, so that frame sees it both down and up
			// while it is not held.
			Engine.Press(KeyCode.J);
			Engine.Release(KeyCode.J);
			break;
		case 30:
			Engine.Press(KeyCode.Alpha1);
			forceCube.SendMessage("OnMouseDown");
			Engine.Touch(rayCube, maxTrigger);
			break;
		case 40:
			app.SendMessage("OnApplicationFocus", false);
			break;
		case 41:
			app.SendMessage("OnApplicationFocus", true);
			break;
		case 60:
			move.AxisX = 0;
			move.AxisY = 0;
			rotate.AxisX = 0;
			Engine.Release(KeyCode.W);
			Engine.Release(KeyCode.Space);
			// Last cannot fail here: the inactive template keeps the name bullet and stays in the
			// scene, so it is the one touched if no copy has been fired yet.
			Engine.Touch(Engine.Scene.Last(o => o.name == "bullet"), wall);
			break;
		case 70:
			foreach (GameObject link in links) {
				link.SendMessage("LaunchPage");
			}
			save.SendMessage("HighQuality");
			break;
	}
	// Stepping after the switch lets this frame's scripts see the input just set; the Step then
	// clears the down, up and click state.
	Engine.Step(1 / 60f);
}
// Points are added only after the frames and then saved, so the printed line shows the loaded
// value beside the one written back.
globals.GetFsmInt("Int_TotalPoints").Value += 100;
save.SendMessage("SaveGameProgress");

Console.WriteLine("timeScale " + Time.timeScale + ", player at " + player.transform.position + " playing " + playerAnimation.clip
	+ ", Int_TotalPoints loaded " + loadedPoints + ", saved " + globals.GetFsmInt("Int_TotalPoints").Value);
