using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as the program does: an empty scene, new globals, prefs in a file of its own, and
/// the log caught.
/// </summary>
public abstract class SceneTest {
	protected readonly string prefsFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
	protected readonly StringWriter log = new StringWriter();

	protected SceneTest() {
		Engine.Reset();
		PlayMakerGlobals.Instance = new PlayMakerGlobals();
		PlayerPrefs.Open(prefsFile);
		Console.SetOut(log);
	}

	protected static FsmInt Global(string name) {
		return PlayMakerGlobals.Instance.Variables.GetFsmInt(name);
	}

	/// <summary>
	/// The turn about Y, in degrees, of the object's forward.
	/// </summary>
	protected static float Yaw(Transform transform) {
		return (float)(Math.Atan2(transform.forward.x, transform.forward.z) * 180 / Math.PI);
	}

	protected static void Frames(int count) {
		for (int i = 0; i < count; i++) {
			Engine.Step(1 / 60f);
		}
	}
}
