// Stand-in for the Unity engine's player loop: runs the scene's scripts frame by frame and loads the
// scenes that the host registers. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		public const float step = 0.02f;
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static bool quit;
		internal static int? next;
		internal static readonly Dictionary<string, int> indexes = new Dictionary<string, int>();
		static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
		static readonly List<(IEnumerator routine, float at)> routines = new List<(IEnumerator, float)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static int frame;

		/// <summary>
		/// build makes the scene's objects; name may be null for a scene loaded by index only.
		/// </summary>
		public static void Register(int index, string name, Action build)
		{
			builders[index] = build;
			if (name != null)
			{
				indexes[name] = index;
			}
		}

		/// <summary>
		/// Drops every object and coroutine of the scene, then builds scene index.
		/// </summary>
		public static void Load(int index)
		{
			objects.Clear();
			routines.Clear();
			next = null;
			builders[index]();
		}

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / step); i > 0; i--)
			{
				Frame();
			}
		}

		public static void Frame()
		{
			frame++;
			Time.deltaTime = step;
			Time.time = frame * step;
			foreach (MonoBehaviour part in Scripts().Where(p => !p.started))
			{
				part.started = true;
				Call(part, "Start");
			}
			foreach (MonoBehaviour part in Scripts().Where(p => p.started))
			{
				Call(part, "FixedUpdate");
			}
			foreach (MonoBehaviour part in Scripts().Where(p => p.started))
			{
				Call(part, "Update");
			}
			foreach (Rigidbody body in Active().Select(o => o.GetComponent<Rigidbody>()).Where(b => b != null))
			{
				body.position += body.velocity * step;
			}
			foreach (var due in routines.Where(r => Time.time >= r.at - 0.0001f).ToList())
			{
				routines.Remove(due);
				Resume(due.routine);
			}
			Input.keysDown.Clear();
			if (next != null)
			{
				Load(next.Value);
			}
		}

		/// <summary>
		/// Runs the routine up to its next yield: WaitForSeconds resumes it that much later, anything
		/// else the next frame.
		/// </summary>
		internal static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				routines.Add((routine, Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : step)));
			}
		}

		static List<GameObject> Active() => objects.Where(o => o.activeSelf).ToList();

		static List<MonoBehaviour> Scripts() => Active().SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();

		static void Call(MonoBehaviour part, string name)
		{
			Type type = part.GetType();
			if (!methods.TryGetValue((type, name), out MethodInfo method))
			{
				method = methods[(type, name)] = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			}
			method?.Invoke(part, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
