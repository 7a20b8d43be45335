// Stand-in for the Unity engine's own part, which calls the scripts: the scene, the frames, input and
// events, handed to the host (the example, the tests) under plain names.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		/// <summary>
		/// The scene: every GameObject made, until destroyed.
		/// </summary>
		internal static readonly List<GameObject> objects = new List<GameObject>();
		public static IReadOnlyList<GameObject> Scene {
			get { return objects; }
		}

		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static readonly List<(Object target, double due)> destroys = new List<(Object target, double due)>();
		static double now;

		/// <summary>
		/// An empty scene, time running and no key held, as a start finds them.
		/// </summary>
		public static void Reset() {
			objects.Clear();
			started.Clear();
			destroys.Clear();
			now = 0;
			Time.timeScale = 1;
			Input.held.Clear();
			EndFrameInput();
		}

		/// <summary>
		/// One frame: Start for scripts that have not had it, FixedUpdate and the physics (not while
		/// timeScale is 0), Update, OnGUI, then the Destroys that are due.
		/// </summary>
		public static void Step(float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			now += Time.deltaTime;
			MonoBehaviour[] scripts = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
			foreach (MonoBehaviour script in scripts) {
				if (Runs(script) && started.Add(script)) {
					Send(script, "Start", null);
				}
			}
			if (Time.timeScale != 0) {
				Call(scripts, "FixedUpdate");
				foreach (Rigidbody body in objects.SelectMany(o => o.components.OfType<Rigidbody>())) {
					body.velocity += body.force * (Time.deltaTime / body.mass);
					body.force = new Vector3();
				}
			}
			Call(scripts, "Update");
			Call(scripts, "OnGUI");
			foreach ((Object target, double due) destroy in destroys.Where(d => d.due <= now).ToArray()) {
				destroys.Remove(destroy);
				Remove(destroy.target);
			}
			EndFrameInput();
		}

		public static void Press(KeyCode key) {
			Input.held.Add(key);
			Input.down.Add(key);
		}

		public static void Release(KeyCode key) {
			Input.held.Remove(key);
			Input.up.Add(key);
		}

		/// <summary>
		/// A click at this screen point, which GUI.Button answers in the next frame.
		/// </summary>
		public static void Click(float x, float y) {
			Input.click = (x, y);
		}

		/// <summary>
		/// Two objects touching: the scripts of each get OnCollisionEnter with the other.
		/// </summary>
		public static void Touch(GameObject a, GameObject b) {
			a.SendMessage("OnCollisionEnter", new Collision { gameObject = b });
			b.SendMessage("OnCollisionEnter", new Collision { gameObject = a });
		}

		internal static void Schedule(Object target, float delay) {
			destroys.Add((target, now + delay));
		}

		/// <summary>
		/// Calls the named method, private or not, when the component has it.
		/// </summary>
		internal static void Send(Component component, string method, object[] args) {
			MethodInfo found = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (found != null) {
				found.Invoke(component, BindingFlags.DoNotWrapExceptions, null, found.GetParameters().Length == 0 ? null : args, null);
			}
		}

		static void Call(MonoBehaviour[] scripts, string method) {
			foreach (MonoBehaviour script in scripts) {
				if (Runs(script)) {
					Send(script, method, null);
				}
			}
		}

		static void EndFrameInput() {
			Input.down.Clear();
			Input.up.Clear();
			Input.click = null;
		}

		static bool Runs(MonoBehaviour script) {
			return script && script.enabled && script.gameObject.activeSelf;
		}

		static void Remove(Object target) {
			target.destroyed = true;
			GameObject gameObject = target as GameObject;
			if (gameObject != null) {
				objects.Remove(gameObject);
				foreach (Component component in gameObject.components) {
					component.destroyed = true;
				}
			}
			else {
				((Component)target).gameObject.components.Remove((Component)target);
			}
		}
	}
}
