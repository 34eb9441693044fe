// Stand-in for Unity 4's animation, sound and other components (UnityEngine). Nothing is drawn or
// heard: states and clips keep time, animation events call their methods, and every clip played is
// noted in Engine.Played for the example and the tests.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public class AnimationEvent
	{
		public float time;
		public string functionName;
	}

	public class AnimationClip : Object
	{
		public float length = 1;
		internal readonly List<AnimationEvent> events = new List<AnimationEvent>();
		public void AddEvent(AnimationEvent evt) { events.Add(evt); }
	}

	public class AnimationState
	{
		public string name;
		public float speed = 1, time, length = 1;
		public int layer;
		public bool enabled;
		public WrapMode wrapMode;
		internal AnimationClip clip;
		internal object Copy() { return MemberwiseClone(); }
	}

	public class Animation : Behaviour
	{
		public WrapMode wrapMode;
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				// An unknown name creates an empty state with no clip here, whereas Unity's
				// indexer returns null for a name that has no state.
				if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState { name = name };
				return s;
			}
		}
		public void AddClip(AnimationClip clip, string newName)
		{
			AnimationState s = this[newName];
			s.clip = clip;
			s.length = clip.length;
		}
		// Starts the state from 0 unless it is playing already, and stops the others on its layer.
		public bool Play(string animation)
		{
			AnimationState s = this[animation];
			foreach (AnimationState other in states.Values)
				if (other != s && other.layer == s.layer) other.enabled = false;
			if (!s.enabled) { s.enabled = true; s.time = 0; }
			return true;
		}
		internal override void Copied() { states = states.ToDictionary(p => p.Key, p => (AnimationState)p.Value.Copy()); }
		/// <summary>
		/// fadeLength is ignored and the switch is immediate; Unity blends the states over
		/// fadeLength seconds.
		/// </summary>
		public void CrossFade(string animation, float fadeLength) { Play(animation); }
		public void Stop() { foreach (AnimationState s in states.Values) s.enabled = false; }
		public void Stop(string name) { if (states.ContainsKey(name)) states[name].enabled = false; }
		public bool IsPlaying(string name) { return states.ContainsKey(name) && states[name].enabled; }

		internal void Advance(float dt)
		{
			foreach (AnimationState s in states.Values.ToList())
			{
				if (!s.enabled) continue;
				float from = s.time;
				s.time += dt * s.speed;
				WrapMode mode = s.wrapMode != WrapMode.Default ? s.wrapMode : wrapMode;
				// PingPong is treated as Loop, so time starts again from 0 instead of running
				// backwards as in Unity.
				bool loops = mode == WrapMode.Loop || mode == WrapMode.PingPong;
				if (s.clip != null)
					foreach (AnimationEvent e in s.clip.events)
						if (e.time >= from && e.time < s.time || loops && e.time < s.time - s.length) Engine.SendAll(gameObject, e.functionName);
				if (s.time < s.length) continue;
				if (loops) s.time -= s.length;
				else if (mode != WrapMode.ClampForever) s.enabled = false;
			}
		}
	}

	public class AudioClip : Object
	{
		public float length = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		float endsAt = -1;
		// A clip sounds for its length in real time, whatever the time scale.
		public bool isPlaying { get { return Engine.realTime < endsAt; } }
		public void Play()
		{
			if (clip == null) return;
			endsAt = Engine.realTime + clip.length;
			Engine.Played.Add(clip.name);
		}
		public void Stop() { endsAt = -1; }
		public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1); }
		public void PlayOneShot(AudioClip clip, float volumeScale) { if (clip != null) Engine.Played.Add(clip.name); }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { if (clip != null) Engine.Played.Add(clip.name); }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}

	public class Texture : Object
	{
		public int width = 64, height = 64;
	}
}
