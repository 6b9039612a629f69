// A plain stand-in for the Unity engine: the objects, components and transforms the game's scripts use.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		public override string ToString() => name;

		/// <summary>Removes a GameObject, with its children, at the end of the frame.</summary>
		public static void Destroy(Object obj) => Engine.destroyed.Add((GameObject)obj);

		/// <summary>Copies a prefab and its components into the level; the copy runs from the next frame.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.transform.localPosition = position;
			copy.transform.rotation = rotation;
			foreach (var component in source.components.Where(c => !(c is Transform)))
			{
				var clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			Engine.Print("instantiated " + copy.name + " at " + position);
			return copy;
		}

		public static Object FindObjectOfType(Type type) =>
			Engine.Active().SelectMany(o => o.components).FirstOrDefault(type.IsInstanceOfType);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public bool active { get => gameObject.active; set => gameObject.active = value; }
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Light light => GetComponent<Light>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Renderer renderer => GetComponent<Renderer>();
		public Collider collider => GetComponent<Collider>();
		public ParticleSystem particleSystem => GetComponent<ParticleSystem>();
		public Animation animation => GetComponent<Animation>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	/// <summary>The engine finds Start, Update and OnGUI on a script by name, so none is declared here.</summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool active = true;
		public readonly List<Component> components = new List<Component>();
		public Transform transform { get; }
		public Light light => GetComponent<Light>();

		/// <summary>Makes an object in the loaded level, as the engine does.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		/// <summary>Active itself and in all its parents.</summary>
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public static GameObject Find(string name) => Engine.Active().FirstOrDefault(o => o.name == name);

		public static GameObject FindGameObjectWithTag(string tag) => Engine.Active().FirstOrDefault(o => o.tag == tag);

		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Active().Where(o => o.tag == tag).ToArray();
	}

	/// <summary>Position follows the parent; rotation is the object's own facing direction.</summary>
	public class Transform : Component
	{
		public Transform parent;
		public Vector3 localPosition;
		public Quaternion rotation;

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);

		/// <summary>Turns a direction from the object's own axes (x right, y up, z forward) into the level's.</summary>
		public Vector3 TransformDirection(Vector3 direction)
		{
			Vector3 forward = rotation.forward;
			Vector3 right = new Vector3(forward.z, 0, -forward.x);
			right = right.sqrMagnitude > 0 ? right.normalized : new Vector3(1, 0, 0);
			Vector3 up = new Vector3(forward.y * right.z, forward.z * right.x - forward.x * right.z, -forward.y * right.x);
			return right * direction.x + up * direction.y + forward * direction.z;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}
}
