using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using log4net;

namespace FenraVex.App
{
	// Elevation bridge for the companion plug-in: the current executable is
	// started again with the "runas" verb, a maintenance flag and the target
	// path, and its exit code is turned into an exception for the caller.
	public static class CompanionPackage
	{
		/// <summary>
		/// The elevated copy is recognised by this flag as its first argument; the target path
		/// follows as the second.
		/// </summary>
		public const string InstallFlag = "--deploy-companion";
		public const string RemoveFlag = "--remove-companion";

		// Exit codes of an elevated install/remove pass.
		private const int ExitHealthy = 0;
		/// <summary>
		/// These values cross the process boundary as an exit code, so Deploy and the Run passes
		/// must keep the same numbers.
		/// </summary>
		private const int ExitRejectedTarget = 2;
		private const int ExitIoFailure = 3;
		private const int ExitAccessDenied = 4;
		private const int ExitPayloadMissing = 5;
		private const int ExitUnexpected = 6;

		// ERROR_CANCELLED.
		private const int ErrorCancelled = 1223;

		/// <summary>
		/// Bounds how long the caller blocks on the elevated pass; on expiry the child is killed
		/// and the call fails.
		/// </summary>
		private const int ElevatedTimeoutMilliseconds = 60_000;

		private static readonly ILog Log = LogManager.GetLogger(typeof(CompanionPackage));

		public static void DeployPluginCopies(string filePath)
		{
			Deploy(InstallFlag, filePath, DeployMode.Install);
		}

		/// <summary>
		/// Removes the plug-in at <paramref name="filePath"/> through an elevated
		/// copy of this process.
		/// </summary>
		public static void RemovePluginCopies(string filePath)
		{
			Deploy(RemoveFlag, filePath, DeployMode.Remove);
		}

		private static void Deploy(string flag, string filePath, DeployMode mode)
		{
			string label = mode == DeployMode.Remove ? "companion removal" : "companion install";
			int exitCode;
			// Elevation is a Windows feature; elsewhere this process runs the same pass itself.
			if (!OperatingSystem.IsWindows())
			{
				exitCode = mode == DeployMode.Remove ? RunRemovePass(filePath) : RunDeployPass(filePath);
			}
			else try
			{
				// Shell execution is required for the "runas" verb; without it elevation is not
				// requested.
				ProcessStartInfo psi = new ProcessStartInfo(Environment.ProcessPath)
				{
					UseShellExecute = true,
					Verb = "runas",
					WindowStyle = ProcessWindowStyle.Hidden,
				};
				// ArgumentList quotes each item, so a path with spaces reaches the child as one
				// argument.
				psi.ArgumentList.Add(flag);
				psi.ArgumentList.Add(filePath);
				using (Process elevated = Process.Start(psi))
				{
					// With shell execution Start can return null instead of a process object.
					if (elevated == null)
					{
						throw new ElevationFailedException(filePath, "the process could not be started", mode);
					}
					if (!elevated.WaitForExit(ElevatedTimeoutMilliseconds))
					{
						// The child may exit between the timeout and Kill, which then throws; that
						// case is ignored.
						try { elevated.Kill(); }
						catch (InvalidOperationException) { /* already gone */ }
						throw new ElevationFailedException(filePath, $"the elevated process did not finish within {ElevatedTimeoutMilliseconds / 1000} seconds", mode);
					}
					exitCode = elevated.ExitCode;
				}
			}
			catch (System.ComponentModel.Win32Exception ex) when (ex.NativeErrorCode == ErrorCancelled)
			{
				string what = mode == DeployMode.Remove ? "removal" : "install";
				throw new ElevationFailedException(filePath,
					$"administrator access was not confirmed; the {what} was not performed", mode);
			}
			catch (System.ComponentModel.Win32Exception ex)
			{
				Log.Error("Failed to elevate the " + label + ": " + filePath, ex);
				throw new ElevationFailedException(filePath, "the elevation request could not be submitted: " + ex.Message, mode);
			}
			// Any code other than 0 is logged before it is mapped to an exception; unmapped codes
			// such as 5 and 6 fall through to the generic message.
			if (exitCode == ExitHealthy) { return; }
			Log.Warn($"Elevated {label} of {filePath} exited with {exitCode}");
			// An I/O failure is reported as the file being in use, typically because the game
			// holds the plug-in open.
			if (exitCode == ExitIoFailure)
			{
				throw new CompanionFileInUseException(filePath, mode);
			}
			if (exitCode == ExitRejectedTarget)
			{
				throw new ElevationFailedException(filePath, "the target is not an approved companion location", mode);
			}
			if (exitCode == ExitAccessDenied)
			{
				throw new ElevationFailedException(filePath, mode == DeployMode.Remove ? "access was denied while removing the file" : "access was denied while updating the file", mode);
			}
			throw new ElevationFailedException(filePath, $"the elevated process failed with exit code {exitCode}", mode);
		}

