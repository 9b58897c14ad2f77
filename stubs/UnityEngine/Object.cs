// Stand-in for Unity's object model (UnityEngine.Object, Component, MonoBehaviour, GameObject):
// only the members the game's scripts call; Engine runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int lastId;
		internal readonly int id = ++lastId;
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object exists)
		{
			return exists != null && !exists.destroyed;
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			if (obj != null)
				Engine.destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		public static Object Instantiate(Object original)
		{
			Transform source = ((original as GameObject) ?? ((Component)original).gameObject).transform;
			return Instantiate(original, source.position, source.rotation);
		}

		// A copy of the object with its children and components, in the scene, named "<name>(Clone)";
		// fields that point inside the copied tree point at the copy, as in Unity.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (original as GameObject) ?? ((Component)original).gameObject;
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			GameObject copy = Copy(source, copies);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Object made in copies.Values)
			{
				for (Type type = made.GetType(); made is MonoBehaviour && type != typeof(MonoBehaviour); type = type.BaseType)
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						Object value = field.GetValue(made) as Object;
						Object inCopy;
						if (value != null && copies.TryGetValue(value, out inCopy))
							field.SetValue(made, inCopy);
					}
			}
			copy.Join();
			return copies[original];
		}

		static GameObject Copy(GameObject source, Dictionary<Object, Object> copies)
		{
			GameObject copy = new GameObject(source.name, false);
			copy.tag = source.tag;
			copy.activeSelf = source.activeSelf;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			copies[source] = copy;
			copies[source.transform] = copy.transform;
			foreach (Component part in source.components)
			{
				if (part is Transform)
					continue;
				Component made = (Component)part.MemberwiseClone();
				made.gameObject = copy;
				// Unlike Unity, which runs Awake on an active copy's behaviours inside
				// Instantiate, this stub clears awoken so that Awake and Start wait for the next
				// Engine.Step.
				if (made is MonoBehaviour)
					((MonoBehaviour)made).awoken = false;
				if (made is Renderer)
					((Renderer)made).material = ((Renderer)part).material.Copy();
				copy.components.Add(made);
				copies[part] = made;
			}
			foreach (Transform child in source.transform)
				Copy(child.gameObject, copies).transform.Attach(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public bool active { get { return gameObject.active; } set { gameObject.active = value; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Animation animation { get { return gameObject.animation; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Collider collider { get { return gameObject.collider; } }

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Run(this, routine);
		}

		public void StartCoroutine_Auto(IEnumerator routine)
		{
			Engine.Run(this, routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		internal bool inScene;
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool join)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			if (join)
				Join();
		}

		internal void Join()
		{
			inScene = true;
			Engine.objects.Add(this);
			foreach (Transform child in transform)
				child.gameObject.Join();
		}

		public bool active { get { return activeSelf; } set { activeSelf = value; } }
		internal bool activeInHierarchy { get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		/// <summary>
		/// In this stub, renderer and animation add the component when it is missing, where Unity's
		/// properties give null.
		/// </summary>
		public Renderer renderer { get { return GetComponent<Renderer>() ?? AddComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>() ?? AddComponent<Animation>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		public Component AddComponent(Type componentType)
		{
			// Unlike Unity, which calls Awake on a new behaviour of an active object inside
			// AddComponent, this stub only adds the component. Awake and Start wait for the next
			// Engine.Step.
			Component part = (Component)Activator.CreateInstance(componentType);
			part.gameObject = this;
			components.Add(part);
			return part;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindWithTag(string tag)
		{
			// A tag that is not defined gives null in this stub, unlike Unity, which throws.
			return Engine.objects.Find(o => o.tag == tag && o.activeInHierarchy);
		}
	}
}
