// A stand-in for the Unity engine, which these machines lack: only the members that the weapon sound
// scripts and the start (example/) call. Time is the engine clock that the host moves on; an
// AudioSource's speaker is standard output, one line a Play: the engine time and the clip's name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Time {
		public static float time { get; private set; }
		static readonly PriorityQueue<Action, (float, long)> pending = new PriorityQueue<Action, (float, long)>();
		static long order;

		internal static void Schedule(float delay, Action call) {
			pending.Enqueue(call, (time + delay, order++));
		}

		// The host starts the clock at 0 with nothing due.
		public static void Reset() {
			time = 0;
			pending.Clear();
		}

		// The host lets engine time pass; each call that falls due runs at its own time, in time order.
		public static void Pass(float seconds) {
			float end = time + seconds;
			while (pending.TryPeek(out Action call, out (float due, long) at) && at.due <= end) {
				pending.Dequeue();
				time = at.due;
				call();
			}
			time = end;
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
	}

	public class MonoBehaviour : Component {
		public void Invoke(string methodName, float time) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			Time.Schedule(time, () => method.Invoke(this, null));
		}
	}

	public class GameObject {
		readonly List<Component> components = new List<Component>();

		public Component AddComponent(string className) {
			return AddComponent(Type.GetType("UnityEngine." + className));
		}

		public Component AddComponent(Type componentType) {
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T[] GetComponents<T>() {
			return components.OfType<T>().ToArray();
		}
	}

	public class AudioClip {
		public string name;
		public float length;

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) {
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	public class AudioSource : Component {
		public bool loop;
		public bool playOnAwake;
		public AudioClip clip;
		public float volume;
		float started;
		bool played;

		public bool isPlaying => played && Time.time - started < clip.length;
		public float time => Time.time - started;

		public void Play() {
			started = Time.time;
			played = true;
			Console.WriteLine(FormattableString.Invariant($"{Time.time:0.00} {clip.name}"));
		}
	}
}
