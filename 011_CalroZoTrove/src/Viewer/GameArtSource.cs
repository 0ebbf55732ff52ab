using Microsoft.Win32;

using CalroZo.Sdk.Exporters;
using CalroZo.Trove.Common;

namespace CalroZo.Trove.Viewer
{
	/// <summary>
	/// Opens the game's art archives and shares the resulting
	/// <see cref="IImageExporter"/>.
	/// </summary>
	/// <remarks>
	/// The game path is resolved from saved settings, then an environment
	/// variable, then the game client's own location record, then the Windows
	/// install record, so the app still runs on a machine without the game and
	/// is simply unable to render icons.
	/// </remarks>
	internal static class GameArtSource
	{
		private static readonly log4net.ILog _log = log4net.LogManager.GetLogger("Trove-GameArtSource");
		private static readonly System.Object _initLock = new();

		private const String InstallRegistryKey = @"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall\bc8a6440-918f-11dd-ad8b-0800200c9a66_is1";
		private const String PathEnvironmentVariable = "TROVE_DDO_PATH";

		private static IImageExporter _exporter;
		private static Boolean _attempted;
		private static String _installPath;

		/// <summary>
		/// Bumped each time the exporter is opened, so a composed-icon cache can
		/// tell a new source from one it already tried and failed against. See
		/// <see cref="IconImageCache"/>.
		/// </summary>
		public static Int32 Generation { get; private set; }

		/// <summary>
		/// Where the game is installed, or <c>null</c> when the game art could
		/// not be opened.
		/// </summary>
		public static String InstallPath => Exporter != null ? _installPath : null;

		/// <summary>
		/// The shared exporter, or <c>null</c> when the game art cannot be
		/// opened - in which case the viewer still runs, it simply renders no
		/// icons.
		/// </summary>
		public static IImageExporter Exporter
		{
			get
			{
				// Fast path with no lock. Once an attempt has failed, only a change to the
				// client's files, checked at most every RetryCheckInterval, lets another attempt
				// through.
				if (_exporter != null || (_attempted && !ShouldRetry()))
				{
					return _exporter;
				}
				lock (_initLock)
				{
					// Checked again under the lock, because another thread may have opened the
					// exporter while this one waited.
					if (_exporter != null)
					{
						return _exporter;
					}

					//	Stamped before the attempt, not after, so a client update
					//	that lands while this very call is still failing is the
					//	one that triggers the next retry.
					_clientFileStampAtAttempt = GameClientLocation.LastWriteUtc(TroveViewerSettings.TroveFolder);
					try
					{
						_exporter = Open();
						if (_exporter != null)
						{
							// Bumped only on success, so IconImageCache retries its remembered
							// failures only when a real new source exists.
							Generation++;
						}
					}
					catch (System.Exception ex)
					{
						_log.Warn("Game art is unavailable; item icons will not be rendered.", ex);
						_exporter = null;
					}
					finally
					{
						// Set even on failure, so later reads take the fast path until ShouldRetry
						// reports a change.
						_attempted = true;
					}
					return _exporter;
				}
			}
		}

		public static Boolean IsAvailable => Exporter != null;


		/// <summary>
		/// How often a finished, failed attempt is re-examined for a change that
		/// might make it succeed.
		/// </summary>
		private static readonly System.TimeSpan RetryCheckInterval = System.TimeSpan.FromSeconds(10);

		//	When the last change was checked, not when the attempt happened.
		private static System.DateTime _lastRetryCheckUtc = System.DateTime.MinValue;
		private static System.DateTime _clientFileStampAtAttempt = System.DateTime.MinValue;

