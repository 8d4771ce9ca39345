// Stand-in for the Unity engine (UnityEngine): only the members the game's scripts call, done
// plainly. Unity itself is not rebuilt: there is no renderer, no speaker and no frame loop; the
// example program plays the player's part (builds scenes, sends Unity's messages, turns lines into taps).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LitJson;

namespace UnityEngine {
	public class Object {
		public string name;

		public static void DontDestroyOnLoad (Object target) {
			GameObject gameObject = target as GameObject ?? ((Component)target).gameObject;
			gameObject.transform.root.gameObject.keep = true;
		}
	}

	public sealed class GameObject : Object {
		// every object of the loaded scenes, in the order they were made
		internal static readonly List<GameObject> all = new List<GameObject> ();
		internal bool keep;
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name, params Type[] components) {
			this.name = name;
			AddComponent (components.Contains (typeof(RectTransform)) ? typeof(RectTransform) : typeof(Transform));
			foreach (Type type in components.Where (t => t != typeof(RectTransform))) {
				AddComponent (type);
			}
			all.Add (this);
		}

		public Transform transform => (Transform)components[0];
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive (bool value) {
			active = value;
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof(T));
		}

		public Component AddComponent (Type type) {
			Component component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public static GameObject Find (string name) {
			return all.FirstOrDefault (g => g.name == name && g.activeInHierarchy);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
	}

	public class Transform : Component {
		internal readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;
		public Vector3 position;

		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
			}
		}

		public Transform root => parent == null ? this : parent.root;

		// "a/b/c" from this transform; inactive children are found too
		public Transform FindChild (string path) {
			Transform found = this;
			foreach (string part in path.Split ('/')) {
				found = found?.children.FirstOrDefault (c => c.gameObject.name == part);
			}
			return found;
		}
	}

	public class RectTransform : Transform {
		public Vector2 sizeDelta;
	}

	// a plain camera: world units are screen pixels
	public class Camera : Behaviour {
		public static Camera main { get; } = new Camera ();

		public Vector3 WorldToScreenPoint (Vector3 position) {
			return position;
		}
	}

	public static class Screen {
		public static int width { get; private set; } = 1080;
		public static int height { get; private set; } = 1920;

		public static void SetResolution (int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
		}
	}

	public record struct Vector2 (float x, float y) {
		public static Vector2 operator + (Vector2 a, Vector2 b) => new Vector2 (a.x + b.x, a.y + b.y);
		public static Vector2 operator - (Vector2 a, Vector2 b) => new Vector2 (a.x - b.x, a.y - b.y);
		public static implicit operator Vector2 (Vector3 v) => new Vector2 (v.x, v.y);
	}

	public record struct Vector3 (float x, float y, float z);

	public record struct Color (float r, float g, float b, float a) {
		public static Color white => new Color (1, 1, 1, 1);
		public static Color gray => new Color (0.5f, 0.5f, 0.5f, 1);
		public static Color grey => gray;
	}

	public enum RuntimePlatform {
		OSXEditor, OSXPlayer, OSXWebPlayer, WindowsWebPlayer, IPhonePlayer, Android
	}

	public static class Application {
		// the level LoadLevel asked for; the player loads it once the current tap is over
		internal static string levelToLoad;

		// Android unless a test sets another
		public static RuntimePlatform platform { get; internal set; } = RuntimePlatform.Android;
		public static string streamingAssetsPath => Path.Combine (AppContext.BaseDirectory, "StreamingAssets");
		public static string loadedLevelName { get; internal set; }

		// the save folder: the PERSISTENT_DATA_PATH setting, else ./save
		public static string persistentDataPath {
			get {
				string path = Environment.GetEnvironmentVariable ("PERSISTENT_DATA_PATH") ?? Path.GetFullPath ("save");
				Directory.CreateDirectory (path);
				return path;
			}
		}

		public static void LoadLevel (string name) {
			levelToLoad = name;
		}
	}

	public class WWW {
		public string text { get; }

		public WWW (string url) {
			text = File.ReadAllText (new Uri (url).LocalPath);
		}
	}

	public class Sprite : Object {
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		// no speaker here: what would be heard is printed
		public void PlayOneShot (AudioClip clip) {
			Console.WriteLine ("(sound) " + clip?.name);
		}
	}

	public class ScriptableObject : Object {
		public static T CreateInstance<T> () where T : ScriptableObject {
			return Activator.CreateInstance<T> ();
		}
	}

	// reads Resources/ beside the program: a .png is a Sprite, a .wav an AudioClip, and a .json
	// fills a ScriptableObject's public fields (JSON standing in for Unity's asset format)
	public static class Resources {
		public static Object Load (string path, Type type) {
			string file = Path.Combine (AppContext.BaseDirectory, "Resources", path);
			string extension = typeof(Sprite).IsAssignableFrom (type) ? ".png" : typeof(AudioClip).IsAssignableFrom (type) ? ".wav" : ".json";
			if (!File.Exists (file + extension)) {
				return null;
			}
			Object asset = extension == ".json" ? (Object)JsonMapper.ToObject (File.ReadAllText (file + extension), type) : (Object)Activator.CreateInstance (type);
			asset.name = Path.GetFileName (path);
			return asset;
		}

		public static T Load<T> (string path) where T : Object {
			return (T)Load (path, typeof(T));
		}

		public static void UnloadAsset (Object assetToUnload) {
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute {
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class HideInInspector : Attribute {
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();

		// the upper bound is excluded
		public static int Range (int min, int max) {
			return random.Next (min, max);
		}
	}
}

namespace UnityEngine.UI {
	public class Graphic : Behaviour {
		public Color color = Color.white;
	}

	public class Text : Graphic {
		public string text;
	}

	public class Image : Graphic {
		public Sprite sprite;
	}

	public class Button : Behaviour {
		public bool interactable = true;
		public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent ();

		public class ButtonClickedEvent {
			readonly List<Action> calls = new List<Action> ();

			public void AddListener (Action call) {
				calls.Add (call);
			}

			public void RemoveAllListeners () {
				calls.Clear ();
			}

			public void Invoke () {
				foreach (Action call in calls.ToArray ()) {
					call ();
				}
			}
		}
	}

	public class CanvasScaler : Behaviour {
		public Vector2 referenceResolution = new Vector2 (800, 600);
	}

	public class GraphicRaycaster : Behaviour {
	}
}
