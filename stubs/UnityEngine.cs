// Stand-in for the Unity engine (UnityEngine), which can't run here: not the engine, only the members
// that the game's scripts and the example (which plays the engine's part) call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// Only null gives false here. In Unity a destroyed object also gives false.
		/// </summary>
		public static implicit operator bool (Object o) {
			return o != null;
		}

		/// <summary>
		/// The rotation argument is ignored here. Unity gives the clone that rotation.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			var source = (GameObject)original;
			var clone = new GameObject(source.name + "(Clone)");
			clone.tag = source.tag;
			clone.transform.position = position;
			clone.transform.localScale = source.transform.localScale;
			foreach(var c in source.components){
				clone.components.Add(c.CloneTo(clone));
			}
			return clone;
		}
	}

	public class GameObject : Object {
		// The running scene: the engine's own list, which the example fills and empties.
		public static List<GameObject> scene = new List<GameObject>();
		public string tag = "Untagged";
		public Transform transform = new Transform();
		public List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			scene.Add(this);
		}

		public static GameObject Find (string name) {
			return scene.Find(go => go.name == name);
		}

		public virtual Component GetComponent (Type type) {
			return components.Find(type.IsInstanceOfType);
		}

		public virtual T AddComponent<T> () where T : Component, new() {
			var c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		internal Component CloneTo (GameObject go) {
			var c = (Component)MemberwiseClone();
			c.gameObject = go;
			return c;
		}
	}

	public class Collider : Component {
		public Vector3 size;
	}

	public class MonoBehaviour : Component {
		// Runs the coroutine to its end at once: its waits are not kept.
		public virtual void StartCoroutine (IEnumerator routine) {
			while(routine.MoveNext()){
			}
		}
	}

	public class Transform {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;

		/// <summary>
		/// Angles add up without wrapping here. Unity reads eulerAngles back within 0 to 360.
		/// </summary>
		public virtual void Rotate (Vector3 angles) {
			eulerAngles = new Vector3(eulerAngles.x + angles.x, eulerAngles.y + angles.y, eulerAngles.z + angles.z);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion {
		public static Quaternion identity;
	}

	public struct Color {
		public float r, g, b;
		public static Color gray = new Color { r = 0.5f, g = 0.5f, b = 0.5f };
		public static Color black;
	}

	public struct Ray {
		public Vector3 origin, direction;
	}

	public struct RaycastHit {
		public Collider collider;
	}

	// An orthographic camera at z -10 looking along z: one world unit a pixel, the 480 x 800 screen centred on the origin.
	public class Camera {
		public static Camera main = new Camera();

		public virtual Vector3 ScreenToWorldPoint (Vector3 p) {
			return new Vector3(p.x - 240, p.y - 400, p.z - 10);
		}

		public virtual Ray ScreenPointToRay (Vector3 p) {
			return new Ray { origin = ScreenToWorldPoint(p), direction = new Vector3(0, 0, 1) };
		}
	}

	public static class Physics {
		public static bool Raycast (Ray ray, out RaycastHit hit, float maxDistance) {
			hit = new RaycastHit();
			float nearest = maxDistance;
			foreach(var go in GameObject.scene){
				var c = (Collider)go.GetComponent(typeof(Collider));
				Vector3 p = go.transform.position;
				float distance = p.z - ray.origin.z;
				if(c && distance >= 0 && distance <= nearest && Math.Abs(ray.origin.x - p.x) <= c.size.x / 2 && Math.Abs(ray.origin.y - p.y) <= c.size.y / 2){
					nearest = distance;
					hit.collider = c;
				}
			}
			return hit.collider;
		}
	}

	// A tap presses and lifts the button within one frame.
	public static class Input {
		public static bool tapped;
		public static Vector3 mousePosition;

		public static bool GetMouseButtonDown (int button) {
			return tapped;
		}

		public static bool GetMouseButton (int button) {
			return tapped;
		}

		public static bool GetMouseButtonUp (int button) {
			return tapped;
		}
	}

	public static class Time {
		public static float timeScale = 1, deltaTime;
	}

	public static class Application {
		public static string loadedLevelName, levelToLoad;

		// Takes effect at the end of the frame, when the engine loads levelToLoad.
		public static void LoadLevel (string name) {
			levelToLoad = name;
		}

		public static void OpenURL (string url) {
			Console.WriteLine("OpenURL " + url);
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt (string key, int defaultValue = 0) {
			return HasKey(key) ? (int)prefs[key] : defaultValue;
		}

		public static void SetInt (string key, int value) {
			prefs[key] = value;
		}

		public static string GetString (string key) {
			return HasKey(key) ? (string)prefs[key] : "";
		}

		public static void SetString (string key, string value) {
			prefs[key] = value;
		}

		public static bool HasKey (string key) {
			return prefs.ContainsKey(key);
		}

		public static void DeleteAll () {
			prefs.Clear();
		}

		public static void Save () {
		}
	}

	public class WaitForSeconds {
		public WaitForSeconds (float seconds) {
		}
	}

	// The Android bridge: no phone here, so a call is written to the console.
	public class AndroidJavaObject {
		protected string className;

		public AndroidJavaObject (string className) {
			this.className = className;
		}

		public virtual void Call (string methodName, params object[] args) {
			Console.WriteLine(className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}

		public override string ToString () {
			return className;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) : base(className) {
		}

		public virtual T GetStatic<T> (string fieldName) {
			return (T)(object)new AndroidJavaObject(className + "." + fieldName);
		}
	}
}