		/// <summary>
		/// Whether a previously failed attempt should be made again because the
		/// game client's files have changed since.
		/// </summary>
		/// <remarks>
		/// Rate-limited to one check per <see cref="RetryCheckInterval"/>.
		/// </remarks>
		private static Boolean ShouldRetry()
		{
			var now = System.DateTime.UtcNow;
			// At most one file-stamp check per interval; with 10 seconds, many reads in the same
			// second do one disk check between them.
			if (now - _lastRetryCheckUtc < RetryCheckInterval)
			{
				return false;
			}
			// Stamped before comparing, so a read that fails or finds no change still waits the
			// full interval.
			_lastRetryCheckUtc = now;

			return GameClientLocation.LastWriteUtc(TroveViewerSettings.TroveFolder) != _clientFileStampAtAttempt;
		}

		private static IImageExporter Open()
		{
			var gamePath = ResolveInstallPath();
			if (System.String.IsNullOrWhiteSpace(gamePath))
			{
				_log.Warn("Could not locate the game installation. Set GameInstallPath in the viewer settings, or the TROVE_DDO_PATH environment variable, to render item icons.");
				return null;
			}

			_log.Info($"Opening game art from {gamePath}");

			var exporter = ExporterFactory.GetImageExporter(gamePath);

			// Set only after the factory returns, so a throwing factory leaves no path behind;
			// InstallPath also stays null while Exporter is null.
			_installPath = gamePath;
			_log.Info("Game art opened.");
			return exporter;
		}

		private static String ResolveInstallPath()
		{
			// Settings win over every automatic source. A set but invalid value is logged and the
			// search goes on.
			var fromSettings = TroveViewerSettings.Load()?.GameInstallPath;
			if (LooksLikeGameFolder(fromSettings, out var validSettings))
			{
				return validSettings;
			}
			if (!System.String.IsNullOrWhiteSpace(fromSettings))
			{
				_log.Warn($"Configured GameInstallPath does not contain the game's art files: {fromSettings}");
			}

			var fromEnvironment = Environment.GetEnvironmentVariable(PathEnvironmentVariable);
			if (LooksLikeGameFolder(fromEnvironment, out var validEnvironment))
			{
				return validEnvironment;
			}

			// The later sources use the trimmed, unquoted path, because a location record or
			// registry value may carry quotes or spaces.
			if (LooksLikeGameFolder(GameClientLocation.Read(TroveViewerSettings.TroveFolder), out var fromGameFiles))
			{
				return fromGameFiles;
			}

			if (LooksLikeGameFolder(ReadInstallPathFromRegistry(), out var fromRegistry))
			{
				return fromRegistry;
			}

			return null;
		}

		private static Boolean LooksLikeGameFolder(String path)
		{
			return LooksLikeGameFolder(path, out _);
		}

		/// <summary>
		/// Whether <paramref name="path"/> looks like the game's install folder;
		/// <paramref name="validated"/> receives the trimmed path when it does.
		/// </summary>
		private static Boolean LooksLikeGameFolder(String path, out String validated)
		{
			validated = null;
			if (System.String.IsNullOrWhiteSpace(path))
			{
				return false;
			}
			try
			{
				// Quotes are stripped as well as whitespace, so a quoted value still matches.
				var trimmed = path.Trim().Trim('"');

				//	client_surface.dat marks the install folder.
				if (!System.IO.File.Exists(System.IO.Path.Combine(trimmed, "client_surface.dat")))
				{
					return false;
				}
				validated = trimmed;
				return true;
			}
			catch (System.Exception ex)
			{
				// An invalid path, for example one with bad characters, makes Combine or Exists
				// throw; that counts as a rejection, not a failure.
				_log.Debug($"Rejected game path {path}", ex);
				return false;
			}
		}

		private static String ReadInstallPathFromRegistry()
		{
			try
			{
				using var key = Registry.LocalMachine.OpenSubKey(InstallRegistryKey);
				// A missing key gives null through the ?., and a value that is not a string gives
				// null through the as.
				return key?.GetValue("InstallLocation") as String;
			}
			catch (System.Exception ex)
			{
				_log.Debug("Could not read the game install path from the registry.", ex);
				return null;
			}
		}
	}
}
