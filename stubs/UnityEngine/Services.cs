// Stand-in for the Unity engine (not Unity itself): colliders, sound, UI text, saved settings,
// loaded resources, and the ad service, which is not rebuilt.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	/// <summary>A sphere; the engine sends OnTriggerStay to both sides of each overlap where one has a Rigidbody.</summary>
	public class Collider : Component {
		public float radius = 0.5f;
	}

	public class Rigidbody : Component {
	}

	/// <summary>Plays no sound: keeps whether it plays and how far in, and whether it is muted.</summary>
	public class AudioSource : Component {
		public bool mute, isPlaying;
		public float time;

		public void Play() {
			isPlaying = true;
			time = 0;
		}
	}

	/// <summary>Kept in a text file, one "key=value" a line.</summary>
	public static class PlayerPrefs {
		static string path_ = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		public static string path {
			get { return path_; }
			set { path_ = value; values = null; }
		}

		static Dictionary<string, int> Values {
			get {
				return values ??= File.Exists(path_)
					? File.ReadAllLines(path_).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
					: new Dictionary<string, int>();
			}
		}

		public static int GetInt(string key, int defaultValue) { return Values.TryGetValue(key, out var v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void Save() { File.WriteAllLines(path_, Values.Select(p => p.Key + "=" + p.Value)); }
	}

	/// <summary>Loads a file under the program's Resources folder as a prefab named after it; null when there is none.</summary>
	public static class Resources {
		public static Object Load(string path) {
			var folder = Path.GetDirectoryName(Path.Combine(AppContext.BaseDirectory, "Resources", path));
			if (!Directory.Exists(folder) || !Directory.EnumerateFiles(folder, Path.GetFileName(path) + ".*").Any()) return null;
			return Engine.Prefab(new GameObject(Path.GetFileName(path)));
		}

		public static void UnloadUnusedAssets() {
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text = "";
	}
}

namespace UnityEngine.Advertisements {
	/// <summary>The ad service is not rebuilt: never ready unless a test makes it so; Show only counts.</summary>
	public static class Advertisement {
		public static bool ready;
		public static int shown;

		public static void Initialize(string gameId, bool testMode) {
		}

		public static bool isReady() { return ready; }
		public static void Show() { shown++; }
	}
}
