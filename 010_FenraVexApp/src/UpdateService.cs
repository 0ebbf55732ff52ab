/*
 * Wraps Velopack's UpdateManager to report the running version and channel, check for updates and
 * apply them. Each call builds a fresh manager from the stored channel preference, so a changed
 * preference takes effect on the next call. CheckForUpdatesAsync keeps any found update in
 * pendingUpdate, and DownloadAndApplyAsync acts only on that stored value, so a successful check
 * must come first. When the app is not installed, or the channel matches IsDebugChannel, no check
 * reaches the server.
 */
using System;
using System.Threading.Tasks;
using Velopack;
using Velopack.Locators;
using a;
using log4net;

namespace FenraVex.App;

public sealed class UpdateService : IUpdateService
{
	private const string DownloadsUrl = "https://downloads.example/app/";

	private static readonly ILog Log = LogManager.GetLogger(aq.쬏쪮());

	private readonly ISettingsService settingsService;

	/// <summary>
	/// Set by CheckForUpdatesAsync, and left null when a check finds nothing or fails.
	/// </summary>
	private UpdateInfo pendingUpdate;

	public const string DebugChannel = "debug";

	public UpdateService(ISettingsService settingsService)
	{
		this.settingsService = settingsService;
	}

	/// <summary>
	/// Prefers the installed package's version, then the executing assembly's version, then a fixed
	/// string when that is null.
	/// </summary>
	public string CurrentVersion()
	{
		UpdateManager updateManager = CreateUpdateManager();
		if (updateManager.IsInstalled && updateManager.CurrentVersion != null)
		{
			return updateManager.CurrentVersion.ToString();
		}
		System.Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
		if (!(version != null))
		{
			return aq.쬏쬛();
		}
		return version.ToString();
	}

	/// <summary>
	/// A manager without options is enough because only IsInstalled is read; the channel comes from
	/// the locator, not from the preference.
	/// </summary>
	public bool CanCheckForUpdates()
	{
		if (!new UpdateManager(aq.쬏쫱(), null, null).IsInstalled)
		{
			return false;
		}
		return !IsDebugChannel(CurrentChannel());
	}

	public string Channel()
	{
		if (!new UpdateManager(aq.쬏쫱(), null, null).IsInstalled)
		{
			return null;
		}
		return CurrentChannel();
	}

	/// <summary>
	/// Returns 쫑 without a server call when the app is not installed or the channel is matched, 쫶
	/// when no update is found, 쪭 when one is found, and 쬏 on any exception. StartupChecker reads 쪭
	/// as an available update and 쬏 as a failed check.
	/// </summary>
	public async Task<UpdateCheckResult> CheckForUpdatesAsync()
	{
		UpdateManager updateManager = CreateUpdateManager();
		if (!updateManager.IsInstalled)
		{
			return UpdateCheckResult.쫑;
		}
		if (IsDebugChannel(CurrentChannel()))
		{
			return UpdateCheckResult.쫑;
		}
		try
		{
			pendingUpdate = await updateManager.CheckForUpdatesAsync().ConfigureAwait(continueOnCapturedContext: false);
			if (pendingUpdate == null)
			{
				return UpdateCheckResult.쫶;
			}
			return UpdateCheckResult.쪭;
		}
		catch (Exception ex)
		{
			pendingUpdate = null;
			Log.Warn(aq.쫑쫈() + ex.Message);
			return UpdateCheckResult.쬏;
		}
	}

	/// <summary>
	/// Returns quietly when no check has found an update or the app is not installed.
	/// </summary>
	public async Task DownloadAndApplyAsync()
	{
		if (pendingUpdate == null)
		{
			return;
		}
		UpdateManager updateManager = CreateUpdateManager();
		if (!updateManager.IsInstalled)
		{
			return;
		}
		try
		{
			await updateManager.DownloadUpdatesAsync(pendingUpdate).ConfigureAwait(continueOnCapturedContext: false);
			// Restarts the process on success; download or apply failures are logged and the
			// app keeps running on the current version.
			updateManager.ApplyUpdatesAndRestart(pendingUpdate.TargetFullRelease);
		}
		catch (Exception ex)
		{
			Log.Warn("Update download or apply failed.", ex);
		}
	}

	/// <summary>
	/// An empty preference becomes null, so no explicit channel is set. Downgrades are allowed only
	/// when an explicit channel differs case-insensitively from the installed one: installed on
	/// "stable" with preference "beta" allows them, while preference "STABLE" does not. The first
	/// manager exists only to read IsInstalled.
	/// </summary>
	private UpdateManager CreateUpdateManager()
	{
		string channel = settingsService.GetPreferences().UpdateChannel;
		if (string.IsNullOrEmpty(channel))
		{
			channel = null;
		}
		UpdateManager updateManager = new UpdateManager(aq.쬏쫱(), null, null);
		bool allowVersionDowngrade = channel != null && updateManager.IsInstalled && !string.Equals(channel, CurrentChannel(), StringComparison.OrdinalIgnoreCase);
		UpdateOptions options = new UpdateOptions
		{
			ExplicitChannel = channel,
			AllowVersionDowngrade = allowVersionDowngrade
		};
		return new UpdateManager(aq.쬏쫱(), options, null);
	}

	/// <summary>
	/// Returns null when the locator is not set or reading it throws; the exception is swallowed,
	/// so callers simply see no channel.
	/// </summary>
	private static string CurrentChannel()
	{
		try
		{
			if (VelopackLocator.IsCurrentSet)
			{
				return VelopackLocator.Current.Channel;
			}
		}
		catch (Exception)
		{
		}
		return null;
	}

	private static bool IsDebugChannel(string channel)
	{
		return string.Equals(channel, aq.쬏쫚(), StringComparison.OrdinalIgnoreCase);
	}
}
