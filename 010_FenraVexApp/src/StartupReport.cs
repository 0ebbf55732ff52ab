/*
 * Holds the flags, messages and error list that one startup pass fills in, exposed as getter and
 * setter method pairs, plus checks derived from them. StartupChecker writes the fields stage by
 * stage, then reads them back through HasPendingWork, PendingWhileGameRunning and
 * HasRevocationWarning to build the summary.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace FenraVex.App;

public sealed class StartupReport
{
	/// <summary>
	/// Never null: it is created in the constructor and handed out by Errors, so callers append to
	/// it directly.
	/// </summary>
	private readonly List<string> errors;

	private bool updateAvailable;

	private bool pluginInstallNeeded;

	private int installAttempts;

	private bool dndplVersionMismatch;

	/// <summary>
	/// Null means no warning; HasRevocationWarning tests only for null, so an empty string still
	/// counts as a warning.
	/// </summary>
	private string revocationWarning;

	private bool noInstallDirectories;

	private bool gameRunning;

	private string summary;

	private bool environmentProblem;

	private string environmentMessage;

	private bool environmentBlocking;

	private bool updateCheckFailed;

	[SpecialName]
	public bool UpdateAvailable()
	{
		return updateAvailable;
	}

	[SpecialName]
	public void SetUpdateAvailable(bool value)
	{
		updateAvailable = value;
	}

	[SpecialName]
	public bool PluginInstallNeeded()
	{
		return pluginInstallNeeded;
	}

	[SpecialName]
	public void SetPluginInstallNeeded(bool value)
	{
		pluginInstallNeeded = value;
	}

	[SpecialName]
	public int InstallAttempts()
	{
		return installAttempts;
	}

	[SpecialName]
	public void SetInstallAttempts(int value)
	{
		installAttempts = value;
	}

	[SpecialName]
	public List<string> Errors()
	{
		return errors;
	}

	[SpecialName]
	public bool DndplVersionMismatch()
	{
		return dndplVersionMismatch;
	}

	[SpecialName]
	public void SetDndplVersionMismatch(bool value)
	{
		dndplVersionMismatch = value;
	}

	[SpecialName]
	public string RevocationWarning()
	{
		return revocationWarning;
	}

	[SpecialName]
	public void SetRevocationWarning(string value)
	{
		revocationWarning = value;
	}

	[SpecialName]
	public bool HasRevocationWarning()
	{
		return RevocationWarning() != null;
	}

	[SpecialName]
	public bool NoInstallDirectories()
	{
		return noInstallDirectories;
	}

	[SpecialName]
	public void SetNoInstallDirectories(bool value)
	{
		noInstallDirectories = value;
	}

	[SpecialName]
	public bool GameRunning()
	{
		return gameRunning;
	}

	[SpecialName]
	public void SetGameRunning(bool value)
	{
		gameRunning = value;
	}

	[SpecialName]
	public string Summary()
	{
		return summary;
	}

	[SpecialName]
	public void SetSummary(string value)
	{
		summary = value;
	}

	[SpecialName]
	public bool EnvironmentProblem()
	{
		return environmentProblem;
	}

	[SpecialName]
	public void SetEnvironmentProblem(bool value)
	{
		environmentProblem = value;
	}

	[SpecialName]
	public string EnvironmentMessage()
	{
		return environmentMessage;
	}

	[SpecialName]
	public void SetEnvironmentMessage(string value)
	{
		environmentMessage = value;
	}

	[SpecialName]
	public bool EnvironmentBlocking()
	{
		return environmentBlocking;
	}

	[SpecialName]
	public void SetEnvironmentBlocking(bool value)
	{
		environmentBlocking = value;
	}

	[SpecialName]
	public bool UpdateCheckFailed()
	{
		return updateCheckFailed;
	}

	[SpecialName]
	public void SetUpdateCheckFailed(bool value)
	{
		updateCheckFailed = value;
	}

	/// <summary>
	/// True when an update is available or a companion install is needed; these are the only two
	/// kinds of pending work.
	/// </summary>
	[SpecialName]
	public bool HasPendingWork()
	{
		if (!UpdateAvailable())
		{
			return PluginInstallNeeded();
		}
		return true;
	}

	/// <summary>
	/// True when any of these holds: pending work, a blocking environment, a failed update check, a
	/// version mismatch, a revocation warning, or no install directories. A non-blocking
	/// environment problem or recorded errors alone do not count.
	/// </summary>
	[SpecialName]
	public bool NeedsAttention()
	{
		if (!HasPendingWork() && !EnvironmentBlocking() && !UpdateCheckFailed() && !DndplVersionMismatch() && !HasRevocationWarning())
		{
			return NoInstallDirectories();
		}
		return true;
	}

	/// <summary>
	/// False whenever the game is not running, regardless of pending work.
	/// </summary>
	[SpecialName]
	public bool PendingWhileGameRunning()
	{
		if (GameRunning())
		{
			return HasPendingWork();
		}
		return false;
	}

	/// <summary>
	/// The list and summary start empty rather than null, while revocationWarning and
	/// environmentMessage stay null until set.
	/// </summary>
	public StartupReport()
	{
		errors = new List<string>();
		summary = string.Empty;
	}
}
