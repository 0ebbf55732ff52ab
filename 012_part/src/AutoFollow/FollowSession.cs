/*
 * Holds the mutable state of one follow session, with the State setter driving two flags: any
 * value other than Paused clears both the stop request and the user-pause flag. Reset, run by the
 * constructor, returns every field except Name and TargetInstanceId to its default. Resume only
 * moves from Paused to Following, while TogglePause switches between them from any state.
 */

namespace AutoFollow;

internal class FollowSession
	{
		internal const float MinSpeedFactor = 1f;
		internal const float MaxSpeedFactor = 5f;
		private ulong id;
		private string name;
		private float speedFactor;
		private FollowMode mode;
		private FollowState state;
		private bool isPausedByUser;
		private bool isStopRequested;
		private FollowState lastState;
		private ulong? targetInstanceId;
		private bool isLeader;
		/// <summary>
		/// Maps non-positive input, and also NaN because its comparison is false, to 1; other
		/// values are clamped, so 7.5 gives 5 and 0.4 gives 1.
		/// </summary>
		internal static float NormalizeSpeedFactor(float factor)
		{
			if (factor > 0f)
			{
				return System.Math.Clamp(factor, MinSpeedFactor, MaxSpeedFactor);
			}
			return 1f;
		}

		public FollowSession()
		{
			this.Reset();
		}

		public ulong Id
		{
			get { return id; }
			set { id = value; }
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public float SpeedFactor
		{
			get { return speedFactor; }
			set { speedFactor = value; }
		}

		public FollowMode Mode
		{
			get { return mode; }
			set { mode = value; }
		}

		public FollowState State
		{
			get { return state; }
			set
			{
				state = value;
				if (value != FollowState.Paused)
				{
					IsStopRequested = false;
					IsPausedByUser = false;
				}
			}
		}

		public bool IsPausedByUser
		{
			get { return isPausedByUser; }
			private set { isPausedByUser = value; }
		}

		public bool IsStopRequested
		{
			get { return isStopRequested; }
			private set { isStopRequested = value; }
		}

		public FollowState LastState
		{
			get { return lastState; }
			set { lastState = value; }
		}

		public ulong? TargetInstanceId
		{
			get { return targetInstanceId; }
			set { targetInstanceId = value; }
		}

		public bool IsLeader
		{
			get { return isLeader; }
			set { isLeader = value; }
		}

		public void Reset()
		{
			this.Id = 0uL;
			SpeedFactor = 1f;
			this.Mode = FollowMode.롄렵;
			this.State = FollowState.Stopped;
			LastState = FollowState.Stopped;
			this.IsLeader = false;
			IsStopRequested = false;
			this.IsPausedByUser = false;
		}

		public void Pause()
		{
			this.State = FollowState.Paused;
			this.IsPausedByUser = true;
		}

		/// <summary>
		/// Has an effect only while paused, and any later change of State to another value clears
		/// the request again.
		/// </summary>
		public void RequestStopWhilePaused()
		{
			if (this.State == FollowState.Paused)
			{
				IsStopRequested = true;
			}
		}

		public void AutoPause()
		{
			this.State = FollowState.Paused;
			this.IsPausedByUser = false;
		}

		public void Stop()
		{
			this.State = FollowState.Stopped;
		}

		public void Resume()
		{
			if (this.State != FollowState.Paused)
			{
				global::AutoFollow.AAF.Log.Warn("Resume attempted from non-paused state.");
			}
			else
			{
				this.State = FollowState.Following;
			}
		}

		/// <summary>
		/// Pausing this way leaves IsPausedByUser false, because reaching any other state has
		/// already cleared it.
		/// </summary>
		public void TogglePause()
		{
			if (this.State == FollowState.Paused)
			{
				this.State = FollowState.Following;
			}
			else
			{
				this.State = FollowState.Paused;
			}
		}
	}
