// Stand-in for the Unity engine, which can't be had here: only the members that the scripts in src/
// call, doing plain work so that they run. The engine's own part, which calls the scripts (the scene,
// the frames, input and events), is in Engine.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	/// <summary>
	/// Keeps objects and components in plain lists that Engine steps frame by frame, and keeps
	/// transforms as a position, a quaternion rotation and a scale. Input, time, GUI clicks and
	/// prefs are static state that the host sets and the scripts read. Many members only record a
	/// value: playing audio sets a flag, and animation keeps a clip name.
	/// </summary>
	public class Object {
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>
		/// False when null or destroyed.
		/// </summary>
		public static implicit operator bool(Object obj) {
			return obj != null && !obj.destroyed;
		}

		public static void Destroy(Object obj) {
			Destroy(obj, 0);
		}

		public static void Destroy(Object obj, float t) {
			Engine.Schedule(obj, t);
		}

		/// <summary>
		/// A live copy of the original's GameObject, with copies of its components, at the given place;
		/// returns the copy's component of the original's type.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = ((Component)original).gameObject;
			GameObject copy = new GameObject(source.name);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component component in source.components) {
				Component clone = component.Clone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			foreach (Component clone in copy.components.ToArray()) {
				Engine.Send(clone, "Awake", null);
			}
			return copy.components.First(original.GetType().IsInstanceOfType);
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true;

		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}

		public Transform transform { get; private set; }

		public Renderer renderer {
			get { return GetComponent<Renderer>(); }
		}

		/// <summary>
		/// Adds the component and calls its Awake at once.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			Engine.Send(component, "Awake", null);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Only the flag changes, and OnEnable or OnDisable is not sent as in Unity.
		/// </summary>
		public void SetActive(bool value) {
			activeSelf = value;
		}

		public void SendMessage(string methodName) {
			SendMessage(methodName, null);
		}

		/// <summary>
		/// Calls the named method, private or not, on every script of this object.
		/// </summary>
		public void SendMessage(string methodName, object value) {
			// A method no script has is passed over silently, whereas Unity's SendMessage by
			// default logs an error that it found no receiver.
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray()) {
				Engine.Send(script, methodName, new[] { value });
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public override string name {
			get { return gameObject.name; }
		}

		public Rigidbody rigidbody {
			get { return GetComponent<Rigidbody>(); }
		}

		public AudioSource audio {
			get { return GetComponent<AudioSource>(); }
		}

		public Animation animation {
			get { return GetComponent<Animation>(); }
		}

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		internal Component Clone() {
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 forward {
			get { return rotation * Vector3.forward; }
		}

		/// <summary>
		/// Moves in the object's own space.
		/// </summary>
		public void Translate(Vector3 translation) {
			position += rotation * translation;
		}

		public void Translate(float x, float y, float z) {
			Translate(new Vector3(x, y, z));
		}

		/// <summary>
		/// Turns about an axis of the object's own space.
		/// </summary>
		public void Rotate(Vector3 axis, float angle) {
			rotation = rotation * Quaternion.AngleAxis(angle, axis);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle) {
			rotation = rotation * Quaternion.AngleAxis(yAngle, Vector3.up) * Quaternion.AngleAxis(xAngle, Vector3.right) * Quaternion.AngleAxis(zAngle, Vector3.forward);
		}
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public static readonly Vector3 forward = new Vector3(0, 0, 1);
		public static readonly Vector3 back = new Vector3(0, 0, -1);
		public static readonly Vector3 up = new Vector3(0, 1, 0);
		public static readonly Vector3 down = new Vector3(0, -1, 0);
		public static readonly Vector3 left = new Vector3(-1, 0, 0);
		public static readonly Vector3 right = new Vector3(1, 0, 0);

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a) {
			return new Vector3(-a.x, -a.y, -a.z);
		}

		public static Vector3 operator *(Vector3 a, float d) {
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public override string ToString() {
			return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Quaternion {
		float x, y, z, w;

		internal static readonly Quaternion identity = new Quaternion(0, 0, 0, 1);

		Quaternion(float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		internal static Quaternion AngleAxis(float angle, Vector3 axis) {
			double half = angle * Math.PI / 360;
			float scale = (float)(Math.Sin(half) / Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z));
			return new Quaternion(axis.x * scale, axis.y * scale, axis.z * scale, (float)Math.Cos(half));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) {
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 point) {
			Quaternion turned = rotation * new Quaternion(point.x, point.y, point.z, 0) * new Quaternion(-rotation.x, -rotation.y, -rotation.z, rotation.w);
			return new Vector3(turned.x, turned.y, turned.z);
		}
	}

	public struct Color {
		float r, g, b;

		public static readonly Color black = new Color(0, 0, 0);
		public static readonly Color cyan = new Color(0, 1, 1);
		public static readonly Color green = new Color(0, 1, 0);

		Color(float r, float g, float b) {
			this.r = r;
			this.g = g;
			this.b = b;
		}
	}

	public struct Rect {
		float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		internal bool Contains(float pointX, float pointY) {
			return pointX >= x && pointX < x + width && pointY >= y && pointY < y + height;
		}
	}

	public struct Ray {
		internal Vector3 origin;
		internal Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction * (1 / (float)Math.Sqrt(direction.x * direction.x + direction.y * direction.y + direction.z * direction.z));
		}
	}

	public struct RaycastHit {
		public Collider collider { get; internal set; }
	}

	public class Collision {
		public GameObject gameObject { get; internal set; }
	}

	public class Collider : Component {
	}

	public static class Physics {

		/// <summary>
		/// Hits the nearest object with a Collider whose box (its position and scale) the ray enters
		/// within maxDistance; a box the ray starts in is not hit.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit();
			float nearest = maxDistance;
			foreach (GameObject target in Engine.objects) {
				Collider collider = target.GetComponent<Collider>();
				float distance;
				// The box is an axis-aligned box built from the position and scale, ignoring
				// rotation and the collider's shape, unlike Unity, which tests the collider's
				// real, rotated shape.
				if (collider && target.activeSelf && Enters(ray, target.transform, out distance) && distance <= nearest) {
					nearest = distance;
					hitInfo.collider = collider;
				}
			}
			return hitInfo.collider;
		}

		static bool Enters(Ray ray, Transform box, out float distance) {
			float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z };
			float[] direction = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] centre = { box.position.x, box.position.y, box.position.z };
			float[] size = { box.localScale.x, box.localScale.y, box.localScale.z };
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++) {
				float low = centre[i] - size[i] / 2 - origin[i], high = centre[i] + size[i] / 2 - origin[i];
				if (direction[i] == 0) {
					if (low > 0 || high < 0) {
						far = float.NegativeInfinity;
					}
					continue;
				}
				near = Math.Max(near, Math.Min(low / direction[i], high / direction[i]));
				far = Math.Min(far, Math.Max(low / direction[i], high / direction[i]));
			}
			distance = near;
			return near <= far && near >= 0;
		}
	}

	public class Rigidbody : Component {
		public float drag;
		public bool useGravity = true;
		public float mass = 1;
		/// <summary>
		/// Velocity changes only through AddForce in Engine.Step and never moves the transform, and
		/// useGravity and drag do nothing, unlike Unity's physics, which moves the body, pulls it
		/// down and slows it.
		/// </summary>
		public Vector3 velocity;
		internal Vector3 force;

		public Vector3 position {
			get { return transform.position; }
			set { transform.position = value; }
		}

		/// <summary>
		/// The force acts at the next physics step: velocity changes by force / mass over the step.
		/// </summary>
		public void AddForce(Vector3 force) {
			this.force += force;
		}
	}

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
		}

		public void Pause() {
			isPlaying = false;
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class Animation : Behaviour {
		/// <summary>
		/// The clip last played or cross-faded to.
		/// </summary>
		public string clip { get; private set; }

		public void CrossFade(string animation) {
			clip = animation;
		}

		public void Play(string animation) {
			clip = animation;
		}
	}

	public class Light : Behaviour {
	}

	public class Renderer : Component {
		/// <summary>
		/// Copies made by Instantiate share this one Material through MemberwiseClone, whereas
		/// Unity's renderer.material gives each renderer its own copy.
		/// </summary>
		public Material material = new Material();
	}

	public class MeshRenderer : Renderer {
	}

	public class Material : Object {
		public Color color;
	}

	public class Texture2D : Object {
	}

	public enum KeyCode {
		W, S, D, A, K, L, R, T, U, J, E, Alpha0, Alpha1, Space
	}

	public static class Input {
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
		internal static (float x, float y)? click;

		public static bool GetKey(KeyCode key) {
			return held.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key) {
			return down.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key) {
			return up.Contains(key);
		}

		public static bool GetButton(string buttonName) {
			// Any other button name gives false, unlike Unity, which throws for a button not set
			// up in its input settings.
			return buttonName == "Jump" && GetKey(KeyCode.Space);
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Screen {
		/// <summary>
		/// Fixed sizes, whereas Unity's Screen reports the actual window.
		/// </summary>
		public static readonly int width = 800;
		public static readonly int height = 600;
	}

	public static class GUI {
		public static void Box(Rect position, string text) {
		}

		/// <summary>
		/// True in the frame of a click inside the button.
		/// </summary>
		public static bool Button(Rect position, Texture2D image) {
			return Input.click.HasValue && position.Contains(Input.click.Value.x, Input.click.Value.y);
		}
	}

	/// <summary>
	/// Ints kept in memory; Save writes them to a file outside the checkout, read back at the next start.
	/// </summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		static string file;

		static PlayerPrefs() {
			Open(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-stand-in", "PlayerPrefs.txt"));
		}

		/// <summary>
		/// For the host: keeps the prefs in this file from now on and reads back what it holds, as a start does.
		/// </summary>
		public static void Open(string path) {
			file = path;
			ints.Clear();
			if (File.Exists(path)) {
				foreach (string line in File.ReadAllLines(path)) {
					int split = line.LastIndexOf('=');
					ints[line.Substring(0, split)] = int.Parse(line.Substring(split + 1));
				}
			}
		}

		public static void SetInt(string key, int value) {
			ints[key] = value;
		}

		public static int GetInt(string key) {
			int value;
			ints.TryGetValue(key, out value);
			return value;
		}

		public static void Save() {
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllLines(file, ints.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	public static class Application {
		/// <summary>
		/// No browser here: prints the address.
		/// </summary>
		public static void OpenURL(string url) {
			Console.WriteLine("OpenURL " + url);
		}
	}

	public static class QualitySettings {
		public static int masterTextureLimit;
		public static int antiAliasing;
	}

	public static class Random {
		static readonly System.Random generator = new System.Random();

		/// <summary>
		/// From min to max, max left out.
		/// </summary>
		public static int Range(int min, int max) {
			return generator.Next(min, max);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}

		public static void DrawRay(Vector3 start, Vector3 dir) {
		}
	}
}
