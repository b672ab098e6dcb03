// Engine stand-in (not the engine): objects, components and the scene graph, written from what the
// scripts in src/ call and what the host in example/ needs to build a scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		// A destroyed object counts as missing, as a null one does.
		public static implicit operator bool(Object o)
		{
			return (object)o != null && !o.destroyed;
		}

		public static void Destroy(Object obj)
		{
			Engine.Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			Engine.Destroy(obj, t);
		}

		public static Object Instantiate(Object original)
		{
			var copy = Engine.Clone((GameObject)original, null);
			Engine.Created(copy);
			return copy;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var copy = Engine.Clone((GameObject)original, null);
			copy.transform.position = position;
			copy.transform.eulerAngles = rotation.eulerAngles;
			Engine.Created(copy);
			return copy;
		}

		internal object Copy()
		{
			return MemberwiseClone();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}

		// This object's components of type T, then its children's.
		public T[] GetComponentsInChildren<T>() where T : class
		{
			return gameObject.GetComponents<T>().Concat(transform.children.SelectMany(c => c.GetComponentsInChildren<T>())).ToArray();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		// Runs the named IEnumerator method of this script up to its first yield, then on each frame
		// after Update until it ends.
		public void StartCoroutine(string methodName)
		{
			Engine.StartCoroutine(this, (IEnumerator)Engine.Call(this, methodName));
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf = true;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool inScene;

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			if (inScene)
				Engine.objects.Add(this);
		}

		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value && inScene)
				Engine.Wake(this);
		}

		public T GetComponent<T>() where T : class
		{
			return GetComponents<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() where T : class
		{
			return components.OfType<T>().ToArray();
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		// Adds the components that the type requires first, and wakes the script at once when the
		// object is already in a running scene.
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(c => r.type.IsInstanceOfType(c)))
					AddComponent(r.type);
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (inScene && !Engine.building && activeInHierarchy)
				Engine.Wake(component);
			return component;
		}

		// Calls the named method on each script of this object that has it.
		public void SendMessage(string methodName)
		{
			Engine.Send(this, methodName, null);
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 lossyScale { get { return parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale); } }

		// A child sits at its local position scaled by its parent's scale, so a flipped parent
		// mirrors its children.
		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + Vector3.Scale(parent.lossyScale, localPosition); }
			set
			{
				if (parent == null)
				{
					localPosition = value;
					return;
				}
				var s = parent.lossyScale;
				var d = value - parent.position;
				localPosition = new Vector3(d.x / s.x, d.y / s.y, d.z / s.z);
			}
		}

		// Keeps the world position, as the engine does.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				var p = position;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				position = p;
			}
		}

		public int GetChildCount()
		{
			return children.Count;
		}

		public void Rotate(Vector3 eulers)
		{
			eulerAngles = Vector3.Repeat(eulerAngles + eulers, 360f);
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			position = point + Vector3.Rotate(position - point, axis, angle);
			Rotate(axis * angle);
		}
	}

	// Marks the components that a script needs beside it; AddComponent adds them.
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type type;

		public RequireComponent(Type type)
		{
			this.type = type;
		}
	}
}
