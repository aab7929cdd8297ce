// Stand-in for Unity's engine (UnityEngine): audio sources and clips. Nothing is heard: a source
// plays for its clip's length (real time, sped by its pitch) and the host lists what is playing.
using System;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length { get; private set; }
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			AudioClip c = new AudioClip();
			c.name = name;
			c.length = (float)lengthSamples / frequency;
			return c;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public float pitch = 1;
		public bool loop;
		float played = -1, oneShotLeft;

		public float time { get { return played < 0 ? 0 : played; } }
		public bool isPlaying { get { return played >= 0 || oneShotLeft > 0; } }

		public void Play() { if (clip != null) played = 0; }
		public void Stop() { played = -1; oneShotLeft = 0; }
		public void PlayOneShot(AudioClip c) { PlayOneShot(c, 1); }
		/// <summary>
		/// volumeScale is ignored in this stub, unlike Unity, where it scales the one shot's
		/// volume; here a one shot only keeps isPlaying true for the clip's length.
		/// </summary>
		public void PlayOneShot(AudioClip c, float volumeScale) { if (c != null) oneShotLeft = Math.Max(oneShotLeft, c.length); }

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { PlayClipAtPoint(clip, position, 1); }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			if (clip == null) return;
			GameObject g = new GameObject("One shot audio");
			g.transform.position = position;
			AudioSource a = g.AddComponent<AudioSource>();
			a.clip = clip;
			a.volume = volume;
			a.Play();
			Object.Destroy(g, clip.length);
		}

		internal void Advance(float dt)
		{
			if (oneShotLeft > 0) oneShotLeft -= dt * Math.Abs(pitch);
			if (played < 0 || clip == null) return;
			played += dt * Math.Abs(pitch);
			if (played >= clip.length) played = loop && clip.length > 0 ? played % clip.length : -1;
		}

		internal override Component CloneFor(GameObject owner)
		{
			AudioSource a = (AudioSource)base.CloneFor(owner);
			a.played = -1;
			a.oneShotLeft = 0;
			return a;
		}
	}
}
