// Stand-in for the Unity engine's player loop: it keeps the scene's objects and runs their frames,
// Invokes, coroutines, deferred Destroys and scene loads. The host registers scenes and runs frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static readonly List<(MonoBehaviour target, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
		static readonly List<(MonoBehaviour owner, IEnumerator routine, float time)> coroutines = new List<(MonoBehaviour, IEnumerator, float)>();
		static readonly List<GameObject> destroys = new List<GameObject>();
		static readonly List<Action> nextFrame = new List<Action>();
		static string sceneToLoad;
		static string lastError;
		static float now;

		public static void RegisterScene(string name, Action build)
		{
			scenes[name] = build;
		}

		// One frame: Start, Update, due Invokes and coroutines, LateUpdate, then Destroys and a scene load.
		public static void RunFrame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			now += deltaTime;
			Action[] actions = nextFrame.ToArray();
			nextFrame.Clear();
			foreach (Action action in actions)
				action();
			Send("Start");
			Send("Update");
			foreach (var invoke in invokes.Where(i => i.time <= now).OrderBy(i => i.time).ToArray())
			{
				invokes.Remove(invoke);
				if (!invoke.target.destroyed)
					Call(invoke.target, invoke.method);
			}
			foreach (var coroutine in coroutines.Where(c => c.time < now).ToArray())
			{
				coroutines.Remove(coroutine);
				Step(coroutine.owner, coroutine.routine);
			}
			Send("LateUpdate");
			DestroyNow(destroys.ToArray());
			destroys.Clear();
			if (sceneToLoad != null)
			{
				Action build = scenes[sceneToLoad];
				sceneToLoad = null;
				DestroyNow(objects.Where(o => !o.kept).ToArray());
				build();
			}
		}

		// Start runs once, on the first frame a behaviour is on when the frame begins; the other
		// messages only after it.
		static void Send(string message)
		{
			foreach (Behaviour behaviour in objects.SelectMany(o => o.components.OfType<Behaviour>()).Where(b => b.live).ToArray())
			{
				if (!behaviour.live || behaviour.started != (message != "Start"))
					continue;
				behaviour.started = true;
				Call(behaviour, message);
			}
		}

		// Calls OnEnable or OnDisable on each behaviour whose being on has changed.
		internal static void Refresh()
		{
			foreach (GameObject gameObject in objects.ToArray())
			{
				foreach (Behaviour behaviour in gameObject.components.OfType<Behaviour>().ToArray())
				{
					bool live = behaviour.enabled && gameObject.activeInHierarchy && !gameObject.destroyed;
					if (behaviour.live == live)
						continue;
					behaviour.live = live;
					Call(behaviour, live ? "OnEnable" : "OnDisable");
				}
			}
		}

		// Calls a method by name, private ones too, with or without its one argument; an exception
		// is logged and the game goes on, as in Unity. False when there is no such method.
		internal static bool Call(object target, string method, object argument = null)
		{
			Type type = target.GetType();
			if (!methods.TryGetValue((type, method), out MethodInfo info))
			{
				info = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(m => m.Name == method && m.GetParameters().Length <= 1);
				methods[(type, method)] = info;
			}
			if (info == null)
				return false;
			try
			{
				info.Invoke(target, info.GetParameters().Length == 0 ? null : new[] { argument });
			}
			catch (TargetInvocationException e)
			{
				// Like the editor console's Collapse, an error repeated frame after frame shows once.
				string error = e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + type.Name + "." + method;
				if (error != lastError)
					Debug.LogError(error);
				lastError = error;
			}
			return true;
		}

		internal static void Invoke(MonoBehaviour target, string method, float time)
		{
			invokes.Add((target, method, now + time));
		}

		// Runs a coroutine to its next yield: 0 resumes it on the next frame, WaitForSeconds after that time.
		internal static void Step(MonoBehaviour owner, IEnumerator routine)
		{
			if (owner.destroyed || !routine.MoveNext())
				return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			coroutines.Add((owner, routine, wait == null ? now : now + wait.seconds));
		}

		internal static void Later(Action action)
		{
			nextFrame.Add(action);
		}

		internal static void Destroy(GameObject gameObject)
		{
			destroys.Add(gameObject);
		}

		// Destroys the objects and their children, and turns their behaviours off.
		static void DestroyNow(GameObject[] roots)
		{
			foreach (GameObject gameObject in objects.Where(o => roots.Any(r => o.transform.IsChildOf(r.transform))))
			{
				gameObject.destroyed = true;
				foreach (Component component in gameObject.components)
					component.destroyed = true;
			}
			Refresh();
			objects.RemoveAll(o => o.destroyed);
		}

		internal static void LoadLevel(string name)
		{
			if (scenes.ContainsKey(name))
				sceneToLoad = name;
			else
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
		}
	}
}
