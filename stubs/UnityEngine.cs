// Stand-in for the Unity engine, which can't run here: only the members that the game's scripts call. It keeps the
// scene's objects and runs them frame by frame on a simulated clock (Engine, driven by the example host); instead of
// drawing or playing, it prints one line per effect, with the clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
	// The host's side: the scene, the clock and the frames.
	public static class Engine
	{
		public static decimal time;
		public static List<GameObject> scene = new List<GameObject>();
		static List<(decimal due, Component owner, Action run)> timers = new List<(decimal, Component, Action)>();

		public static void Reset()
		{
			time = 0;
			scene.Clear();
			timers.Clear();
		}

		public static void Log(string line)
		{
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0:0.0##}s {1}", time, line));
		}

		/// <summary>
		/// One frame at the current time: Update, then the coroutines, Invoke and Destroy calls that are due, then OnGUI with
		/// the frame's click, if any (GUI coordinates); then the clock moves on by dt.
		/// </summary>
		public static void Frame(decimal dt, float clickX = -1, float clickY = -1)
		{
			Send("Update");
			foreach (var timer in timers.ToArray())
			{
				if (timer.due > time)
					continue;
				timers.Remove(timer);
				if (scene.Contains(timer.owner.gameObject))
					timer.run();
			}
			GUI.clickX = clickX;
			GUI.clickY = clickY;
			Send("OnGUI");
			GUI.clickX = GUI.clickY = -1;
			time += dt;
		}

		public static void Send(string method)
		{
			foreach (var go in scene.ToArray())
				foreach (var component in go.components.ToArray())
					if (component is MonoBehaviour behaviour && behaviour.enabled && scene.Contains(go))
						Call(behaviour, method, null);
		}

		internal static void Call(MonoBehaviour behaviour, string method, object value)
		{
			var m = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke(behaviour, m.GetParameters().Length == 0 ? null : new[] { value });
		}

		internal static void Schedule(Component owner, float seconds, Action run)
		{
			timers.Add((time + (decimal)seconds, owner, run));
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			// Only WaitForSeconds yields are handled; any other value, such as null, fails the
			// cast, while Unity treats a null yield as a one-frame wait.
			if (routine.MoveNext())
				Schedule(owner, ((WaitForSeconds)routine.Current).seconds, () => Resume(owner, routine));
		}
	}

	public class Object
	{
		public string name;

		/// <summary>
		/// Removes the object from the scene at once and accepts only a GameObject, whereas Unity
		/// also destroys components and delays destruction until the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			Engine.scene.Remove((GameObject)obj);
			Engine.Log(obj.name + " destroyed");
		}

		public static void Destroy(Object obj, float t)
		{
			Engine.Schedule(((GameObject)obj).transform, t, () => Destroy(obj));
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public Transform transform { get { return GetComponent<Transform>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)Add(new T());
		}

		Component Add(Component component)
		{
			component.gameObject = this;
			component.name = name;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}

		/// <summary>
		/// A method that no behaviour has is ignored here, whereas Unity's SendMessage by default
		/// reports an error when nothing receives it.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var component in components.ToArray())
				if (component is MonoBehaviour behaviour)
					Engine.Call(behaviour, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.audio; } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message)
		{
			Engine.Log(message.ToString());
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(this, routine);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.Schedule(this, time, () => Engine.Call(this, methodName, null));
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public struct Vector3
	{
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public float minDistance = 1;

		public void Play()
		{
			PlayOneShot(clip, volume);
		}

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			Engine.Log(string.Format(CultureInfo.InvariantCulture, "{0} plays {1} at volume {2}", name, clip.name, volumeScale));
		}
	}

	public enum PlayMode
	{
		StopAll
	}

	public class Animation : Behaviour
	{
		string playing;

		// Stops the other clips; one that is already playing goes on.
		public void Play(string animation, PlayMode mode = PlayMode.StopAll)
		{
			if (playing != animation)
				Engine.Log(name + " plays " + animation);
			playing = animation;
		}

		public void Stop(string name)
		{
			if (playing != name)
				return;
			playing = null;
			Engine.Log(this.name + " stops " + name);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class GUIStyle
	{
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	public static class GUI
	{
		internal static float clickX = -1, clickY = -1;

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return clickX >= position.x && clickX < position.x + position.width && clickY >= position.y && clickY < position.y + position.height;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 800 by 480 here; Unity reports the size of the actual screen or window.
		/// </summary>
		public static int width = 800, height = 480;
	}

	public static class Application
	{
		/// <summary>
		/// Only prints the index; the scene keeps its objects, whereas Unity replaces them with the
		/// loaded level's.
		/// </summary>
		public static void LoadLevel(int index)
		{
			Engine.Log("loads level " + index);
		}

		public static void OpenURL(string url)
		{
			Engine.Log("opens " + url);
		}
	}
}
