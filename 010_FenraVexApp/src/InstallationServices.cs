/*
 * The Installation section's services: the known DDO installations, the companion dndpl.dll in
 * each of them, and where the game loads FenraVex from.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using FenraVex.Common;

namespace FenraVex.App
{
    public sealed class TurbineInstall : IInstallDirectory
    {
        public TurbineInstall(string installPath, string source)
        {
            InstallPath = installPath;
            Source = source;
        }

        public string InstallPath { get; }

        public string Source { get; }

        public string GetPath() => InstallPath;
    }

    /// <summary>
    /// The DDO installations: the default install folder when it holds the client, and the paths the
    /// user added, kept one per line in a file.
    /// </summary>
    public class TurbineInstallLocator : IInstallDirectories
    {
        private readonly string listFile;
        private readonly IReadOnlyList<string> defaultRoots;

        public TurbineInstallLocator(string listFile, IReadOnlyList<string> defaultRoots)
        {
            this.listFile = listFile;
            this.defaultRoots = defaultRoots;
        }

        public IReadOnlyList<TurbineInstall> GetInstalls()
        {
            List<TurbineInstall> installs = new List<TurbineInstall>();
            foreach (string root in defaultRoots)
            {
                if (Path.IsPathRooted(root) && File.Exists(Path.Combine(root, "x64", "dndclient64.exe")))
                {
                    installs.Add(new TurbineInstall(root, "Default location"));
                }
            }
            foreach (string path in Saved())
            {
                if (!installs.Any(i => SamePath(i.InstallPath, path)))
                {
                    installs.Add(new TurbineInstall(path, "Added by you"));
                }
            }
            return installs;
        }

        public void AddInstallPath(string path)
        {
            List<string> saved = Saved();
            if (!saved.Any(p => SamePath(p, path)))
            {
                saved.Add(path.Trim());
                Directory.CreateDirectory(Path.GetDirectoryName(listFile));
                File.WriteAllLines(listFile, saved);
            }
        }

        public void ForgetInstallPath(string path)
        {
            List<string> saved = Saved();
            if (saved.RemoveAll(p => SamePath(p, path)) > 0)
            {
                File.WriteAllLines(listFile, saved);
            }
        }

        IReadOnlyList<IInstallDirectory> IInstallDirectories.GetDirectories() => GetInstalls();

        private List<string> Saved() =>
            File.Exists(listFile) ? File.ReadAllLines(listFile).Where(l => l.Trim().Length > 0).ToList() : new List<string>();

        private static bool SamePath(string a, string b) =>
            string.Equals(a.Trim().TrimEnd('/', '\\'), b.Trim().TrimEnd('/', '\\'), OperatingSystem.IsWindows() ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
    }

    public enum TurbineDndplDeployStatus
    {
        NotInstalled,
        UpdateAvailable,
        UpToDate,
        Newer,
        Unsupported,
        Unknown
    }

    /// <summary>
    /// The companion dndpl.dll of one installation, at &lt;install&gt;\FenraVex\dndpl.dll: its state
    /// against the embedded copy, and writing or removing it through CompanionPackage.
    /// </summary>
    public class TurbineDndplDeployService : ICompanionInstaller
    {
        private readonly ICompanionPayload payload;

        public TurbineDndplDeployService(ICompanionPayload payload)
        {
            this.payload = payload;
        }

        public static string TargetFor(TurbineInstall install) => Path.Combine(install.InstallPath, "FenraVex", "dndpl.dll");

        public TurbineDndplDeployStatus GetStatus(TurbineInstall install)
        {
            if (!File.Exists(TargetFor(install)))
            {
                return TurbineDndplDeployStatus.NotInstalled;
            }
            Version deployed = DndplRequirement.Parse(DeployedDndplVersionText(install));
            if (deployed == null)
            {
                return TurbineDndplDeployStatus.Unknown;
            }
            if (DndplRequirement.RefusalFor(DeployedDndplVersionText(install)) != null)
            {
                return TurbineDndplDeployStatus.Unsupported;
            }
            Version embedded = DndplRequirement.Parse(EmbeddedDndplVersionText());
            if (embedded == null)
            {
                return TurbineDndplDeployStatus.Unknown;
            }
            return deployed < embedded ? TurbineDndplDeployStatus.UpdateAvailable
                : deployed == embedded ? TurbineDndplDeployStatus.UpToDate
                : TurbineDndplDeployStatus.Newer;
        }

        public string DeployedDndplVersionText(TurbineInstall install)
        {
            string target = TargetFor(install);
            if (!File.Exists(target))
            {
                return null;
            }
            string version = FileVersionInfo.GetVersionInfo(target).FileVersion;
            return string.IsNullOrEmpty(version) ? null : version;
        }

        public string EmbeddedDndplVersionText() => payload.Present ? payload.GetVersion() : null;

        public void Write(TurbineInstall install) => CompanionPackage.DeployPluginCopies(TargetFor(install));

        public void Remove(TurbineInstall install) => CompanionPackage.RemovePluginCopies(TargetFor(install));

        /// <summary>The embedded copy is staged in the temp folder and moved over the target at the next start.</summary>
        public void WriteAtNextReboot(TurbineInstall install)
        {
            string staged = Path.GetTempFileName();
            File.WriteAllBytes(staged, payload.GetBytes());
            MoveAtReboot(staged, TargetFor(install));
        }

        public void RemoveAtNextReboot(TurbineInstall install) => MoveAtReboot(TargetFor(install), null);

        /// <summary>A move the system carries out at the next start; only Windows has one.</summary>
        private static void MoveAtReboot(string source, string target)
        {
            const int ReplaceExisting = 0x1, DelayUntilReboot = 0x4;
            if (!OperatingSystem.IsWindows() || !MoveFileEx(source, target, ReplaceExisting | DelayUntilReboot))
            {
                throw new IOException("The change to " + (target ?? source) + " could not be scheduled for the next restart.");
            }
        }

        [System.Runtime.InteropServices.DllImport("kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
        private static extern bool MoveFileEx(string existingFileName, string newFileName, int flags);

        CompanionStatus ICompanionInstaller.GetStatus(IInstallDirectory directory) => GetStatus((TurbineInstall)directory) switch
        {
            TurbineDndplDeployStatus.NotInstalled or TurbineDndplDeployStatus.UpdateAvailable => CompanionStatus.쫶,
            TurbineDndplDeployStatus.Unsupported => CompanionStatus.쪠,
            _ => CompanionStatus.쪭
        };

        void ICompanionInstaller.Install(IInstallDirectory directory) => Write((TurbineInstall)directory);
    }

    public sealed class ComhostStatus
    {
        public string ComhostPath { get; set; }
        public bool Installed { get; set; }
        public string LoadSource { get; set; }
        public string Version { get; set; }
        public List<string> Problems { get; } = new List<string>();
    }

    public sealed class ComhostTestResult
    {
        public string Message { get; set; }
    }

    public interface IComhostLocator
    {
        ComhostStatus Locate();
        string Find(string directory);
    }

    public interface IComhostTester
    {
        ComhostTestResult Test(string comhostPath);
    }

    /// <summary>
    /// Where the game loads FenraVex: the COM host FenraVex.comhost.dll beside FenraVex.dll in the
    /// host folder (FENRAVEX_HOST setting, else the app's own folder).
    /// </summary>
    public sealed class ComhostService : IComhostLocator, IComhostTester
    {
        private const string ComhostFile = "FenraVex.comhost.dll";
        private const string HostFile = "FenraVex.dll";
        private readonly string hostDirectory;

        public ComhostService(string hostDirectory)
        {
            this.hostDirectory = hostDirectory;
        }

        public ComhostStatus Locate()
        {
            ComhostStatus status = new ComhostStatus();
            string comhost = Path.Combine(hostDirectory, ComhostFile);
            if (!File.Exists(comhost))
            {
                return status;
            }
            status.ComhostPath = comhost;
            status.Installed = true;
            status.LoadSource = "host folder";
            string host = Find(hostDirectory);
            if (host == null)
            {
                status.Problems.Add(HostFile + " is missing beside " + ComhostFile + ".");
                return status;
            }
            string version = FileVersionInfo.GetVersionInfo(host).FileVersion;
            status.Version = string.IsNullOrEmpty(version) ? null : version;
            return status;
        }

        public string Find(string directory)
        {
            string host = Path.Combine(directory ?? string.Empty, HostFile);
            return File.Exists(host) ? host : null;
        }

        /// <summary>Checks that the COM host and FenraVex.dll beside it are readable programs.</summary>
        public ComhostTestResult Test(string comhostPath)
        {
            if (comhostPath == null || !File.Exists(comhostPath))
            {
                return new ComhostTestResult { Message = "There is no FenraVex for the game to load." };
            }
            string host = Find(Path.GetDirectoryName(comhostPath));
            foreach (string file in new[] { comhostPath, host })
            {
                if (file == null || !IsPortableExecutable(file))
                {
                    return new ComhostTestResult { Message = "Test failed: " + (file ?? HostFile) + " is missing or not a program the game can load." };
                }
            }
            return new ComhostTestResult { Message = "Test passed: the game can load FenraVex from " + host + "." };
        }

        private static bool IsPortableExecutable(string path)
        {
            try
            {
                using FileStream stream = File.OpenRead(path);
                using System.Reflection.PortableExecutable.PEReader reader = new System.Reflection.PortableExecutable.PEReader(stream);
                return reader.PEHeaders.PEHeader != null;
            }
            catch (Exception ex) when (ex is BadImageFormatException || ex is IOException || ex is UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
