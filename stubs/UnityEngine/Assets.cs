// Stand-in for the Unity engine: sound, particles, lights and blank art.
// There is no sound device or renderer: these keep their state for the scripts to read.
namespace UnityEngine
{
	public sealed class AudioSource : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;

		public void Stop() => isPlaying = false;

		/// <summary>Nothing is heard: the clip is not mixed into the source.</summary>
		public void PlayOneShot(AudioClip clip) { }
	}

	public sealed class AudioClip : Object { }

	public sealed class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public sealed class Light : Component
	{
		public float intensity = 1f;
	}

	/// <summary>A blank placeholder known by its name.</summary>
	public sealed class Texture2D : Object { }

	public sealed class Font : Object { }
}