		/// <summary>
		/// Performs the install pass: writes the embedded plug-in to
		/// <paramref name="filePath"/>. Returns one of the exit codes above.
		/// </summary>
		public static int RunDeployPass(string filePath)
		{
			try
			{
				// The path is checked again here because the elevated copy accepts it from its
				// command line.
				if (!IsApprovedTarget(filePath))
				{
					Log.Error("Refusing to modify " + filePath + ": not an approved companion location");
					return ExitRejectedTarget;
				}
				CompanionPayload payload = new CompanionPayload();
				if (!payload.Present)
				{
					Log.Error("The companion payload is missing from this host — install package is incomplete");
					return ExitPayloadMissing;
				}
				// Overwrites any existing plug-in at the target.
				File.WriteAllBytes(filePath, payload.GetBytes());
				Log.Info("Vendored the companion plug-in " + payload.GetVersion() + " to " + filePath);
				return ExitHealthy;
			}
			catch (UnauthorizedAccessException ex)
			{
				Log.Error("Failed to write " + filePath + " — access denied, elevation is required", ex);
				return ExitAccessDenied;
			}
			catch (IOException ex)
			{
				Log.Error("Failed to write " + filePath + " — I/O failure", ex);
				return ExitIoFailure;
			}
			catch (Exception ex)
			{
				Log.Error("Failed to write " + filePath + " — unexpected failure", ex);
				return ExitUnexpected;
			}
		}

		/// <summary>
		/// Performs the remove pass: deletes the plug-in at
		/// <paramref name="filePath"/>. Returns one of the exit codes above.
		/// </summary>
		public static int RunRemovePass(string filePath)
		{
			try
			{
				if (!IsApprovedTarget(filePath))
				{
					Log.Error("Refusing to remove " + filePath + ": not an approved companion location");
					return ExitRejectedTarget;
				}
				if (File.Exists(filePath))
					File.Delete(filePath);
				Log.Info("Removed the companion plug-in from " + filePath);
				return ExitHealthy;
			}
			catch (UnauthorizedAccessException ex)
			{
				Log.Error("Failed to delete " + filePath + " — access denied, elevation is required", ex);
				return ExitAccessDenied;
			}
			catch (IOException ex)
			{
				Log.Error("Failed to delete " + filePath + " — I/O failure", ex);
				return ExitIoFailure;
			}
			catch (Exception ex)
			{
				Log.Error("Failed to delete " + filePath + " — unexpected failure", ex);
				return ExitUnexpected;
			}
		}

		/// <summary>
		/// The only files this pass will write or delete: the plug-in file name,
		/// inside a directory of the expected name that also holds the host
		/// executable. The path is checked in its full form.
		/// </summary>
		public static bool IsApprovedTarget(string filePath)
		{
			return IsApprovedTarget(filePath, new WindowsApprovedTargetFileSystem());
		}

		/// <summary>
		/// The file system is injected so the host-executable check can be exercised without real
		/// folders.
		/// </summary>
		public static bool IsApprovedTarget(string filePath, IApprovedTargetFileSystem fileSystem)
		{
			// Relative paths are refused before GetFullPath, which would otherwise resolve them
			// against the elevated process's working directory.
			if (string.IsNullOrWhiteSpace(filePath) || !Path.IsPathFullyQualified(filePath))
			{
				return false;
			}
			// Normalising first means "..\" segments cannot move the file out of the named folder
			// after the name checks.
			string fullPath = Path.GetFullPath(filePath);
			if (!string.Equals(Path.GetFileName(fullPath), "dndpl.dll", StringComparison.OrdinalIgnoreCase))
			{
				return false;
			}
			string directory = Path.GetDirectoryName(fullPath);
			if (string.IsNullOrEmpty(directory) || !string.Equals(Path.GetFileName(directory), "FenraVex", StringComparison.OrdinalIgnoreCase))
			{
				return false;
			}
			if (fileSystem.DirectoryExists(directory))
			{
				// The folder qualifies only if it also holds an executable whose name starts with
				// "FenraVex", e.g. "FenraVex.exe".
				return fileSystem.EnumerateFiles(directory).Any(IsHostFile);
			}
			return false;
		}

		private static bool IsHostFile(string path)
		{
			return Path.GetFileName(path).StartsWith("FenraVex", StringComparison.OrdinalIgnoreCase)
				&& Path.GetExtension(path).Equals(".exe", StringComparison.OrdinalIgnoreCase);
		}
	}
}
