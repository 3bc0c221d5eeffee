using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine's state is global, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The host's part for the tests: builds a scene's objects on the stand-in engine as the scene would
/// hold them, delivers contacts and runs frames.
/// </summary>
static class Scene
{
	public const float Frame = 0.1f;

	public static void Fresh(string name = "", int index = 0)
	{
		StandInHost.NewScene(name, index);
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1f;
	}

	/// <summary>
	/// An object with T, an Animation, a Rigidbody and an AudioSource; each public field left unset
	/// gets an object of its own, named after the field.
	/// </summary>
	public static T Build<T>() where T : MonoBehaviour, new()
	{
		GameObject body = new GameObject(typeof(T).Name);
		body.AddComponent<Animation>();
		body.AddComponent<Rigidbody>();
		body.AddComponent<AudioSource>();
		T script = body.AddComponent<T>();
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
			if (field.GetValue(script) == null)
				field.SetValue(script, Part(field.FieldType, field.Name));
		return script;
	}

	public static T[] Parts<T>(int count, string name)
	{
		return Enumerable.Range(0, count).Select(i => (T)Part(typeof(T), name + i)).ToArray();
	}

	static object Part(Type type, string name)
	{
		if (type == typeof(GameObject))
			return new GameObject(name);
		if (type == typeof(Transform))
			return new GameObject(name).transform;
		if (typeof(Component).IsAssignableFrom(type))
			return typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(new GameObject(name), null);
		if (!typeof(UnityEngine.Object).IsAssignableFrom(type))
			return null;
		UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
		asset.name = name;
		return asset;
	}

	public static GameObject Thing(string tag, int layer = 0)
	{
		GameObject thing = new GameObject(tag) { tag = tag, layer = layer };
		thing.AddComponent<Rigidbody>();
		thing.AddComponent<Collider>();
		return thing;
	}

	public static void Run(float seconds)
	{
		for (int frame = 0; frame < Math.Round(seconds / Frame); frame++)
			StandInHost.RunFrame(Frame);
	}

	public static void Press(string key)
	{
		StandInHost.SetKey(key, true);
		Run(Frame);
		StandInHost.SetKey(key, false);
	}

	public static void Touch(MonoBehaviour script, GameObject other)
	{
		script.gameObject.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
	}

	public static void Bump(MonoBehaviour script, GameObject other)
	{
		script.gameObject.SendMessage("OnCollisionEnter", StandInHost.CollisionWith(other));
	}

	public static void RunInto(MonoBehaviour script, GameObject other)
	{
		script.gameObject.SendMessage("OnControllerColliderHit", StandInHost.HitOn(other));
	}

	public static bool Plays(Component part, string clip)
	{
		return part.GetComponent<Animation>().IsPlaying(clip);
	}
}
