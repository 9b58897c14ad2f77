// Stand-in for the Unity player loop, and the host's handle on it: the scene, prefabs kept out of it,
// one frame step (Awake, Start, Update, coroutines, physics, LateUpdate, destroys) and messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float step = 1f / 30f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		static readonly List<Routine> routines = new List<Routine>();
		static int frame;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public float wakeAt;
		}

		// Removes every scene object, as loading a new level does.
		public static void Clear()
		{
			foreach (GameObject go in objects)
				go.destroyed = true;
			objects.Clear();
			destroys.Clear();
			routines.Clear();
			Physics.contacts.Clear();
		}

		// Takes the object and its children out of the scene, to be copied by Instantiate.
		public static GameObject Prefab(GameObject go)
		{
			objects.Remove(go);
			go.inScene = false;
			foreach (Transform child in go.transform)
				Prefab(child.gameObject);
			return go;
		}

		public static void Step()
		{
			frame++;
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> fresh = new List<MonoBehaviour>();
			foreach (MonoBehaviour b in Behaviours())
				if (!b.awoken)
				{
					b.awoken = true;
					fresh.Add(b);
				}
			foreach (MonoBehaviour b in fresh)
				Call(b, "Awake", null);
			foreach (MonoBehaviour b in fresh)
				Call(b, "Start", null);
			SendMessage("Update");
			foreach (Routine r in routines.ToArray())
				if (r.owner.destroyed)
					routines.Remove(r);
				else if (r.frame < frame && Time.time >= r.wakeAt && !Advance(r))
					routines.Remove(r);
			Physics.Simulate();
			SendMessage("LateUpdate");
			foreach (KeyValuePair<Object, float> d in destroys.ToArray())
				if (Time.time >= d.Value)
				{
					destroys.Remove(d);
					DestroyNow(d.Key);
				}
			Input.EndFrame();
		}

		// Calls the method of that name on every started behaviour of the active scene.
		public static void SendMessage(string name)
		{
			foreach (MonoBehaviour b in Behaviours())
				if (b.awoken && !b.destroyed && b.gameObject.activeInHierarchy)
					Call(b, name, null);
		}

		internal static void Send(GameObject to, string name, object argument)
		{
			foreach (Component c in to.components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && b.awoken && !b.destroyed && to.activeInHierarchy)
					Call(b, name, argument);
			}
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is MonoBehaviour)
							found.Add((MonoBehaviour)c);
			return found;
		}

		static void Call(MonoBehaviour b, string name, object argument)
		{
			MethodInfo method = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			try
			{
				object result = method.Invoke(b, method.GetParameters().Length == 0 ? null : new object[] { argument });
				if (result is IEnumerator)
					Run(b, (IEnumerator)result);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
			}
		}

		// A script's exception is printed and the frame goes on, as in Unity.
		static void Report(Exception e)
		{
			Console.WriteLine("Exception: " + e);
		}

		// Runs the coroutine up to its first yield now, as Unity does, then from frame to frame.
		internal static void Run(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			if (Advance(r))
				routines.Add(r);
		}

		static bool Advance(Routine r)
		{
			try
			{
				if (!r.body.MoveNext())
					return false;
			}
			catch (Exception e)
			{
				Report(e);
				return false;
			}
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.frame = frame;
			r.wakeAt = Time.time + (wait == null ? 0 : wait.seconds);
			return true;
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed)
				return;
			obj.destroyed = true;
			Component part = obj as Component;
			if (part != null)
			{
				part.gameObject.components.Remove(part);
				return;
			}
			GameObject go = (GameObject)obj;
			foreach (Transform child in go.transform)
				DestroyNow(child.gameObject);
			foreach (Component c in go.components)
				c.destroyed = true;
			go.transform.Attach(null);
			objects.Remove(go);
		}
	}
}
