// Stand-in for the Unity engine (not Unity itself): the scene objects, components and transforms
// that the game's scripts use, with only the members they (and the host) call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public string name { get; set; }

		/// <summary>A copy placed in the scene: its components with their fields, and its children.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var copy = ((GameObject)original).Copy(null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>Takes effect at the end of the frame, with the children.</summary>
		public static void Destroy(Object obj) {
			Engine.destroyed.Add((GameObject)obj);
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		public bool activeSelf = true;

		public GameObject(string name, params Type[] components) {
			this.name = name;
			Engine.scene.Add(this);
			AddComponent(typeof(Transform));
			foreach (var t in components) AddComponent(t);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>The first active object in the scene with that name; prefabs are not in the scene.</summary>
		public static GameObject Find(string name) {
			return Engine.scene.Find(o => o.name == name && o.activeInHierarchy);
		}

		public Component AddComponent(Type type) {
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		public T GetComponent<T>() where T : class {
			foreach (var c in components) if (c is T t) return t;
			return null;
		}

		public void SetActiveRecursively(bool state) {
			activeSelf = state;
			foreach (var child in transform.children) child.gameObject.SetActiveRecursively(state);
		}

		public void SendMessage(string methodName, object value = null) {
			foreach (var c in components.ToArray())
				if (c is MonoBehaviour) Engine.Call(c, methodName, value);
		}

		internal GameObject Copy(Transform parent) {
			var copy = new GameObject(name + (parent == null ? "(Clone)" : ""));
			copy.activeSelf = activeSelf;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			foreach (var c in components) if (!(c is Transform)) copy.components.Add(c.Clone(copy));
			foreach (var child in transform.children) child.gameObject.Copy(copy.transform);
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		internal bool awoken, started;

		public T GetComponent<T>() where T : class {
			return gameObject.GetComponent<T>();
		}

		internal Component Clone(GameObject owner) {
			var c = (Component)MemberwiseClone();
			c.gameObject = owner;
			c.awoken = c.started = false;
			return c;
		}
	}

	public class MonoBehaviour : Component {
	}

	public class Transform : Component, IEnumerable {
		internal readonly List<Transform> children = new List<Transform>();
		Transform parent_;
		Quaternion localRotation_ = Quaternion.identity;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		/// <summary>Setting it keeps the world position and rotation, as Unity does.</summary>
		public Transform parent {
			get { return parent_; }
			set {
				var p = position;
				var r = rotation;
				parent_?.children.Remove(this);
				parent_ = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		/// <summary>All-zero quaternions, as the scripts pass, are taken as no rotation.</summary>
		public Quaternion localRotation {
			get { return localRotation_; }
			set { localRotation_ = value.x == 0 && value.y == 0 && value.z == 0 && value.w == 0 ? Quaternion.identity : value; }
		}

		public Vector3 position {
			get { return parent_ == null ? localPosition : parent_.position + parent_.rotation * localPosition; }
			set { localPosition = parent_ == null ? value : Quaternion.Inverse(parent_.rotation) * (value - parent_.position); }
		}

		public Quaternion rotation {
			get { return parent_ == null ? localRotation : parent_.rotation * localRotation; }
			set { localRotation = parent_ == null ? value : Quaternion.Inverse(parent_.rotation) * value; }
		}

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(Vector3 translation) {
			position = position + rotation * translation;
		}

		public Transform FindChild(string name) {
			return children.Find(c => c.gameObject.name == name);
		}

		public IEnumerator GetEnumerator() {
			return children.GetEnumerator();
		}
	}
}
