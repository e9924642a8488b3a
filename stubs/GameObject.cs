// A stand-in for the Unity engine: objects, components, behaviours and the transform hierarchy.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
	}

	/// <summary>
	/// An object of the loaded scene with its components; it always has a transform.
	/// </summary>
	public class GameObject : Object
	{
		public string tag = "Untagged";

		private List<Component> lComponents = new List<Component>();
		private bool bActive = true;

		/// <summary>
		/// Makes a new object in the loaded scene.
		/// </summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			Engine.lObjects.Add(this);
		}

		public Transform transform { get; private set; }

		public bool activeSelf { get { return bActive; } }

		public void SetActive(bool value)
		{
			bActive = value;
		}

		/// <summary>
		/// The first active object of the loaded scene with that name, else null.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject oObject in Engine.lObjects)
			{
				if (oObject.bActive && oObject.name == name)
					return oObject;
			}
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T oComponent = new T();
			oComponent.gameObject = this;
			lComponents.Add(oComponent);
			return oComponent;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component oComponent in lComponents)
			{
				if (oComponent is T)
					return (T)oComponent;
			}
			return null;
		}

		/// <summary>
		/// The first component whose type has that name, else null.
		/// </summary>
		public Component GetComponent(string type)
		{
			foreach (Component oComponent in lComponents)
			{
				if (oComponent.GetType().Name == type)
					return oComponent;
			}
			return null;
		}

		public T[] GetComponents<T>() where T : Component
		{
			List<T> lFound = new List<T>();
			foreach (Component oComponent in lComponents)
			{
				if (oComponent is T)
					lFound.Add((T)oComponent);
			}
			return lFound.ToArray();
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
	}

	/// <summary>
	/// A part of an object; its name and tag are the object's.
	/// </summary>
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public Component GetComponent(string type)
		{
			return gameObject.GetComponent(type);
		}

		public Renderer renderer { get { return gameObject.renderer; } }
		public Light light { get { return gameObject.light; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	/// <summary>
	/// A script; the frame loop calls its Start, Update and OnGUI.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool bStarted;
	}

	/// <summary>
	/// Position and rotation, kept relative to the parent so a child moves and turns with it; scale
	/// is not inherited.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 localScale = new Vector3(1.0f, 1.0f, 1.0f);

		private Vector3 vLocalPosition;
		private Quaternion qLocalRotation = Quaternion.identity;
		private Transform oParent;

		public Vector3 position
		{
			get
			{
				if (oParent == null)
					return vLocalPosition;
				return oParent.position + oParent.rotation * vLocalPosition;
			}
			set
			{
				if (oParent == null)
					vLocalPosition = value;
				else
					vLocalPosition = Quaternion.Inverse(oParent.rotation) * (value - oParent.position);
			}
		}

		/// <summary>
		/// A zero quaternion set here becomes the identity.
		/// </summary>
		public Quaternion rotation
		{
			get
			{
				if (oParent == null)
					return qLocalRotation;
				return oParent.rotation * qLocalRotation;
			}
			set
			{
				Quaternion qWorld = value.normalized;
				if (oParent == null)
					qLocalRotation = qWorld;
				else
					qLocalRotation = (Quaternion.Inverse(oParent.rotation) * qWorld).normalized;
			}
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

		/// <summary>
		/// Setting the parent keeps the world position and rotation.
		/// </summary>
		public Transform parent
		{
			get { return oParent; }
			set
			{
				Vector3 vWorld = position;
				Quaternion qWorld = rotation;
				oParent = value;
				position = vWorld;
				rotation = qWorld;
			}
		}

		/// <summary>
		/// Moves along the object's own axes.
		/// </summary>
		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public void Translate(float x, float y, float z)
		{
			Translate(new Vector3(x, y, z));
		}

		/// <summary>
		/// Turns about the object's own axes.
		/// </summary>
		public void Rotate(Vector3 eulers)
		{
			rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
		}
	}
}
