// Stand-in for the Unity engine: objects, game objects, components and behaviours, with the
// members that the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		/// <summary>
		/// An object tests false once it is destroyed, as in Unity.
		/// </summary>
		public static implicit operator bool(Object o) => (object)o != null && !o.destroyed;

		/// <summary>
		/// Destroys the object at the end of the frame, or t seconds of scaled time later.
		/// </summary>
		public static void Destroy(Object obj, float t = 0) => PlayerLoop.Destroy(obj, t);

		internal virtual void Kill() => destroyed = true;
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			PlayerLoop.objects.Add(this);
		}

		public Transform transform { get; }
		public Animation animation => GetComponent<Animation>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public AudioSource audio => GetComponent<AudioSource>();

		internal bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) => active = value;

		public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		/// <summary>
		/// The components of that type on this object and its active children, while it is active.
		/// </summary>
		public Component[] GetComponentsInChildren(Type type) => !activeInHierarchy ? new Component[0] :
			components.Where(type.IsInstanceOfType).Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren(type))).ToArray();

		public static GameObject Find(string name) => PlayerLoop.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

		internal override void Kill()
		{
			if (destroyed) return;
			base.Kill();
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Kill();
			foreach (Component component in components) component.destroyed = true;
			transform.parent = null;
			PlayerLoop.objects.Remove(this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Animation animation => gameObject.animation;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public AudioSource audio => gameObject.audio;

		internal override void Kill()
		{
			base.Kill();
			gameObject.components.Remove(this);
		}
	}

	/// <summary>
	/// Positions and rotations are world ones; the parent only makes the hierarchy.
	/// </summary>
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = Quaternion.identity;
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value.x, value.y, value.z); }
		public Vector3 up => rotation * Vector3.up;
		public Vector3 forward => rotation * Vector3.forward;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Vector3 TransformDirection(float x, float y, float z) => rotation * new Vector3(x, y, z);

		/// <summary>
		/// Turns by these euler angles about its own axes.
		/// </summary>
		public void Rotate(Vector3 eulers) => rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;

		internal bool isActiveAndEnabled => this && enabled && gameObject.activeInHierarchy;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) => PlayerLoop.StartCoroutine(this, routine);

		/// <summary>
		/// Calls the method of that name after time seconds of scaled time.
		/// </summary>
		public void Invoke(string methodName, float time) => StartCoroutine(Later(methodName, time));

		IEnumerator Later(string methodName, float time)
		{
			yield return new WaitForSeconds(time);
			PlayerLoop.Send(this, methodName);
		}

		public static void print(object message) => Debug.Log(message);
	}
}
