/*
 * Runs the plugin from the host's callbacks. Initialize sets up the log buffer, providers,
 * commands, event subscriptions and follow controller, and Terminate shuts them down. Each frame
 * ClientFrameStep advances the frame counter, sets the toolbar icon from the follow controller,
 * tracks the current character, and refreshes session and follower state on two throttled
 * intervals. Per-character settings and data sit in static properties, which reload when the
 * character id changes and clear on logout. Each session refresh is written to a named
 * memory-mapped array, and its duration goes to StateCost histograms.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Mmf;
using log4net;
using AutoFollow.Logging;
using AutoFollow.Hotbar;
using AutoFollow.UI;
using AwesomeAF;

namespace AutoFollow;

/// <summary>
/// AutoFollow's entry point: CalroZo SDK interface surface, lifecycle and the once-per-frame
/// <see cref="ClientFrameStep"/> driver.
/// </summary>
[PluginId("d9e62557-c3ae-471f-9d5c-2092ee39233e")]
[PluginName("Auto Follow")]
[PluginIcon("footprints_withborder.png")]
public class AAF
    : IPlugin, IDisposable
{
	public const float NoRangeSentinel = -15f;

	private static IDdoGameDataProvider? _gameDataProvider;
	private static IDdoEventProvider? _eventProvider;
	private static ArrayMmf<EntitySnapshot> _sessionMmf = new("AAF.SessionData", 24);
	/// <summary>
	/// The logger is named "AAF" so that RingAppender, which keeps only loggers whose names start
	/// with "AAF", captures these lines.
	/// </summary>
	public static ILog Log = LogManager.GetLogger(typeof(AAF).Assembly, "AAF");
	private static HotKeysConfig? _commands = null;
	private static FollowingConfig? _settings = null;
	private static LeaderSettings? _character = null;
	private static EntitySnapshot _sessionData;
	private static ulong _frameIndex = 0;
	private static AAF? _instance;
	/// <summary>
	/// Throttle timestamps are compared against DateTime.UtcNow; MinValue makes the first frame
	/// always refresh.
	/// </summary>
	private static DateTime lastRefresh = DateTime.MinValue;
	private static TimeSpan RefreshInterval = TimeSpan.FromMilliseconds(17);
	/// <summary>
	/// This advances only when the state block runs, so with 17 ms and 66 ms the state update comes
	/// on roughly every fourth session refresh.
	/// </summary>
	private static DateTime lastStateRefresh = DateTime.MinValue;
	private static readonly TimeSpan StateRefreshInterval = TimeSpan.FromMilliseconds(66);
	/// <summary>
	/// Null before the first login and after logout, so the first login registers as a change and
	/// gets logged.
	/// </summary>
	private static ulong? lastCharacterId;
	/// <summary>
	/// Icon bytes are loaded once, at type initialization; ToolbarImage is pointed at one of these
	/// arrays rather than rebuilt each frame.
	/// </summary>
	private static readonly byte[] _golden = Assembly.GetExecutingAssembly().GetResourceBytes("AutoFollow.images.footprints2.png")!;
	private static readonly byte[] _greyFootprint = Assembly.GetExecutingAssembly().GetResourceBytes("AutoFollow.images.footprints_following.png")!;
	private static readonly byte[] _redFootprint = Assembly.GetExecutingAssembly().GetResourceBytes("AutoFollow.images.footprints_lost_withborder.png")!;
	private static readonly byte[] _orangeFootprint = Assembly.GetExecutingAssembly().GetResourceBytes("AutoFollow.images.footprints_stopped_withborder.png")!;
	private static string? _assemblyPath;
	private byte[]? _currentIcon;
	private bool _visible = false;

	internal static string? AssemblyPath
	{
		get => _assemblyPath;
		set => _assemblyPath = value;
	}

	public byte[]? ToolbarImage
	{
		get => _currentIcon;
		private set => _currentIcon = value;
	}

	public bool ContinueToNormalMacros => false;

	public bool WindowVisible
	{
		get => _visible;
		set => _visible = value;
	}

	internal static HotKeysConfig? Commands
	{
		get => _commands;
		private set => _commands = value;
	}

	internal static FollowingConfig? Settings
	{
		get => _settings;
		private set => _settings = value;
	}

	internal static LeaderSettings? Character
	{
		get => _character;
		private set => _character = value;
	}

	internal static EntitySnapshot SessionData
	{
		get => _sessionData;
		private set => _sessionData = value;
	}

	internal static ulong FrameIndex
	{
		get => _frameIndex;
		private set => _frameIndex = value;
	}

	internal static AAF? Instance
	{
		get => _instance;
		private set => _instance = value;
	}

	public static IDdoGameDataProvider? GameDataProvider => _gameDataProvider;

	// The names the other files call the same members by.
	internal static IDdoGameDataProvider? Game() => _gameDataProvider;
	internal static FollowingConfig? CharacterSettings() => _settings;
	internal static void SaveCharacterSettings() => _settings?.Save();

	internal static ArrayMmf<EntitySnapshot> SessionMmf => _sessionMmf;

	public AAF()
	{
		// Shows the idle icon until the first frame works out the real follow state.
		ToolbarImage = _golden;
		Instance = this;
	}

	/// <summary>
	/// The null-conditional calls mean that before Initialize or while logged out, only the objects
	/// that exist get saved.
	/// </summary>
	public static void SaveState()
	{
		Commands?.Save();
		Settings?.Save();
	}

	// ---- Lifecycle ----

	public void Initialize(
		IDdoGameDataProvider? gameDataProvider,
		IDdoEventProvider? eventProvider,
		string? assemblyPath)
	{
		AssemblyPath = assemblyPath;
		// Installed first so that every later log line, including "AAF Initialized.", reaches the
		// ring buffer.
		RingAppender.Install();
		_gameDataProvider = gameDataProvider;
		_eventProvider = eventProvider;
		Commands = HotKeysConfig.Load(AssemblyPath);
		AutoFollowHandlers.Register(_eventProvider);
		FollowController.Initialize();
		Log.Info("AAF Initialized.");
	}

	public void Terminate()
	{
		FollowController.Shutdown();
		HotbarManager.StopMonitoring();
		PluginWindow.Close();
		FollowerStateMmf.Dispose();
		Animation.Shutdown();
		_sessionMmf.Dispose();
		Log.Info("AAF Terminated.");
		// Removed last so the termination message is still captured.
		RingAppender.Uninstall();
	}

	public void Dispose()
	{
		Terminate();
		AssemblyPath = null;
	}

	public void ImGui_RenderDevConsole() { }

	// ---- Lifecycle: ImGui rendering ----

	public void ImGui_Render()
	{
		PluginWindow.RenderToolbar();
		PluginWindow.RenderWindow();
		// The overlays need the provider, but the toolbar and window render without it.
		if (_gameDataProvider is not null)
		{
			TargetTracker.Render(_gameDataProvider);
			MapOverlay.Render(_gameDataProvider);
			MapOverlay.RenderLabels(_gameDataProvider);
		}
	}

	/// <summary>Per-frame tick: toolbar icon swap, session refresh, follower state refresh, waypoint tick.</summary>
	public void ClientFrameStep()
	{
		FrameIndex = FrameIndex + 1;
		// The icon comes from the controller's state before this frame's refresh, so it reflects
		// the previous pass.
		UpdateToolbarIcon();
		RefreshFollowerState();
	}

	/// <summary>
	/// Refreshes the session MMF every <c>RefreshInterval</c> and the basic/hotbar follower state
	/// every <c>StateRefreshInterval</c>, recording how long each step took.
	/// </summary>
	private static void RefreshFollowerState()
	{
		// Runs every frame, outside the throttle, so Settings and Character switch on the first
		// frame a new character appears.
		TrackCurrentCharacter();
		DateTime now = DateTime.UtcNow;
		// The comparison is strictly greater: with 17 ms, a frame exactly 17 ms after the last
		// refresh is skipped and the next one refreshes.
		if (now - lastRefresh > RefreshInterval)
		{
			long start = Stopwatch.GetTimestamp();
			// Waits for the update to finish, so SessionData is replaced before TargetTracker and
			// the follower state steps run in this same pass.
			SessionData = EntitySnapshot.CaptureCurrentAsync(_gameDataProvider).GetAwaiter().GetResult();
			SessionMmf.Write(SessionData);
			StateCost.SessionDuration.Record(StateCost.ElapsedMs(start));
			TargetTracker.Update(_gameDataProvider);
			// Nested inside the session block, so the state update is only considered on frames
			// that also refresh the session.
			if (now - lastStateRefresh > StateRefreshInterval)
			{
				start = Stopwatch.GetTimestamp();
				FollowerStateMmf.PublishStateAsync().GetAwaiter().GetResult();
				StateCost.BasicStateDuration.Record(StateCost.ElapsedMs(start));
				start = Stopwatch.GetTimestamp();
				FollowerStateMmf.UpdateFollowingState();
				StateCost.HotbarStateDuration.Record(StateCost.ElapsedMs(start));
				lastStateRefresh = now;
			}
			lastRefresh = now;
		}
		// Ticks every frame, whatever either interval says.
		WaypointManager.Tick(_gameDataProvider);
	}

	/// <summary>
	/// Follows the current character: logs a change, drops the per-character state on logout
	/// and loads it again when another character becomes current.
	/// </summary>
	private static void TrackCurrentCharacter()
	{
		ulong? character = (_gameDataProvider as IGameDataProvider)?.GetCurrentCharacterId();
		if (character != lastCharacterId)
		{
			// GetValueOrDefault prints zeros for a missing id, so the first login logs "was
			// 0x0000000000000000".
			Log.Info(character is null
				? $"Character 0x{lastCharacterId.GetValueOrDefault():X16} is gone (logout); hotbar icon state reset"
				: $"Character 0x{character.Value:X16} is now the current character (was 0x{lastCharacterId.GetValueOrDefault():X16})");
			lastCharacterId = character;
		}
		// While logged out this branch runs every frame, resetting hotbar and cooldown state each
		// time.
		if (character is null)
		{
			Settings = null;
			Character = null;
			HotbarIconLoader.Reset();
			CooldownTracker.Reset();
			return;
		}
		// Settings and Character are checked separately, so either one reloads alone when only its
		// id differs.
		if (Settings == null || character.Value != Settings.Id)
		{
			Settings = FollowingConfig.Load(character.Value, AssemblyPath);
		}
		if (Character == null || character.Value != Character.CharacterId)
		{
			Character = LeaderSettings.Load(character.Value, AssemblyPath);
			TriggerSync.Publish();
			// Waypoints reload only when Character is replaced, not on a Settings-only reload.
			Waypoints.Reload();
		}
	}

	/// <summary>
	/// Pins the toolbar icon (golden / grey / red / orange) to the current follow state.
	/// </summary>
	public void UpdateToolbarIcon()
	{
		// None shows golden. Navigation maps Following, Lost and Stopped to grey, red and orange,
		// and any other state to golden. Every other nav icon value shows red.
		FollowIcons nav = FollowController.Instance.NavIcon();
		if (nav == FollowIcons.None)
		{
			ToolbarImage = _golden;
			return;
		}
		if (nav == FollowIcons.Navigation)
		{
			FollowerState fs = FollowController.Instance.State();
			byte[] b;
			switch (fs)
			{
				case FollowerState.Following:
					b = _greyFootprint;
					break;
				case FollowerState.Lost:
					b = _redFootprint;
					break;
				case FollowerState.Stopped:
					b = _orangeFootprint;
					break;
				default:
					b = _golden;
					break;
			}
			ToolbarImage = b;
			return;
		}
		ToolbarImage = _redFootprint;
	}
}
