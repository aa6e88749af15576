// Stand-in for the Unity engine's audio: clips that hold samples, sources that keep a play position
// in game time, one-shot sources and the microphone's clip. Nothing is heard.
using System;

namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		float[] data;
		int channels, frequency;

		public float length { get { return (float)data.Length / channels / frequency; } }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, data = new float[lengthSamples * channels], channels = channels, frequency = frequency };
		}

		public bool SetData(float[] samples, int offsetSamples)
		{
			for (int i = 0; i < samples.Length; i++)
				data[(offsetSamples * channels + i) % data.Length] = samples[i];
			return true;
		}

		internal void Copy(float[] samples, float seconds, int channel)
		{
			int first = (int)(seconds * frequency);
			for (int i = 0; i < samples.Length; i++)
				samples[i] = data[((first + i) * channels + channel) % data.Length];
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float maxDistance = 500;
		bool playing, paused;
		float since, before;

		float position { get { return before + (paused ? 0 : Time.time - since); } }

		/// <summary>False once the clip's length has played (unless looping), and while paused.</summary>
		public bool isPlaying
		{
			get { return playing && !paused && clip != null && (loop || position < clip.length); }
		}

		public void Play()
		{
			playing = true;
			paused = false;
			before = 0;
			since = Time.time;
		}

		public void Pause()
		{
			if (playing && !paused)
			{
				before = position;
				paused = true;
			}
		}

		public void UnPause()
		{
			if (paused)
			{
				paused = false;
				since = Time.time;
			}
		}

		public void Stop()
		{
			playing = false;
			paused = false;
		}

		/// <summary>The samples of the playing clip from its play position; silence when not playing.</summary>
		public void GetOutputData(float[] samples, int channel)
		{
			if (isPlaying)
				clip.Copy(samples, position % clip.length, channel);
			else
				Array.Clear(samples, 0, samples.Length);
		}

		/// <summary>A temporary object with a source playing the clip, gone once the clip has played.</summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			GameObject go = new GameObject("One shot audio");
			go.transform.position = position;
			AudioSource source = go.AddComponent<AudioSource>();
			source.clip = clip;
			source.Play();
			go.oneShot = true;
		}
	}

	public static class Microphone
	{
		/// <summary>The clip that the host writes the microphone's samples into, with SetData.</summary>
		public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
		{
			return AudioClip.Create("Microphone", lengthSec * frequency, 1, frequency, false);
		}
	}
}
