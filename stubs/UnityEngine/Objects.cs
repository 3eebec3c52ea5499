// Stand-in for the Unity engine: objects, components and the scene they live in, holding only what
// the game's scripts call. Not Unity's code; PlayerLoop.cs runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// A clone of the object with a copy of each of its components, put into the scene.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name) { tag = original.tag };
			copy.SetActive(original.activeSelf);
			foreach (Component part in original.components.Skip(1))
			{
				Component clone = (Component)part.MemberwiseClone();
				clone.gameObject = copy;
				clone.started = false;
				clone.Cloned();
				copy.components.Add(clone);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>
		/// Takes the object out of the scene.
		/// </summary>
		public static void Destroy(Object obj)
		{
			PlayerLoop.objects.Remove(obj as GameObject);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		/// <summary>
		/// A new object is in the scene at once, as in Unity.
		/// </summary>
		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			PlayerLoop.objects.Add(this);
		}

		public GameObject gameObject => this;
		public Transform transform => (Transform)components[0];
		public bool activeSelf => active;

		public void SetActive(bool value)
		{
			active = value;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T part = new T { gameObject = this };
			components.Add(part);
			return part;
		}

		public static GameObject FindWithTag(string tag)
		{
			return PlayerLoop.objects.Find(o => o.active && o.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool started;

		public Transform transform => gameObject.transform;

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		internal virtual void Cloned()
		{
		}
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine)
		{
			PlayerLoop.Resume(routine);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 forward => rotation * Vector3.forward;

		public void Rotate(Vector3 eulers)
		{
			rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public bool detectCollisions = true;

		public Vector3 position { get => transform.position; set => transform.position = value; }
		public Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }
	}

	public class Renderer : Component
	{
		public Material material = new Material();

		internal override void Cloned()
		{
			material = new Material { color = material.color, shader = material.shader };
		}
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Shader shader;
	}

	public class Shader : Object
	{
		public static Shader Find(string name)
		{
			return new Shader { name = name };
		}
	}

	public class Light : Component
	{
		public Color color = Color.white;
	}

	public class Camera : Component
	{
		public float aspect;
	}

	/// <summary>
	/// There is no sound device here: Play plays nothing.
	/// </summary>
	public class AudioSource : Component
	{
		public void Play()
		{
		}
	}

	public class GUIText : Component
	{
		public string text;
		public int fontSize;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
