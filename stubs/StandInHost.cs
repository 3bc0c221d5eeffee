// The stand-in engine's own host calls, for what Unity's player does and has no public form for:
// start a fresh scene, feed input, build collision messages, run one frame, and read back what the
// scripts asked of the application. Not part of Unity.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class StandInHost
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> waking = new List<MonoBehaviour>();
		internal static readonly List<Object> doomed = new List<Object>();
		static readonly List<MonoBehaviour> starting = new List<MonoBehaviour>();
		static readonly List<Coroutine> routines = new List<Coroutine>();
		static int frame;
		internal static double clock;

		public static string SceneName { get; private set; } = "";
		public static int SceneIndex { get; private set; }
		public static string SceneAsked { get; internal set; }
		public static int SceneIndexAsked { get; internal set; } = -1;
		public static string UrlOpened { get; internal set; }
		public static bool QuitAsked { get; internal set; }

		// Empties the scene, the input and what was asked; PlayerPrefs and Time.timeScale carry over.
		public static void NewScene(string name = "", int index = 0)
		{
			objects.Clear();
			waking.Clear();
			doomed.Clear();
			starting.Clear();
			routines.Clear();
			Input.keys.Clear();
			Input.keysDown.Clear();
			Input.buttons.Clear();
			Input.buttonsDown.Clear();
			Input.axes.Clear();
			SceneName = name;
			SceneIndex = index;
			SceneAsked = null;
			SceneIndexAsked = -1;
			UrlOpened = null;
			QuitAsked = false;
		}

		// Key names as Unity's: "w", "space", "escape".
		public static void SetKey(string name, bool held)
		{
			Hold(Input.keys, Input.keysDown, name, held);
		}

		public static void SetButton(string name, bool held)
		{
			Hold(Input.buttons, Input.buttonsDown, name, held);
		}

		public static void SetAxis(string name, float value)
		{
			Input.axes[name] = value;
		}

		static void Hold(HashSet<string> held, HashSet<string> down, string name, bool value)
		{
			if (value && held.Add(name))
				down.Add(name);
			else if (!value)
				held.Remove(name);
		}

		// Seconds since the clip that plays started from its beginning.
		public static float ClipTime(Animation animation)
		{
			return (float)(clock - animation.startedAt);
		}

		public static Collision CollisionWith(GameObject other)
		{
			return new Collision { gameObject = other };
		}

		public static ControllerColliderHit HitOn(GameObject other)
		{
			return new ControllerColliderHit { gameObject = other };
		}

		// Awake for the behaviours added since the last frame, then Start, then Update on the active
		// ones, then coroutines; objects given to Destroy go at the end.
		public static void RunFrame(float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			clock += Time.deltaTime;
			foreach (MonoBehaviour script in waking.ToList().Where(Active))
			{
				waking.Remove(script);
				starting.Add(script);
				Call(script, "Awake");
			}
			foreach (MonoBehaviour script in starting.ToList().Where(script => Active(script) && script.enabled))
			{
				starting.Remove(script);
				Call(script, "Start");
			}
			foreach (MonoBehaviour script in objects.ToList().SelectMany(obj => obj.components.OfType<MonoBehaviour>()).ToList())
				if (Active(script) && script.enabled && !waking.Contains(script) && !starting.Contains(script))
					Call(script, "Update");
			foreach (Coroutine routine in routines.ToList())
			{
				if (!Active(routine.owner))
					routines.Remove(routine);
				else if (frame > routine.yieldFrame && clock >= routine.resumeAt - 1e-5 && !Step(routine))
					routines.Remove(routine);
			}
			foreach (Object obj in doomed)
				Remove(obj);
			doomed.Clear();
			Input.keysDown.Clear();
			Input.buttonsDown.Clear();
		}

		// Runs to the first yield at once.
		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator steps)
		{
			Coroutine routine = new Coroutine { owner = owner, steps = steps };
			if (Step(routine))
				routines.Add(routine);
			return routine;
		}

		static bool Step(Coroutine routine)
		{
			if (!routine.steps.MoveNext())
				return false;
			WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
			routine.yieldFrame = frame;
			routine.resumeAt = clock + (wait == null ? 0f : wait.seconds);
			return true;
		}

		static bool Active(MonoBehaviour script)
		{
			return script && script.gameObject.activeSelf;
		}

		// Calls the named method, private ones too, handing it value where it takes one.
		internal static void Call(MonoBehaviour script, string name, object value = null)
		{
			MethodInfo method = script.GetType().GetMethod(name,
				BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(script, BindingFlags.DoNotWrapExceptions, null,
					method.GetParameters().Length == 0 ? null : new[] { value }, null);
		}

		static void Remove(Object obj)
		{
			GameObject gone = obj as GameObject;
			Component part = obj as Component;
			obj.destroyed = true;
			if (gone != null)
			{
				objects.Remove(gone);
				gone.components.ForEach(component => component.destroyed = true);
			}
			else if (part != null)
				part.gameObject.components.Remove(part);
		}
	}
}
