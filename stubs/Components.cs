// Stand-in for the Unity engine (UnityEngine): animation, sound, text and debug drawing, with no
// renderer or audio device behind them; each remembers what it was asked to do.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animation : Behaviour
	{
		string playing;

		public void CrossFade(string animation) { playing = animation; }
		public void Stop(string name) { if (playing == name) playing = null; }
		public bool IsPlaying(string name) { return playing == name; }
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		/// <summary>Every clip played, in order.</summary>
		public readonly List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip) { played.Add(clip); }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public static class Debug
	{
		/// <summary>There is no renderer: nothing is drawn.</summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}
}

// The scripts' using UnityEngine.UI; lines need the namespace; they use none of its types.
namespace UnityEngine.UI { }
