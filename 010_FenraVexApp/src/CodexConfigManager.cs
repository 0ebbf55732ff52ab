/*
 * Manages the fenravex server entry in a TOML config file under the user's profile. Status,
 * install and uninstall read the file through IFileSystem and hand the text editing to
 * TomlMcpConfig, which returns null when it will not edit. On null, install backs the file up and
 * throws, while uninstall does nothing. Each write creates the parent folder first.
 */
using System;
using System.IO;

namespace FenraVex.App;

public sealed class CodexConfigManager : IMcpConfigManager
{
    private const string ConfigFileName = "config.toml";
    private const string ServersTable = "mcp_servers";
    private const string ServerName = "fenravex";
    private const string MarkerComment = "# Added by FenraVex - manage this entry from the FenraVex app.";

    private readonly IFileSystem fileSystem;
    private readonly string configPath;
    private readonly string configDirectory;

    public CodexConfigManager(IFileSystem fileSystem, string configPath, string configDirectory)
    {
        this.fileSystem = fileSystem;
        this.configPath = configPath;
        this.configDirectory = configDirectory;
    }

    public static CodexConfigManager Create(IFileSystem fileSystem)
    {
        string directory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), a.aq.쬏쫨());
        return new CodexConfigManager(fileSystem, Path.Combine(directory, a.aq.쬏쫄()), directory);
    }

    public string ClientName => a.aq.쬏쪥();

    public bool IsSupported => true;

    public string UnsupportedReason => null;

    public string ConfigHint => a.aq.쬏쫽();

    /// <summary>
    /// A missing folder means the client is absent; a missing file and an entry that TomlMcpConfig
    /// cannot find both count as not installed.
    /// </summary>
    public McpInstallStatus GetStatus()
    {
        if (!fileSystem.DirectoryExists(configDirectory))
        {
            return McpInstallStatus.ClientNotFound;
        }

        if (!fileSystem.FileExists(configPath))
        {
            return McpInstallStatus.NotInstalled;
        }

        return TomlMcpConfig.ContainsEntry(fileSystem.ReadAllText(configPath), a.aq.쬏쬖(), a.aq.쬏쬚()) ? McpInstallStatus.Installed : McpInstallStatus.NotInstalled;
    }

    public void Install(string runnerPath)
    {
        // A missing file is treated as empty text, so install produces a new config that holds
        // only the marker and entry.
        string updated = TomlMcpConfig.SetEntry(fileSystem.FileExists(configPath) ? fileSystem.ReadAllText(configPath) : string.Empty, a.aq.쬏쬖(), a.aq.쬏쬚(), BuildEntryLines(runnerPath), a.aq.쬏쫭());
        if (updated == null)
        {
            // The backup is taken before throwing, so the user keeps a copy of the file that could
            // not be edited; the message repeats the config path.
            this.BackupConfig();
            throw new McpConfigException(configPath + a.aq.쬏쪴() + configPath + a.aq.쬏쫧());
        }

        this.WriteConfig(updated);
    }

    public void Uninstall()
    {
        if (!fileSystem.FileExists(configPath))
        {
            return;
        }

        // RemoveEntry returns null both for malformed text and when no entry exists, so in either
        // case the file is left untouched.
        string updated = TomlMcpConfig.RemoveEntry(fileSystem.ReadAllText(configPath), a.aq.쬏쬖(), a.aq.쬏쬚(), a.aq.쬏쫭());
        if (updated == null)
        {
            return;
        }

        this.WriteConfig(updated);
    }

    /// <summary>
    /// These lines follow the table header; the first ends with the runner path quoted by
    /// QuoteString, and the second is a fixed line.
    /// </summary>
    private static System.Collections.Generic.List<string> BuildEntryLines(string runnerPath) => new System.Collections.Generic.List<string>
    {
        a.aq.쬏쫴() + TomlMcpConfig.QuoteString(runnerPath),
        a.aq.쬏쬀()
    };

    private void BackupConfig()
    {
        if (fileSystem.FileExists(configPath))
        {
            fileSystem.WriteAllText(configPath + a.aq.쬏쪰(), fileSystem.ReadAllText(configPath));
        }
    }

    private void WriteConfig(string content)
    {
        string directory = System.IO.Path.GetDirectoryName(configPath);
        if (!string.IsNullOrEmpty(directory))
        {
            fileSystem.CreateDirectory(directory);
        }

        fileSystem.WriteAllText(configPath, content);
    }
}
