/*
 * The seams the app's classes are written against, with the implementations this program uses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using FenraVex.App.Configuration;
using FenraVex.Common.Configuration;

namespace FenraVex.App
{
    /// <summary>The file calls of the AI-assistant config writers and the preferences store.</summary>
    public interface IFileSystem
    {
        bool DirectoryExists(string path);
        bool FileExists(string path);
        string ReadAllText(string path);
        void WriteAllText(string path, string contents);
        void CreateDirectory(string path);
    }

    /// <summary>The file calls of the companion target check and the log export.</summary>
    public interface IApprovedTargetFileSystem
    {
        bool DirectoryExists(string path);
        IEnumerable<string> EnumerateFiles(string path);
        bool FileExists(string path);
        byte[] ReadAllBytes(string path);
    }

    public interface IAppFileSystem
    {
        bool FileExists(string path);
    }

    public interface IPluginFileSystem
    {
        byte[] ReadAllBytes(string path);
    }

    public class PhysicalFileSystem : IFileSystem, IApprovedTargetFileSystem, IAppFileSystem, IPluginFileSystem
    {
        public bool DirectoryExists(string path) => Directory.Exists(path);
        public bool FileExists(string path) => File.Exists(path);
        public string ReadAllText(string path) => File.ReadAllText(path);
        public void WriteAllText(string path, string contents) => File.WriteAllText(path, contents);
        public void CreateDirectory(string path) => Directory.CreateDirectory(path);
        public IEnumerable<string> EnumerateFiles(string path) => Directory.EnumerateFiles(path);
        public byte[] ReadAllBytes(string path) => File.ReadAllBytes(path);
    }

    public sealed class WindowsApprovedTargetFileSystem : PhysicalFileSystem
    {
    }

    /// <summary>One AI client's config file, in which this app keeps its MCP server entry.</summary>
    public interface IMcpConfigManager
    {
        string ClientName { get; }
        bool IsSupported { get; }
        string UnsupportedReason { get; }
        string ConfigHint { get; }
        McpInstallStatus GetStatus();
        void Install(string runnerPath);
        void Uninstall();
    }

    public enum McpInstallStatus
    {
        ClientNotFound,
        NotInstalled,
        Installed
    }

    /// <summary>Finds the MCP server program the config entries point at.</summary>
    public interface IRunnerLocator
    {
        string FindRunner();
    }

    public interface IExitCleanup
    {
        void Run();
    }

    public interface IPreferencesStore : ISettingsService
    {
        AppPreferences Load();
        void Save(AppPreferences preferences);

        AppPreferences ISettingsService.GetPreferences() => Load();
    }

    public interface ILicenseStatusProvider
    {
        LicenseStatus GetStatus();
    }

    public enum LicenseState
    {
        Missing,
        Invalid,
        OtherMachine,
        Valid
    }

    public interface ILogExporter
    {
        LogExportResult Export(string destinationPath, bool includeFullDumps);
    }

    public interface ILogArchiveWriter
    {
        void Write(string destinationPath, List<LogArchiveEntry> entries);
    }

    public sealed class LogArchiveEntry
    {
        public LogArchiveEntry(string name, byte[] data)
        {
            Name = name;
            Data = data;
        }

        public string Name { get; }
        public byte[] Data { get; }
    }

    /// <summary>Writes the log bundle as a zip, replacing any file already at the path.</summary>
    public sealed class ZipLogArchiveWriter : ILogArchiveWriter
    {
        public void Write(string destinationPath, List<LogArchiveEntry> entries)
        {
            using FileStream file = new FileStream(destinationPath, FileMode.Create, FileAccess.Write);
            using ZipArchive zip = new ZipArchive(file, ZipArchiveMode.Create);
            foreach (LogArchiveEntry entry in entries)
            {
                using Stream stream = zip.CreateEntry(entry.Name).Open();
                stream.Write(entry.Data, 0, entry.Data.Length);
            }
        }
    }

    public interface ICompanionPayload
    {
        bool Present { get; }
        byte[] GetBytes();
        string GetVersion();
    }

    public enum DeployMode
    {
        Install,
        Remove
    }

    /// <summary>The elevated companion pass did not run or refused; an I/O failure for its callers.</summary>
    public sealed class ElevationFailedException : IOException
    {
        public ElevationFailedException(string path, string reason, DeployMode mode)
            : base((mode == DeployMode.Remove ? "Could not remove " : "Could not write ") + path + ": " + reason + ".")
        {
            Path = path;
            Mode = mode;
        }

        public string Path { get; }
        public DeployMode Mode { get; }
    }

    /// <summary>The companion file is held open, typically by the running game.</summary>
    public sealed class CompanionFileInUseException : IOException
    {
        public CompanionFileInUseException(string path, DeployMode mode)
            : base(path + " is in use" + (mode == DeployMode.Remove ? ", so it could not be removed." : ", so it could not be replaced."))
        {
            Path = path;
            Mode = mode;
        }

        public string Path { get; }
        public DeployMode Mode { get; }
    }

    /// <summary>
    /// The app's folders. The data folder is the host's (DhDataRoot), unless the FENRAVEX_DATA
    /// setting (environment variable) points elsewhere.
    /// </summary>
    public static class AppPaths
    {
        public static string AppDataDirectory()
        {
            string configured = Environment.GetEnvironmentVariable("FENRAVEX_DATA");
            return string.IsNullOrEmpty(configured) ? DhDataRoot.For(AppContext.BaseDirectory) : configured;
        }

        public static string PreferencesFile() => Path.Combine(AppDataDirectory(), "app-preferences.json");

        public static string PluginsDirectory() => Path.Combine(AppDataDirectory(), "plugins");

        public static string TrustDirectory() => AppDataDirectory();

        public static string InstallsFile() => Path.Combine(AppDataDirectory(), "ddo-installs.txt");

        public static string HostConfigFile() => Path.Combine(AppDataDirectory(), "FenraVex.json");
    }
}

namespace FenraVex.App.Configuration
{
    public sealed class AppPreferences
    {
        public string UpdateChannel { get; set; }

        public bool CheckForUpdates { get; set; } = true;
    }
}
