/*
 * Drives the world scripts one at a time through Engine. Links and practice scripts are checked by
 * what they write to the captured console, bullets by what stays in Engine.Scene, and the physics,
 * key and colour scripts by positions, velocities, rotations and component state after a counted
 * number of 1/60 s frames. Keys go in through Engine.Press or Release, collisions through
 * Engine.Touch and clicks as OnMouseDown, each before the frames that answer them.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Links, bullets, physics, keys and the practice scripts, through frames and events of the stand-in
/// engine.
/// </summary>
public class WorldTests : SceneTest {

	/// <summary>
	/// Counts log lines equal to the whole text; trimming \r makes the count work whether lines end
	/// with \n or \r\n.
	/// </summary>
	int LogLines(string line) {
		return log.ToString().Split('\n').Count(l => l.TrimEnd('\r') == line);
	}

	[Fact]
	public void EachLinkOpensItsPage() {
		GameObject links = new GameObject("links");
		links.AddComponent<OpenQualatro>();
		links.AddComponent<OpenTwitter>();
		links.AddComponent<OpenFaceBook>();
		links.AddComponent<ReviewAndroidScript>();

		// One message reaches all four link scripts on the object, and the count of 4 shows that
		// each logs one OpenURL line.
		links.SendMessage("LaunchPage");

		Assert.Equal(4, log.ToString().Split('\n').Count(l => l.StartsWith("OpenURL https://")));
	}

	[Fact]
	public void SpawnPointFiresTwiceASecondAlongItsForward() {
		GameObject bullet = new GameObject("bullet");
		Rigidbody prefab = bullet.AddComponent<Rigidbody>();
		bullet.AddComponent<DestroyBullet>();
		// Kept inactive, the template runs no scripts, and the idle spawn point, given only a
		// prefab, fires nothing, since the final count of 3 is the template plus two copies.
		bullet.SetActive(false);
		BulletSpaunPoint spawner = new GameObject("spawn").AddComponent<BulletSpaunPoint>();
		spawner.bulletPrefab = prefab;
		spawner.bulletSpeed = 600;
		spawner.fireDelay = 2;
		spawner.transform.position = new Vector3(1, 2, 3);
		spawner.transform.Rotate(0, 90, 0);
		new GameObject("idle spawn").AddComponent<BulletSpaunPoint>().bulletPrefab = prefab;

		// The first copy appears between frames 29 and 31, at the spawn point's z of 3.
		Frames(28);
		Assert.Single(Engine.Scene, o => o.name == "bullet");
		Frames(3);
		GameObject copy = Engine.Scene.Last(o => o.name == "bullet");
		Assert.NotSame(bullet, copy);
		Assert.Equal(3, copy.transform.position.z);
		// Velocity arrives one frame later, in the engine's physics step: 10, which is 600 times
		// the 1/60 s frame, along +x, the forward after the 90 degree turn.
		Frames(1);
		Assert.Equal(10, copy.GetComponent<Rigidbody>().velocity.x, 0.01f);
		Assert.Equal(0, copy.GetComponent<Rigidbody>().velocity.z, 0.01f);
		Frames(30);
		// After 62 frames the scene holds the template and two copies, about one every 30 frames.
		Assert.Equal(3, Engine.Scene.Count(o => o.name == "bullet"));
	}

	[Fact]
	public void BulletGoesOnTouchingWallOneOrAfterTwoSeconds() {
		GameObject hitting = new GameObject("bullet");
		hitting.AddComponent<DestroyBullet>();
		GameObject flying = new GameObject("bullet");
		flying.AddComponent<DestroyBullet>();
		// The first frame runs Start on both bullets before any touch; Object's bool conversion
		// turns false once a destroy has been carried out.
		Frames(1);

		Engine.Touch(hitting, new GameObject("crate"));
		Frames(1);
		Assert.True(hitting);
		// Touching an object named crate leaves the bullet in place; touching one named wall1
		// removes it within a frame.
		Engine.Touch(hitting, new GameObject("wall1"));
		Frames(1);
		Assert.False(hitting);

		// After 119 frames the untouched bullet still exists, and it is gone by 122, so it lasts
		// about two seconds, or 120 frames.
		Frames(116);
		Assert.True(flying);
		Frames(3);
		Assert.False(flying);
	}

	[Theory]
	[InlineData("finishTrigger", 10, 5f)]
	[InlineData("floor", 10, 0f)]
	[InlineData("finishTrigger", 3, 0f)]
	public void DropSlowsOnlyOverTheFinishWithinReach(string below, int rayLength, float drag) {
		GameObject cube = new GameObject("cube");
		cube.transform.position = new Vector3(0, 10, 0);
		Rigidbody body = cube.AddComponent<Rigidbody>();
		RaycastDrop drop = cube.AddComponent<RaycastDrop>();
		drop.slowDown = 5;
		drop.rayLength = rayLength;
		GameObject ground = new GameObject(below);
		ground.AddComponent<Collider>();
		// The ground is 5 units below and 0.3 to the side: a 10-unit ray reaches it and a 3-unit
		// one does not, and only the name finishTrigger sets the drag to slowDown.
		ground.transform.position = new Vector3(0.3f, 5, 0);

		Frames(1);

		Assert.Equal(drag, body.drag);
	}

	[Fact]
	public void TouchingMaxTriggerIsRecorded() {
		GameObject cube = new GameObject("cube");
		RayCollision collision = cube.AddComponent<RayCollision>();

		// Touch calls OnCollisionEnter at once, so no frame is needed; only the MaxTrigger name
		// counts.
		Engine.Touch(cube, new GameObject("crate"));
		Assert.Equal(0, collision.collided);
		Engine.Touch(cube, new GameObject("MaxTrigger"));
		Assert.Equal(1, collision.collided);
	}

	[Fact]
	public void ClickPushesAlongForwardAndTurnsGravityOn() {
		GameObject cube = new GameObject("cube");
		Rigidbody body = cube.AddComponent<Rigidbody>();
		body.useGravity = false;
		cube.AddComponent<ForceScript>();
		cube.transform.Rotate(0, 90, 0);

		cube.SendMessage("OnMouseDown");
		Frames(1);

		// The click's force becomes velocity in the next Step: 10/60 along +x, the forward after
		// the turn, and none along z.
		Assert.Equal(10f / 60, body.velocity.x, 0.001f);
		Assert.Equal(0, body.velocity.z, 0.001f);
		Assert.True(body.useGravity);
	}

	/// <summary>
	/// The cube starts turned 90 degrees, yet W, S, D and A move it along world z and x, so
	/// movement ignores the turn; S moves 7 a second against 2 for the others, K and L turn 20
	/// degrees a second, and with A and W both held only W moves it.
	/// </summary>
	[Theory]
	[InlineData(0, 2, 90, KeyCode.W)]
	[InlineData(0, -7, 90, KeyCode.S)]
	[InlineData(2, 0, 90, KeyCode.D)]
	[InlineData(-2, 0, 90, KeyCode.A)]
	[InlineData(0, 0, 70, KeyCode.K)]
	[InlineData(0, 0, 110, KeyCode.L)]
	[InlineData(0, 2, 90, KeyCode.A, KeyCode.W)]
	public void HeldKeysMoveTheCubeForASecond(float x, float z, float yaw, params KeyCode[] keys) {
		GameObject cube = new GameObject("cube");
		cube.AddComponent<Rigidbody>();
		cube.AddComponent<TranslateScript>();
		cube.transform.Rotate(0, 90, 0);
		foreach (KeyCode key in keys) {
			Engine.Press(key);
		}

		Frames(60);

		Assert.Equal(x, cube.transform.position.x, 0.01f);
		Assert.Equal(z, cube.transform.position.z, 0.01f);
		Assert.Equal(yaw, Yaw(cube.transform), 0.01f);
	}

	[Fact]
	public void JumpHeldMovesAlongOwnForward() {
		GameObject cube = new GameObject("cube");
		cube.AddComponent<CubeJump>();
		cube.transform.Rotate(0, 90, 0);

		Engine.Press(KeyCode.Space);
		Frames(60);
		Engine.Release(KeyCode.Space);
		Frames(60);

		// Over the held second and the released one together, the cube moves 10 along +x, its
		// forward after the turn, and nothing along z.
		Assert.Equal(10, cube.transform.position.x, 0.01f);
		Assert.Equal(0, cube.transform.position.z, 0.01f);
	}

	[Fact]
	public void CubeSpinsFiftyDegreesASecondAboutItsBackAxis() {
		GameObject cube = new GameObject("cube");
		cube.AddComponent<RotateScript>();

		Frames(60);

		Vector3 up = cube.transform.rotation * Vector3.up;
		// After one second the up vector has leaned 50 degrees toward +x.
		Assert.Equal(Math.Sin(50 * Math.PI / 180), up.x, 0.001f);
		Assert.Equal(Math.Cos(50 * Math.PI / 180), up.y, 0.001f);
	}

	[Fact]
	public void ColourKeysSetTheMaterial() {
		GameObject cube = new GameObject("cube");
		Material material = cube.AddComponent<MeshRenderer>().material;
		cube.AddComponent<ChangeColor>();

		// Each frame after a new press shows that key's colour, R black, T cyan and U green, even
		// though the earlier keys are still held.
		Engine.Press(KeyCode.R);
		Frames(1);
		Assert.Equal(Color.black, material.color);
		Engine.Press(KeyCode.T);
		Frames(1);
		Assert.Equal(Color.cyan, material.color);
		Engine.Press(KeyCode.U);
		Frames(1);
		Assert.Equal(Color.green, material.color);
	}

	[Fact]
	public void JTogglesTheLightAndEStopsTheObject() {
		GameObject lamp = new GameObject("lamp");
		Light light = lamp.AddComponent<Light>();
		lamp.AddComponent<EnableComponet>();
		Frames(1);

		// The light toggles on each release of J; once E has been pressed, a release no longer
		// changes it.
		Engine.Release(KeyCode.J);
		Frames(1);
		Assert.False(light.enabled);
		Engine.Release(KeyCode.J);
		Frames(1);
		Assert.True(light.enabled);

		Engine.Press(KeyCode.E);
		Frames(1);
		Engine.Release(KeyCode.J);
		Frames(1);
		Assert.True(light.enabled);
	}

	[Fact]
	public void KeyOneRemovesTheMeshRenderer() {
		GameObject cube = new GameObject("cube");
		cube.AddComponent<MeshRenderer>();
		cube.AddComponent<DestroyMeshRenderer>();

		Frames(1);
		Assert.NotNull(cube.GetComponent<MeshRenderer>());
		// One frame after key 1 the renderer is gone from the components, so GetComponent returns
		// null.
		Engine.Press(KeyCode.Alpha1);
		Frames(1);
		Assert.Null(cube.GetComponent<MeshRenderer>());
	}

	[Fact]
	public void PracticeScriptsLog() {
		GameObject practice = new GameObject("practice");
		// Awake logs while the component is being added, before any frame; Start logs only in the
		// first Step.
		practice.AddComponent<AwakeAndStart>();
		Assert.Equal(1, LogLines("awake as been called"));
		Assert.Equal(0, LogLines("Start as been called"));
		practice.AddComponent<ForLoop>();
		practice.AddComponent<WhileLoop>();
		practice.AddComponent<DoWhileLoop>();
		practice.AddComponent<VariableTest>();

		Frames(2);

		// After two frames each practice line appears at the count of a single run, so the scripts
		// do this work once and not every frame.
		Assert.Equal(1, LogLines("Start as been called"));
		Assert.Equal(3, LogLines("not equal yet"));
		Assert.Equal(1, LogLines("enough, I now equals number of enemies"));
		Assert.Equal(5, LogLines("i av washed a cup"));
		Assert.Equal(1, LogLines("no more cups to wash dude"));
		Assert.Equal(1, LogLines("correct, thats my age 27 !"));
		Assert.Equal(1, LogLines("10"));
		Assert.Equal(1, LogLines("2.5"));
	}
}
