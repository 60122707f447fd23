// Stand-in for the Unity engine: only what the scripts call, and Engine.Run in place of the player's frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type m_Type;
		public RequireComponent(Type type) { m_Type = type; }
	}

	public class GameObject
	{
		/// <summary>
		/// Left null here, unlike Unity, where new GameObject() is named "New Game Object".
		/// </summary>
		public string name;
		List<Component> m_Components = new List<Component>();

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(required.m_Type) == null) AddComponent(required.m_Type);
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			m_Components.Add(component);
			if (component is MonoBehaviour) Engine.s_Starting.Add((MonoBehaviour)component);
			return component;
		}

		Component GetComponent(Type type) { return m_Components.Find(c => type.IsInstanceOfType(c)); }

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
	}

	public class Component
	{
		public GameObject gameObject;
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext()) Engine.s_Routines.Add(routine);
		}
	}

	public abstract class CustomYieldInstruction
	{
		public abstract bool keepWaiting { get; }
	}

	public class WaitForSeconds : CustomYieldInstruction
	{
		float m_Until;
		/// <summary>
		/// This stub counts real time; Unity's WaitForSeconds counts scaled game time.
		/// </summary>
		public WaitForSeconds(float seconds) { m_Until = Time.realtimeSinceStartup + seconds; }
		public override bool keepWaiting { get { return Time.realtimeSinceStartup < m_Until; } }
	}

	/// <summary>
	/// Sends a real HTTP GET at once and prints its outcome.
	/// </summary>
	public class WWW : CustomYieldInstruction
	{
		Task m_Request;
		public WWW(string url)
		{
			// Unity's WWW keeps the response body; this stub keeps none and only prints the status
			// code or error message.
			m_Request = new HttpClient().GetAsync(url).ContinueWith(t => Console.WriteLine("WWW GET " + url + ": "
				+ (t.IsFaulted ? t.Exception.GetBaseException().Message : ((int)t.Result.StatusCode).ToString())));
		}
		public override bool keepWaiting { get { return !m_Request.IsCompleted; } }
	}

	public static class Time
	{
		static Stopwatch s_Clock = Stopwatch.StartNew();
		public static int frameCount { get; internal set; }
		public static float realtimeSinceStartup { get { return (float)s_Clock.Elapsed.TotalSeconds; } }
	}

	public static class Application
	{
		public static int targetFrameRate = -1;
	}

	public static class Mathf
	{
		public static int RoundToInt(float f) { return (int)Math.Round(f); }
	}

	public class AnimationClip { }

	public enum PlayMode { StopAll }

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationClip> m_Clips = new Dictionary<string, AnimationClip>();
		List<string> m_Playing = new List<string>();

		public void AddClip(AnimationClip clip, string name) { m_Clips[name] = clip; }

		public AnimationClip GetClip(string name)
		{
			AnimationClip clip;
			m_Clips.TryGetValue(name, out clip);
			return clip;
		}

		/// <summary>
		/// Unity's Play returns false and plays nothing for an unknown clip; this stub adds the
		/// name regardless.
		/// </summary>
		public void Play(string name, PlayMode mode)
		{
			if (mode == PlayMode.StopAll) m_Playing.Clear();
			m_Playing.Add(name);
		}

		public bool IsPlaying(string name) { return m_Playing.Contains(name); }
	}

	/// <summary>
	/// Stand-in only: plays the engine's frame loop.
	/// </summary>
	public static class Engine
	{
		internal static List<MonoBehaviour> s_Starting = new List<MonoBehaviour>();
		internal static List<IEnumerator> s_Routines = new List<IEnumerator>();

		/// <summary>
		/// Runs frames for the given real seconds, at Application.targetFrameRate where it is above 0.
		/// </summary>
		public static void Run(float seconds)
		{
			float end = Time.realtimeSinceStartup + seconds;
			while (Time.realtimeSinceStartup < end)
			{
				float frameStart = Time.realtimeSinceStartup;
				while (s_Starting.Count > 0)
				{
					MonoBehaviour behaviour = s_Starting[0];
					s_Starting.RemoveAt(0);
					MethodInfo start = behaviour.GetType().GetMethod("Start", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
					if (start != null) start.Invoke(behaviour, null);
				}
				// Only Start and coroutines run here; unlike Unity's player loop, no Update is
				// ever called.
				foreach (IEnumerator routine in s_Routines.ToArray())
				{
					CustomYieldInstruction wait = routine.Current as CustomYieldInstruction;
					if ((wait == null || !wait.keepWaiting) && !routine.MoveNext()) s_Routines.Remove(routine);
				}
				Time.frameCount++;
				if (Application.targetFrameRate > 0)
				{
					int wait = (int)((frameStart + 1f / Application.targetFrameRate - Time.realtimeSinceStartup) * 1000);
					if (wait > 0) Thread.Sleep(wait);
				}
			}
		}
	}
}
