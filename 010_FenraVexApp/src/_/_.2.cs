using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace 쪭;

/// <summary>
/// Mutable result of one readiness check; the errors list is created once and callers add to it in
/// place.
/// </summary>
public sealed class 쫩
{
	private readonly List<string> errors;

	private bool updateAvailable;

	private bool pluginInstallNeeded;

	private int installAttempts;

	private bool dndplVersionMismatch;

	private string revocationWarning;

	private bool noInstallDirectories;

	private bool gameRunning;

	private string summary;

	private bool environmentProblem;

	private string environmentMessage;

	private bool environmentBlocking;

	private bool updateCheckFailed;

	[SpecialName]
	public bool 쪭()
	{
		return updateAvailable;
	}

	[SpecialName]
	public void 쪭(bool value)
	{
		updateAvailable = value;
	}

	[SpecialName]
	public bool 쫶()
	{
		return pluginInstallNeeded;
	}

	[SpecialName]
	public void 쫶(bool value)
	{
		pluginInstallNeeded = value;
	}

	[SpecialName]
	public int 쬏()
	{
		return installAttempts;
	}

	[SpecialName]
	public void 쪭(int value)
	{
		installAttempts = value;
	}

	[SpecialName]
	public List<string> 쫑()
	{
		return errors;
	}

	[SpecialName]
	public bool 쪠()
	{
		return dndplVersionMismatch;
	}

	[SpecialName]
	public void 쬏(bool value)
	{
		dndplVersionMismatch = value;
	}

	[SpecialName]
	public string 쫐()
	{
		return revocationWarning;
	}

	[SpecialName]
	public void 쪭(string value)
	{
		revocationWarning = value;
	}

	/// <summary>
	/// A warning counts as present whenever it is non-null, so an empty string still counts.
	/// </summary>
	[SpecialName]
	public bool 쫈()
	{
		return 쫐() != null;
	}

	[SpecialName]
	public bool 쫃()
	{
		return noInstallDirectories;
	}

	[SpecialName]
	public void 쫑(bool value)
	{
		noInstallDirectories = value;
	}

	[SpecialName]
	public bool 쪤()
	{
		return gameRunning;
	}

	[SpecialName]
	public void 쪠(bool value)
	{
		gameRunning = value;
	}

	[SpecialName]
	public string 쫤()
	{
		return summary;
	}

	[SpecialName]
	public void 쫶(string value)
	{
		summary = value;
	}

	[SpecialName]
	public bool 쬘()
	{
		return environmentProblem;
	}

	[SpecialName]
	public void 쫐(bool value)
	{
		environmentProblem = value;
	}

	[SpecialName]
	public string 쬊()
	{
		return environmentMessage;
	}

	[SpecialName]
	public void 쬏(string value)
	{
		environmentMessage = value;
	}

	[SpecialName]
	public bool 쫮()
	{
		return environmentBlocking;
	}

	[SpecialName]
	public void 쫈(bool value)
	{
		environmentBlocking = value;
	}

	[SpecialName]
	public bool 쫝()
	{
		return updateCheckFailed;
	}

	[SpecialName]
	public void 쫃(bool value)
	{
		updateCheckFailed = value;
	}

	/// <summary>
	/// Pending work means an app update is available or a plugin install is still needed.
	/// </summary>
	[SpecialName]
	public bool 쪱()
	{
		if (!쪭())
		{
			return 쫶();
		}
		return true;
	}

	/// <summary>
	/// True when anything at all needs attention: pending work, a blocking environment, a failed
	/// update check, a version mismatch, a revocation warning or no install directories.
	/// </summary>
	[SpecialName]
	public bool 쫜()
	{
		if (!쪱() && !쫮() && !쫝() && !쪠() && !쫈())
		{
			return 쫃();
		}
		return true;
	}

	/// <summary>
	/// Only pending work matters while the game runs; a running game with nothing pending is not
	/// reported here.
	/// </summary>
	[SpecialName]
	public bool 쪯()
	{
		if (쪤())
		{
			return 쪱();
		}
		return false;
	}

	public 쫩()
	{
		errors = new List<string>();
		// Starts empty rather than null so readers can concatenate it without checking.
		summary = string.Empty;
	}
}
