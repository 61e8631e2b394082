// Replacement for the MeliorGames framework's state machine: states, commands and the marker for
// singletons that a scene creates.
using System;

namespace MeliorGames.Core
{
	/// <summary>Marks a singleton that the scene, not Instance, creates.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class CustomInitializedMonoAttribute : Attribute
	{
	}

	public abstract class Command
	{
		public abstract void Execute(params object[] args);
	}

	public abstract class State
	{
		private bool _isScheduled;
		private bool _isRepeated;
		private float _interval;
		private float _elapsed;

		protected virtual void OnStart(params object[] args)
		{
		}

		protected virtual void OnScheduledUpdate()
		{
		}

		protected void ScheduleUpdate(float interval, bool repeat)
		{
			_isScheduled = true;
			_isRepeated = repeat;
			_interval = interval;
			_elapsed = 0f;
		}

		protected void UnscheduleUpdate()
		{
			_isScheduled = false;
		}

		internal void Start(object[] args)
		{
			OnStart(args);
		}

		internal void Stop()
		{
			UnscheduleUpdate();
		}

		internal void Update(float deltaTime)
		{
			if (!_isScheduled)
			{
				return;
			}

			_elapsed += deltaTime;
			if (_elapsed >= _interval)
			{
				_elapsed = 0f;
				_isScheduled = _isRepeated;
				OnScheduledUpdate();
			}
		}
	}

	public sealed class StateMachine
	{
		public State CurrentState { get; private set; }

		public void ApplyState<T>(params object[] args) where T : State, new()
		{
			CurrentState?.Stop();
			CurrentState = new T();
			CurrentState.Start(args);
		}

		public void Execute<T>(params object[] args) where T : Command, new()
		{
			new T().Execute(args);
		}

		public void Update(float deltaTime)
		{
			CurrentState?.Update(deltaTime);
		}
	}
}
