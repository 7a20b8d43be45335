/*
 * Each test builds only the objects it needs on the fresh scene from SceneTest, sets joystick
 * axes, keys or globals, runs frames, and checks Time.timeScale, AudioListener.volume, globals,
 * positions and animation clips. A message sent with SendMessage takes effect at once, while
 * script Start and Update work needs Frames.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Pause, sound, focus, moving, turning and animation, through frames of the stand-in engine.
/// </summary>
public class PlayTests : SceneTest {

	/// <summary>
	/// The name decides which joystick this is, moving or turning, since joysticks are looked up by
	/// GameObject name; the axes are set before any frame.
	/// </summary>
	static VCAnalogJoystickBase Joystick(string name, float x, float y) {
		VCAnalogJoystickBase joystick = new GameObject(name).AddComponent<VCAnalogJoystickBase>();
		joystick.AxisX = x;
		joystick.AxisY = y;
		return joystick;
	}

	[Fact]
	public void GameStartsPausedAndResumesFromTheButtonOrKeyZero() {
		PauseScript pause = new GameObject("pause").AddComponent<PauseScript>();
		Frames(1);
		// One frame is enough for the game to start paused.
		Assert.Equal(0, Time.timeScale);

		Engine.Click(10, 10);
		Frames(2);
		Assert.True(pause.paused);
		Assert.Equal(0, Time.timeScale);

		// paused clears within one frame of the click, but timeScale reaches 1 only a frame after
		// that.
		Engine.Click(Screen.width / 2 + 60, Screen.height / 2 + 60);
		Frames(1);
		Assert.False(pause.paused);
		Frames(1);
		Assert.Equal(1, Time.timeScale);

		// A key-up of zero with no press before it pauses the running game again; the next test
		// shows the same release unpausing.
		Engine.Release(KeyCode.Alpha0);
		Frames(1);
		Assert.True(pause.paused);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void SoundIsMutedWhilePaused() {
		GameObject pause = new GameObject("pause");
		pause.AddComponent<PauseScript>();
		new GameObject("music").AddComponent<MuteAudio>().emptyPauseScript = pause;

		Frames(1);
		Assert.Equal(0, AudioListener.volume);
		Engine.Release(KeyCode.Alpha0);
		Frames(1);
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void MusicFollowsGameTime() {
		GameObject music = new GameObject("music");
		AudioSource source = music.AddComponent<AudioSource>();
		music.AddComponent<StopListening>();

		Frames(1);
		Assert.True(source.isPlaying);
		// The music's playing state follows a Time.timeScale set from outside within one frame,
		// both ways.
		Time.timeScale = 0;
		Frames(1);
		Assert.False(source.isPlaying);
		Time.timeScale = 1;
		Frames(1);
		Assert.True(source.isPlaying);
	}

	[Fact]
	public void FocusIsMirroredIntoTheGlobal() {
		GameObject app = new GameObject("app");
		app.AddComponent<OnApplicatnCloseOpen>();

		// No frame is needed: the focus handler runs during the SendMessage, and losing focus
		// writes 1 to both the global and the static field.
		app.SendMessage("OnApplicationFocus", false);
		Assert.Equal(1, Global("Int_focus").Value);
		Assert.Equal(1, OnApplicatnCloseOpen.Int_focus);
		app.SendMessage("OnApplicationFocus", true);
		Assert.Equal(0, Global("Int_focus").Value);
		Assert.Equal(0, OnApplicatnCloseOpen.Int_focus);
	}

	[Fact]
	public void JoystickMovesThePlayerInItsOwnSpace() {
		GameObject player = new GameObject("player");
		player.AddComponent<Animation>();
		player.AddComponent<MoveScript>().cube = player;
		// Turned 90 degrees about Y, the player's forward is world +x and its right is world -z;
		// axes of 0.5 and 1 over 60 frames give x 12 and z -6, which is 12 units a second per full
		// axis in the player's own frame.
		player.transform.Rotate(0, 90, 0);

		Frames(1);
		Assert.Equal(0, player.transform.position.x);
		Assert.Equal(0, player.transform.position.z);

		VCAnalogJoystickBase move = Joystick("move", 0.5f, 1);
		Frames(60);
		Assert.Equal(12, player.transform.position.x, 0.01f);
		Assert.Equal(-6, player.transform.position.z, 0.01f);
		Assert.Equal(1, Global("MaxFootStepSound").Value);

		move.AxisX = 0;
		Frames(1);
		// Footsteps stay on while either axis is nonzero and stop only when both are 0.
		Assert.Equal(1, Global("MaxFootStepSound").Value);
		move.AxisY = 0;
		Frames(1);
		Assert.Equal(0, Global("MaxFootStepSound").Value);
	}

	/// <summary>
	/// Action globals win over movement: a hit while the run axes are pushed still gives
	/// HitReaction.
	/// </summary>
	[Theory]
	[InlineData(0.5f, 1, "Int_RifleEquiped", null, "rifle_run_1")]
	[InlineData(0, -1, "Int_RifleEquiped", null, "backwards_rifle_run_1")]
	[InlineData(0, 0, "Int_RifleEquiped", null, "RifleAimingIdle")]
	[InlineData(0, 0, "Int_KnifeEquiped", null, "KnifeIdle")]
	[InlineData(0.5f, 1, "Int_RifleEquiped", "Animation_hitByZombieInt", "HitReaction")]
	[InlineData(0, 0, "Int_PistolEquiped", "Animation_PistolFireInt", "PistolFiringNew")]
	[InlineData(0.5f, -1, "Int_RifleEquiped", "Animation_RifleFireInt", "rifleWalking_Firing")]
	[InlineData(0.5f, 1, "Int_PistolEquiped", "Animation_ReloadInt", "WeaponReload")]
	public void PlayerClipFollowsWeaponActionAndMovement(float x, float y, string weapon, string action, string clip) {
		GameObject player = new GameObject("player");
		Animation animation = player.AddComponent<Animation>();
		player.AddComponent<MoveScript>().cube = player;
		Joystick("move", x, y);
		Global(weapon).Value = 1;
		if (action != null) {
			Global(action).Value = 1;
		}

		Frames(1);

		Assert.Equal(clip, animation.clip);
	}

	[Fact]
	public void RotateJoystickTurnsTheCubeFasterWhenPushedFurther() {
		RotationScript rotation = new GameObject("turner").AddComponent<RotationScript>();
		Frames(1);

		GameObject cube = new GameObject("cube");
		rotation.cube = cube;
		VCAnalogJoystickBase rotate = Joystick("rotate", 0.3f, 0);
		Frames(60);
		// The expected yaw counts one frame turning at 70 and 59 frames at 65 degrees a second,
		// times the 0.3 axis, each over 1/60 s: 0.3 × (70 + 3835) / 60 ≈ 19.53 degrees.
		Assert.Equal(0.3f * (70 + 59 * 65) / 60, Yaw(cube.transform), 0.01f);
		Assert.Equal(65, rotation.turnSpeed);

		rotate.AxisX = -0.9f;
		Frames(1);
		// A push of -0.9, further than 0.3 though negative, gives the higher turnSpeed of 100.
		Assert.Equal(100, rotation.turnSpeed);
	}

	[Fact]
	public void OtherCharactersFollowTheirGlobals() {
		GameObject survivor = new GameObject("survivor");
		Animation survivorAnimation = survivor.AddComponent<Animation>();
		survivor.AddComponent<SurvivoursAnimationScript>();
		GameObject patrick = new GameObject("patrick");
		Animation patrickAnimation = patrick.AddComponent<Animation>();
		patrick.AddComponent<PartrickAnimationScript>();

		Global("Int_SurvivoursMove").Value = 1;
		Global("Int_PatrickMove").Value = 1;
		Frames(1);
		Assert.Equal("RunningIdle", survivorAnimation.clip);
		Assert.Equal("rifle_run_1", patrickAnimation.clip);

		Global("Int_SurvivoursMove").Value = 0;
		Global("Int_PatrickMove").Value = 0;
		Frames(1);
		Assert.Equal("StandingIdle", survivorAnimation.clip);
		Assert.Equal("RifleAimingIdle", patrickAnimation.clip);

		// A value of 2 gives the same idle clips as 0: only 1 selects the moving clip.
		Global("Int_SurvivoursMove").Value = 2;
		Global("Int_PatrickMove").Value = 2;
		Frames(1);
		Assert.Equal("StandingIdle", survivorAnimation.clip);
		Assert.Equal("RifleAimingIdle", patrickAnimation.clip);
	}
}
