using MeliorGames;
using UnityEngine;

namespace FootbalTycoon
{
	/// <summary>
	/// Plays the background music themes, one at a time, and fades between them. Music plays only
	/// while it is enabled in the settings.
	/// </summary>
	public class SoundManager : MonoSingleton<SoundManager>
	{
		public bool IsSoundEffectEnabled;

		private bool _isBackgroundMusicEnabled = true;
		private AudioSource _source;
		private MusicTheme _nextTheme;
		private float _fadeOutTime;
		private float _fadeInTime;
		private bool _isFadingOut;
		private bool _isFadingIn;

		public bool IsBackgroundMusicEnabled
		{
			get { return _isBackgroundMusicEnabled; }
			set
			{
				_isBackgroundMusicEnabled = value;
				if (!value)
				{
					Source.Stop();
				}
				else if (Source.clip != null && !Source.isPlaying)
				{
					Source.Play();
				}
			}
		}

		public MusicTheme CurrentTheme { get; private set; }

		/// <summary>
		/// The one source every theme plays through.
		/// </summary>
		public AudioSource Source
		{
			get { return _source ?? (_source = gameObject.AddComponent<AudioSource>()); }
		}

		public void PlayMusic(MusicTheme theme)
		{
			_isFadingOut = false;
			_isFadingIn = false;
			SwitchTheme(theme, 1f);
		}

		/// <summary>
		/// Fades the playing theme out over fadeOutTime seconds, switches to the given theme and
		/// fades it in over fadeInTime seconds.
		/// </summary>
		public void FadeMusic(MusicTheme theme, float fadeOutTime, float fadeInTime)
		{
			_nextTheme = theme;
			_fadeOutTime = fadeOutTime;
			_fadeInTime = fadeInTime;
			_isFadingOut = true;
			_isFadingIn = false;
		}

		private void Update()
		{
			if (_isFadingOut)
			{
				Source.volume = Mathf.Clamp01(Source.volume - Time.deltaTime / _fadeOutTime);
				if (Source.volume <= 0f)
				{
					_isFadingOut = false;
					_isFadingIn = true;
					SwitchTheme(_nextTheme, 0f);
				}
			}
			else if (_isFadingIn)
			{
				Source.volume = Mathf.Clamp01(Source.volume + Time.deltaTime / _fadeInTime);
				_isFadingIn = Source.volume < 1f;
			}
		}

		private void SwitchTheme(MusicTheme theme, float volume)
		{
			CurrentTheme = theme;
			Source.clip = Resources.Load<AudioClip>("Music/" + theme);
			Source.loop = true;
			Source.volume = volume;
			if (_isBackgroundMusicEnabled)
			{
				Source.Play();
			}
		}
	}
}
