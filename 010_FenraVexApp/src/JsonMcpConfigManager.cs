/*
 * Implements status, install and uninstall for clients whose config is a JSON object that holds a
 * servers object keyed by server name. Subclasses supply the file path, folder, servers key and
 * entry shape. This base parses leniently, edits the node tree in memory, optionally backs the
 * file up, then rewrites the whole file indented. Because comments are skipped on read, they do
 * not survive a rewrite.
 */
namespace FenraVex.App;

public abstract class JsonMcpConfigManager : IMcpConfigManager
{
    protected const string ServerName = "fenravex";

    /// <summary>
    /// Lenient read settings let hand-edited files with comments or trailing commas still parse.
    /// </summary>
    private static readonly System.Text.Json.JsonDocumentOptions ReadOptions = new System.Text.Json.JsonDocumentOptions
    {
        CommentHandling = System.Text.Json.JsonCommentHandling.Skip,
        AllowTrailingCommas = true
    };

    private static readonly System.Text.Json.JsonSerializerOptions WriteOptions = new System.Text.Json.JsonSerializerOptions
    {
        WriteIndented = true
    };

    private readonly IFileSystem fileSystem;

    protected JsonMcpConfigManager(IFileSystem fileSystem)
    {
        this.fileSystem = fileSystem;
    }

    public abstract string ClientName { get; }

    protected abstract string ConfigFilePath { get; }

    protected abstract string ConfigDirectory { get; }

    protected abstract string ServersKey { get; }

    protected abstract System.Text.Json.Nodes.JsonObject CreateServerEntry(string runnerPath);

    public bool IsSupported => true;

    public string UnsupportedReason => null;

    public virtual string ConfigHint => null;

    /// <summary>
    /// Only a missing folder gives ClientNotFound; malformed JSON, a non-object root and a missing
    /// servers object all give NotInstalled rather than throwing.
    /// </summary>
    public McpInstallStatus GetStatus()
    {
        if (!fileSystem.DirectoryExists(this.ConfigDirectory))
        {
            return McpInstallStatus.ClientNotFound;
        }

        if (!fileSystem.FileExists(this.ConfigFilePath))
        {
            return McpInstallStatus.NotInstalled;
        }

        try
        {
            if (System.Text.Json.Nodes.JsonNode.Parse(fileSystem.ReadAllText(this.ConfigFilePath), null, ReadOptions) is System.Text.Json.Nodes.JsonObject root &&
                root[this.ServersKey] is System.Text.Json.Nodes.JsonObject servers)
            {
                // The check tests presence only: any non-null value under the server name counts
                // as installed.
                return servers[a.aq.쬏쬚()] != null ? McpInstallStatus.Installed : McpInstallStatus.NotInstalled;
            }

            return McpInstallStatus.NotInstalled;
        }
        catch (System.Text.Json.JsonException)
        {
            return McpInstallStatus.NotInstalled;
        }
    }

    public void Install(string runnerPath)
    {
        // When the file is absent, parsing starts from a fixed default text instead.
        string content = fileSystem.FileExists(this.ConfigFilePath) ? fileSystem.ReadAllText(this.ConfigFilePath) : a.aq.쬏쪟();
        System.Text.Json.Nodes.JsonObject root;
        try
        {
            root = System.Text.Json.Nodes.JsonNode.Parse(content, null, ReadOptions) as System.Text.Json.Nodes.JsonObject;
        }
        catch (System.Text.Json.JsonException)
        {
            // Malformed JSON is copied to a backup before throwing, so the user's content survives
            // next to the error.
            this.BackupConfig();
            throw new McpConfigException(this.ConfigFilePath + a.aq.쬏쫳() + this.ConfigFilePath + a.aq.쬏쫧());
        }

        // Valid JSON whose root is an array, a scalar or null casts to null here and is rejected
        // the same way.
        if (root == null)
        {
            this.BackupConfig();
            throw new McpConfigException(this.ConfigFilePath + a.aq.쬏쫆() + this.ConfigFilePath + a.aq.쬏쫧());
        }

        // A servers key that holds something other than an object is overwritten with a new empty
        // object, and its old value is discarded.
        System.Text.Json.Nodes.JsonObject servers = root[this.ServersKey] as System.Text.Json.Nodes.JsonObject;
        if (servers == null)
        {
            servers = new System.Text.Json.Nodes.JsonObject();
            root[this.ServersKey] = servers;
        }

        servers[a.aq.쬏쬚()] = this.CreateServerEntry(runnerPath);
        // The backup copies the file as it is still on disk, so it holds the version from before
        // this write.
        if (this.BackupBeforeWrite)
        {
            this.BackupConfig();
        }

        this.WriteConfig(root);
    }

    /// <summary>
    /// Uninstall never throws for bad content: a missing file, unparsable JSON or an absent entry
    /// each return without writing.
    /// </summary>
    public void Uninstall()
    {
        if (!fileSystem.FileExists(this.ConfigFilePath))
        {
            return;
        }

        System.Text.Json.Nodes.JsonObject root;
        try
        {
            root = System.Text.Json.Nodes.JsonNode.Parse(fileSystem.ReadAllText(this.ConfigFilePath), null, ReadOptions) as System.Text.Json.Nodes.JsonObject;
        }
        catch (System.Text.Json.JsonException)
        {
            return;
        }

        System.Text.Json.Nodes.JsonObject servers;
        if (root == null ||
            (servers = root[this.ServersKey] as System.Text.Json.Nodes.JsonObject) == null ||
            servers[a.aq.쬏쬚()] == null)
        {
            return;
        }

        servers.Remove(a.aq.쬏쬚());
        // An emptied servers object is removed as well, so the file does not keep an empty
        // container.
        if (servers.Count == 0)
        {
            root.Remove(this.ServersKey);
        }

        if (this.BackupBeforeWrite)
        {
            this.BackupConfig();
        }

        this.WriteConfig(root);
    }

    protected virtual bool BackupBeforeWrite => false;

    private void BackupConfig()
    {
        if (fileSystem.FileExists(this.ConfigFilePath))
        {
            fileSystem.WriteAllText(this.ConfigFilePath + a.aq.쬏쪰(), fileSystem.ReadAllText(this.ConfigFilePath));
        }
    }

    /// <summary>
    /// Creating the folder first lets install succeed even when GetStatus would report
    /// ClientNotFound.
    /// </summary>
    private void WriteConfig(System.Text.Json.Nodes.JsonObject root)
    {
        string directory = System.IO.Path.GetDirectoryName(this.ConfigFilePath);
        if (!string.IsNullOrEmpty(directory))
        {
            fileSystem.CreateDirectory(directory);
        }

        fileSystem.WriteAllText(this.ConfigFilePath, root.ToJsonString(WriteOptions));
    }
}
