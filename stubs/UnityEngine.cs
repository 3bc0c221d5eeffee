// Stand-in for the Unity engine (UnityEngine), not Unity's code: only the types and members that the
// game's scripts call, plain enough to run them. It has no physics, rendering or sound; StandInHost
// runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Numerics = System.Numerics;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string ownName;

		// A component goes by its object's name.
		public string name
		{
			get { return this is Component part ? part.gameObject.name : ownName; }
			set { if (this is Component part) part.gameObject.name = value; else ownName = value; }
		}

		// False for a missing object and for one that Destroy has removed.
		public static implicit operator bool(Object obj)
		{
			return !ReferenceEquals(obj, null) && !obj.destroyed;
		}

		/// <summary>
		/// Clones only a GameObject, since any other original fails the cast, and shallow-copies
		/// its components, whose Awake then waits for the next RunFrame; Unity also clones a
		/// component with its whole object and calls Awake during Instantiate.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.layer = source.layer;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component part in source.components.Where(part => !(part is Transform)))
				copy.Attach((Component)part.MemberwiseClone());
			copy.SetActive(source.activeSelf);
			return copy;
		}

		// Gone at the end of the frame.
		public static void Destroy(Object obj)
		{
			StandInHost.doomed.Add(obj);
		}

		public static Object FindObjectOfType(Type type)
		{
			return StandInHost.objects.Where(obj => obj.activeSelf)
				.SelectMany(obj => obj.components).FirstOrDefault(type.IsInstanceOfType);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; }
		public bool activeSelf { get { return active; } }

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			StandInHost.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		/// <summary>
		/// Only sets the flag here; Unity also calls OnEnable or OnDisable on the object's scripts
		/// and deactivates its children.
		/// </summary>
		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)Attach(new T());
		}

		internal Component Attach(Component part)
		{
			part.gameObject = this;
			components.Add(part);
			if (part is MonoBehaviour script)
				StandInHost.waking.Add(script);
			return part;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public bool CompareTag(string tag)
		{
			return this.tag == tag;
		}

		// Calls the named method, private ones too, on each of the object's behaviours.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
				StandInHost.Call(script, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return StandInHost.StartRoutine(this, routine);
		}

		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator steps;
		internal int yieldFrame;
		internal double resumeAt;
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = Quaternion.identity;

		public Vector3 forward
		{
			get { return new Vector3(Numerics.Vector3.Transform(Numerics.Vector3.UnitZ, rotation.value)); }
		}

		// In local space: along the object's own axes.
		public void Translate(float x, float y, float z)
		{
			position += new Vector3(Numerics.Vector3.Transform(new Numerics.Vector3(x, y, z), rotation.value));
		}

		// Degrees about the object's own axes, z first, then x, then y.
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = new Quaternion(rotation.value * Euler(xAngle, yAngle, zAngle));
		}

		public void LookAt(Vector3 worldPosition)
		{
			Numerics.Vector3 to = (worldPosition - position).value;
			float level = MathF.Sqrt(to.X * to.X + to.Z * to.Z);
			if (to != Numerics.Vector3.Zero)
				rotation = new Quaternion(Numerics.Quaternion.CreateFromYawPitchRoll(
					MathF.Atan2(to.X, to.Z), -MathF.Atan2(to.Y, level), 0f));
		}

		static Numerics.Quaternion Euler(float x, float y, float z)
		{
			const float radians = MathF.PI / 180f;
			return Numerics.Quaternion.CreateFromYawPitchRoll(y * radians, x * radians, z * radians);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		internal Vector3(Numerics.Vector3 value) : this(value.X, value.Y, value.Z)
		{
		}

		internal Numerics.Vector3 value { get { return new Numerics.Vector3(x, y, z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.value + b.value);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.value - b.value);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.value * d);
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return Numerics.Vector3.Distance(a.value, b.value);
		}

		// Steps toward target by at most maxDistanceDelta, never past it.
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float distance = Distance(current, target);
			if (distance <= maxDistanceDelta || distance == 0f)
				return target;
			return current + (target - current) * (maxDistanceDelta / distance);
		}

		public override string ToString()
		{
			return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Quaternion
	{
		internal Numerics.Quaternion value;

		internal Quaternion(Numerics.Quaternion value)
		{
			this.value = value;
		}

		public static Quaternion identity { get { return new Quaternion(Numerics.Quaternion.Identity); } }
	}

	public static class Mathf
	{
		public static float Floor(float f)
		{
			return MathF.Floor(f);
		}

		public static int FloorToInt(float f)
		{
			return (int)MathF.Floor(f);
		}
	}

	public static class Time
	{
		// The frame's seconds times timeScale.
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1f;
	}

	public enum KeyCode { A, D, J, S, W, Space, Escape }

	// Held keys, buttons and axes as the host feeds them; a Down holds only in the frame it went down.
	public static class Input
	{
		internal static readonly HashSet<string> keys = new HashSet<string>(), keysDown = new HashSet<string>();
		internal static readonly HashSet<string> buttons = new HashSet<string>(), buttonsDown = new HashSet<string>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		internal static string Name(KeyCode key)
		{
			return key.ToString().ToLowerInvariant();
		}

		public static bool GetKey(KeyCode key)
		{
			return keys.Contains(Name(key));
		}

		public static bool GetKeyDown(string name)
		{
			return keysDown.Contains(name);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return GetKeyDown(Name(key));
		}

		/// <summary>
		/// An unknown axis gives 0 here, while Unity throws an ArgumentException for an axis not
		/// set up in its input settings; GetButton and GetButtonDown likewise give false here for
		/// an unknown button.
		/// </summary>
		public static float GetAxis(string axisName)
		{
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0f;
		}

		public static bool GetButton(string buttonName)
		{
			return buttons.Contains(buttonName);
		}

		public static bool GetButtonDown(string buttonName)
		{
			return buttonsDown.Contains(buttonName);
		}
	}

	// Kept in memory for the process.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}
	}

	// Records what is asked for in StandInHost; no scene is loaded.
	public static class Application
	{
		public static int loadedLevel { get { return StandInHost.SceneIndex; } }
		public static string loadedLevelName { get { return StandInHost.SceneName; } }

		public static void LoadLevel(string name)
		{
			StandInHost.SceneAsked = name;
		}

		public static void LoadLevel(int index)
		{
			StandInHost.SceneIndexAsked = index;
		}

		public static void OpenURL(string url)
		{
			StandInHost.UrlOpened = url;
		}

		public static void Quit()
		{
			StandInHost.QuitAsked = true;
		}
	}

	public enum ScreenOrientation { LandscapeLeft, Landscape = LandscapeLeft }

	public static class Screen
	{
		public static ScreenOrientation orientation { get; set; }
	}

	public class AnimationClip : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class Sprite : Object
	{
	}

	// Tells which clip plays and since when; nothing is animated. Playing another clip starts it from
	// its beginning; playing the one that plays already goes on with it.
	public class Animation : Behaviour
	{
		string playing;
		internal double startedAt;

		public AnimationClip clip { get; set; }

		public void Play()
		{
			Play(clip.name);
		}

		public void Play(string animation)
		{
			if (playing != animation)
				startedAt = StandInHost.clock;
			playing = animation;
		}

		public void CrossFade(string animation)
		{
			Play(animation);
		}

		/// <summary>
		/// Stays true until another clip plays; Unity's IsPlaying turns false once a clip that does
		/// not loop ends, and Unity's CrossFade blends over time rather than switching at once.
		/// </summary>
		public bool IsPlaying(string name)
		{
			return playing == name;
		}
	}

	// Tells whether its clip plays; nothing is heard.
	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		/// <summary>
		/// Empty here; Unity creates a temporary object with an AudioSource at position, plays clip
		/// on it and destroys it when the clip ends.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
		}
	}

	public enum ForceMode { Force, Impulse }

	// Keeps its settings and the velocity that forces give it (mass 1); nothing moves it.
	public class Rigidbody : Component
	{
		public float drag { get; set; }
		public bool isKinematic { get; set; }
		public bool useGravity { get; set; } = true;
		public Vector3 velocity { get; set; }

		/// <summary>
		/// Changes velocity at once, using deltaTime for Force mode; Unity applies the force at the
		/// next physics step, over Time.fixedDeltaTime and divided by mass.
		/// </summary>
		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			velocity += mode == ForceMode.Impulse ? force : force * Time.deltaTime;
		}
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
		public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
	}

	public class ControllerColliderHit
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Canvas : Behaviour
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspectorAttribute : Attribute
	{
	}
}
