// Stand-in for UnityEngine's AudioSource, AudioClip and Resources: no art or sound ships, so an
// AudioClip request gets a blank clip named after its path, and playing only keeps the state.
namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public static class Resources
	{
		public static T Load<T>(string path) where T : Object
		{
			return typeof(T) == typeof(AudioClip) ? (T)(Object)new AudioClip {name = path} : null;
		}
	}
}
