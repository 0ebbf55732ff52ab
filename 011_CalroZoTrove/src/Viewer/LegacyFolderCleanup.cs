using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;

namespace CalroZo.Trove.Viewer
{
    /// <summary>
    /// One-time removal of what an older Trove Viewer left behind in a former
    /// plugin folder: its settings file and two empty folders. The Trove folder
    /// goes too (if nothing else is in it), then each folder up, deleted only
    /// while empty and never past <see cref="ProfileFolder"/>. A registered user
    /// profile folder is never deleted. Backgrounded from
    /// <see cref="Program.Main"/> at startup and safe to re-run; a folder already
    /// gone is no work. Never throws.
    /// </summary>
    internal static class LegacyFolderCleanup
    {
        /// <summary>
        /// The folder the upward cleanup stops at. It is removed only when it is
        /// empty and no registered user profile points at it.
        /// </summary>
        private const string ProfileFolder = @"C:\Users\Talvebex";

        /// <summary>
        /// The former plugin folder the older viewer wrote into. It, then each
        /// parent up, is deleted while it ends up empty, to — and never past —
        /// <see cref="ProfileFolder"/>.
        /// </summary>
        private const string LegacyTroveFolder =
            @"C:\Users\Talvebex\Coding\VisualStudio\calrozo\fenravex\src\CalroZo.FenraVex\bin\x64\Debug\"
            + @"net8.0-windows10.0.17763.0\win-x64\plugins\Trove";

        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger("Trove-LegacyFolderCleanup");

        /// <summary>The files the older viewer wrote right in the Trove folder.</summary>
        private static readonly string[] BugFiles =
        {
            "viewer-settings.json",
        };

        /// <summary>The empty folders the older viewer left in the Trove folder.</summary>
        private static readonly string[] BugFolders =
        {
            "(No servers found)",
            "(Error loading servers)",
        };

        /// <summary>
        /// Entry point for the startup task: binds the fixed legacy and profile paths and the
        /// registry-backed profile check to the testable overload.
        /// </summary>
        public static void Run()
        {
            Run(LegacyTroveFolder, ProfileFolder, IsRegisteredProfile);
        }

        /// <summary>
        /// The removal itself, factored out so it can run against other paths than
        /// the fixed legacy folder: the Trove folder is only touched when it holds
        /// nothing but the leftovers; the walk up calls
        /// <paramref name="isRegisteredProfile"/> only at
        /// <paramref name="stopFolder"/> and deletes every folder it passes while
        /// empty, including the Trove folder itself.
        /// </summary>
        internal static void Run(string troveFolder, string stopFolder, Func<string, bool> isRegisteredProfile)
        {
            // Everything below is wrapped so a locked file, a missing permission or a folder
            // filled in mid-walk ends as a warning instead of an exception on the background task.
            try
            {
                // A missing Trove folder means the work is already done, so re-running returns
                // here. Any unexpected entry also stops the run before a single file is removed.
                if (!Directory.Exists(troveFolder) || !OnlyBugLeftovers(troveFolder))
                    return;

                foreach (string file in BugFiles.Select(name => Path.Combine(troveFolder, name))
                                                .Where(File.Exists))
                    File.Delete(file);

                // Directory.Delete without recursion throws if a leftover folder gained content
                // after the check above, and the catch then logs it rather than deleting that
                // content.
                foreach (string folder in BugFolders.Select(name => Path.Combine(troveFolder, name))
                                                    .Where(Directory.Exists))
                    Directory.Delete(folder);

                // Trove, then each folder it hangs off, while they end up empty — never
                // past the stop folder, and not the stop folder itself when it is a
                // registered user profile. The walk stops at the first folder holding
                // anything else.
                string stop = Path.GetFullPath(stopFolder).TrimEnd(Path.DirectorySeparatorChar);
                // Parent becomes null past the drive root, which ends the loop if the stop folder
                // is never met, for example when the Trove folder is not under it.
                for (DirectoryInfo folder = new DirectoryInfo(troveFolder); folder != null; folder = folder.Parent)
                {
                    bool isStopFolder = string.Equals(folder.FullName.TrimEnd(Path.DirectorySeparatorChar), stop,
                                                      StringComparison.OrdinalIgnoreCase);

                    // Checked before every delete: the first folder that still holds anything ends
                    // the walk, and the stop folder is kept whenever it is a registered profile.
                    if (folder.EnumerateFileSystemInfos().Any()
                        || (isStopFolder && isRegisteredProfile(folder.FullName)))
                        break;

                    folder.Delete();
                    // The stop folder is the last one the walk may delete; its parents are never
                    // touched.
                    if (isStopFolder)
                        break;
                }

                // Also logged when the walk stopped early at a non-empty parent, since stopping
                // there is not a failure.
                _log.Info($"Removed the folders an older Trove Viewer created under {stopFolder}.");
            }
            catch (Exception ex)
            {
                _log.Warn($"Could not fully remove the old Trove Viewer folder under {stopFolder}.", ex);
            }
        }

        /// <summary>
        /// True only when the Trove folder holds nothing but BugFiles and empty
        /// BugFolders. Anything else and the folder is left completely alone.
        /// </summary>
        private static bool OnlyBugLeftovers(string troveFolder)
        {
            // Any entry not named in BugFiles or BugFolders, or a BugFolders entry that is not
            // empty, returns false. An empty Trove folder returns true.
            foreach (FileSystemInfo entry in new DirectoryInfo(troveFolder).EnumerateFileSystemInfos())
            {
                if (entry is DirectoryInfo folder)
                {
                    // A leftover folder counts only while empty; once something is inside it, the
                    // whole Trove folder is kept.
                    if (BugFolders.Contains(folder.Name, StringComparer.OrdinalIgnoreCase)
                        && !folder.EnumerateFileSystemInfos().Any())
                        continue;

                    return false;
                }

                if (!BugFiles.Contains(entry.Name, StringComparer.OrdinalIgnoreCase))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// True when some profile in the Windows ProfileList names
        /// <paramref name="folder"/> — the guard that keeps the walk from deleting a
        /// REAL user's profile folder. Fails closed: if the ProfileList cannot be read,
        /// the folder is reported as a registered profile so it is not deleted.
        /// </summary>
        private static bool IsRegisteredProfile(string folder)
        {
            try
            {
                using RegistryKey profiles = Registry.LocalMachine.OpenSubKey(
                    @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\ProfileList");

                // A missing ProfileList key is treated as "registered" so the stop folder
                // survives.
                if (profiles is null)
                    return true;

                foreach (string sid in profiles.GetSubKeyNames())
                {
                    using RegistryKey profile = profiles.OpenSubKey(sid);
                    // ProfileImagePath usually holds variables such as %SystemDrive%, so it is
                    // expanded before comparing. Trailing backslashes are trimmed on both sides.
                    if (profile?.GetValue("ProfileImagePath") is string path
                        && string.Equals(Environment.ExpandEnvironmentVariables(path).TrimEnd('\\'),
                                         folder.TrimEnd('\\'), StringComparison.OrdinalIgnoreCase))
                        return true;
                }

                return false;
            }
            catch (Exception)
            {
                // Any registry read failure also answers true, keeping the folder.
                return true;
            }
        }
    }
}
