// Stand-in for the Unity engine, which can't be had here: the objects of a scene and their
// components, with only the members that the game's scripts and the example call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		// Copies an object or a prefab, with its components and children, as a live object.
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation){
			GameObject copy = original.Copy (null);
			copy.transform.position = position;
			return copy;
		}
		public static void Destroy (GameObject obj){
			// Takes the object and its children out at once; Unity destroys them at the end of the
			// current frame.
			Engine.Objects.RemoveAll (o => o.transform.IsChildOf (obj.transform));
			obj.transform.parent = null;
		}
	}
	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public GameObject (string name){
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.Objects.Add (this);
		}
		/// <summary>
		/// Only sets the flag; Unity also calls OnEnable or OnDisable on the scripts.
		/// </summary>
		public void SetActive (bool value){ activeSelf = value; }
		public T AddComponent<T> () where T : Component, new (){
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}
		public T GetComponent<T> (){ return components.OfType<T> ().FirstOrDefault (); }
		public static GameObject Find (string name){
			return Engine.Objects.FirstOrDefault (o => o.activeInHierarchy && o.name == name);
		}
		public static GameObject FindWithTag (string tag){
			return Engine.Objects.FirstOrDefault (o => o.activeInHierarchy && o.tag == tag);
		}
		internal GameObject Copy (Transform parent){
			GameObject copy = new GameObject (name) { tag = tag, activeSelf = activeSelf };
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.eulerAngles = transform.eulerAngles;
			foreach (Component c in components.Where (c => c != transform)) {
				Component k = c.Clone ();
				k.gameObject = copy;
				copy.components.Add (k);
			}
			foreach (Transform child in transform.children.ToList ()) child.gameObject.Copy (copy.transform);
			return copy;
		}
	}
	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> (){ return gameObject.GetComponent<T> (); }
		internal virtual Component Clone (){ return (Component)MemberwiseClone (); }
	}
	public class Behaviour : Component {
		public bool enabled = true;
		public bool isActiveAndEnabled { get { return enabled && gameObject.activeInHierarchy; } }
	}
	public class MonoBehaviour : Behaviour {
		internal bool started;
		public static void print (object message){ Console.WriteLine (message); }
		internal override Component Clone (){
			MonoBehaviour copy = (MonoBehaviour)base.Clone ();
			copy.started = false;
			return copy;
		}
		// Calls the script's own message method (Start, Update, OnTriggerEnter...), if it has one.
		internal void Call (string message, params object[] args){
			MethodInfo method = GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) method.Invoke (this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
	public class Transform : Component {
		public Vector3 localPosition;
		public Vector3 eulerAngles;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();
		// A child keeps its local position, so it moves with its parent.
		public Transform parent {
			get { return parentTransform; }
			// Unity's parent setter keeps the world position instead.
			set {
				if (parentTransform != null) parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null) value.children.Add (this);
			}
		}
		public Vector3 position {
			// Only the parent's position is added; Unity also applies the parent's rotation and
			// scale.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}
		public void Rotate (float x, float y, float z){ eulerAngles = eulerAngles + new Vector3 (x, y, z); }
		public bool IsChildOf (Transform other){ return this == other || parent != null && parent.IsChildOf (other); }
	}
	public class Renderer : Component {
		public Material material;
	}
	public class Material : Object {
		public Color color = new Color (1, 1, 1);
		public Vector2 mainTextureOffset;
	}
	public class Sprite : Object {
	}
	public class Collider : Component {
	}
	public class BoxCollider : Collider {
		public Vector3 size = new Vector3 (1, 1, 1);
		internal bool Overlaps (BoxCollider other){
			Vector3 apart = transform.position - other.transform.position, reach = (size + other.size) * 0.5f;
			return Math.Abs (apart.x) < reach.x && Math.Abs (apart.y) < reach.y && Math.Abs (apart.z) < reach.z;
		}
	}
}
