// Stand-in for the Unity engine's player loop (not Unity itself): the scene, prefabs, frames and
// trigger contacts, for the host program that starts the game.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly HashSet<GameObject> destroyed = new HashSet<GameObject>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Empties the scene, as loading a new one does.</summary>
		public static void Clear() {
			scene.Clear();
			destroyed.Clear();
		}

		/// <summary>Takes the object and its children out of the scene: never found, updated or hit, only copied.</summary>
		public static GameObject Prefab(GameObject obj) {
			foreach (var o in Tree(obj)) scene.Remove(o);
			return obj;
		}

		/// <summary>
		/// One frame: Awake then Start of every behaviour not yet started, all Awakes first; the
		/// trigger contacts; Update of every active object; then the pending Destroys.
		/// </summary>
		public static void Frame(float deltaTime) {
			Time.deltaTime = deltaTime;
			var live = scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (var b in live.Where(b => !b.awoken)) { b.awoken = true; Call(b, "Awake"); }
			foreach (var b in live.Where(b => !b.started)) { b.started = true; Call(b, "Start"); }

			var colliders = scene.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Collider>()).Where(c => c != null).ToList();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i], b = colliders[j];
					if ((a.GetComponent<Rigidbody>() != null || b.GetComponent<Rigidbody>() != null)
						&& (a.transform.position - b.transform.position).magnitude < a.radius + b.radius) {
						a.gameObject.SendMessage("OnTriggerStay", b);
						b.gameObject.SendMessage("OnTriggerStay", a);
					}
				}

			foreach (var b in live.Where(b => b.gameObject.activeInHierarchy)) Call(b, "Update");
			foreach (var o in scene) {
				var audio = o.GetComponent<AudioSource>();
				if (audio != null && audio.isPlaying) audio.time += deltaTime;
			}

			foreach (var o in destroyed.SelectMany(Tree).ToList()) {
				scene.Remove(o);
				o.transform.parent?.children.Remove(o.transform);
			}
			destroyed.Clear();
		}

		static IEnumerable<GameObject> Tree(GameObject obj) {
			return new[] { obj }.Concat(obj.transform.children.SelectMany(c => Tree(c.gameObject)));
		}

		/// <summary>Calls the named method, private ones too, when the component's class has it.</summary>
		internal static void Call(Component target, string name, object value = null) {
			var key = (target.GetType(), name);
			if (!methods.TryGetValue(key, out var m))
				methods[key] = m = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { value });
		}
	}
}
