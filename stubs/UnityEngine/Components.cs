// Stand-in for the Unity engine: animation, sound, rigid bodies, colliders, the terrain and
// raycasts. Clips and sounds are blank placeholders that carry a name.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum WrapMode { Once = 1, Loop = 2 }

	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

	public class AnimationClip : Object { }

	public class AnimationState
	{
		public WrapMode wrapMode;
		public int layer;
		/// <summary>
		/// A blank placeholder clip lasts one second.
		/// </summary>
		public float length = 1;
	}

	/// <summary>
	/// Clips play until they are stopped or another one is played.
	/// </summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		internal readonly List<string> playing = new List<string>();

		public AnimationState this[string name] => states.TryGetValue(name, out AnimationState state) ? state : null;

		public void AddClip(AnimationClip clip, string newName) => states[newName] = new AnimationState();

		public void Play(string animation, PlayMode mode = PlayMode.StopSameLayer)
		{
			if (!states.ContainsKey(animation)) return;
			playing.Clear();
			playing.Add(animation);
		}

		public void CrossFade(string animation) => Play(animation);

		public void Stop(string name) => playing.Remove(name);

		public bool IsPlaying(string name) => playing.Contains(name);
	}

	public class AudioClip : Object
	{
		/// <summary>
		/// A blank placeholder sound lasts one second.
		/// </summary>
		public float length = 1;
	}

	/// <summary>
	/// Prints the sound that it plays.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public float minDistance = 1;

		public void Play() => Debug.Log("sound " + clip?.name);

		public void PlayOneShot(AudioClip clip, float volumeScale) => Debug.Log("sound " + clip?.name);
	}

	public class AudioListener
	{
		public static float volume = 1;
	}

	public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

	/// <summary>
	/// Mass 1, no gravity and no collisions; FreezeAll holds it where it is.
	/// </summary>
	public class Rigidbody : Component
	{
		internal Vector3 velocity;
		public RigidbodyConstraints constraints;
		public bool useGravity = true;

		public Vector3 position => transform.position;

		bool frozen => constraints == RigidbodyConstraints.FreezeAll;

		public void MovePosition(Vector3 position)
		{
			if (!frozen) transform.position = position;
		}

		public void AddForce(Vector3 force) => velocity += force * Time.deltaTime;

		internal void Step()
		{
			if (!frozen) transform.position += velocity * Time.deltaTime;
		}
	}

	/// <summary>
	/// A sphere of radius around its transform.
	/// </summary>
	public class Collider : Component
	{
		public bool isTrigger;
		public float radius = 0.5f;
	}

	public class CapsuleCollider : Collider { }

	/// <summary>
	/// A flat terrain at the height of its transform.
	/// </summary>
	public class Terrain : Component
	{
		public static Terrain activeTerrain => PlayerLoop.Live<Terrain>().FirstOrDefault();

		public float SampleHeight(Vector3 worldPosition) => transform.position.y;
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Vector3 normal;
		public Collider collider;
	}

	public class Physics
	{
		/// <summary>
		/// The nearest collider that the ray hits, passing over one that it starts inside.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = default;
			Vector3 d = direction.normalized;
			float nearest = float.PositiveInfinity;
			foreach (Collider c in PlayerLoop.Live<Collider>())
			{
				Vector3 from = origin - c.transform.position;
				float b = Vector3.Dot(from, d), outside = Vector3.Dot(from, from) - c.radius * c.radius, disc = b * b - outside;
				if (outside <= 0 || disc < 0) continue;
				float t = -b - (float)Math.Sqrt(disc);
				if (t < 0 || t >= nearest) continue;
				nearest = t;
				hitInfo.point = origin + d * t;
				hitInfo.normal = (hitInfo.point - c.transform.position).normalized;
				hitInfo.collider = c;
			}
			return hitInfo.collider != null;
		}
	}
}
