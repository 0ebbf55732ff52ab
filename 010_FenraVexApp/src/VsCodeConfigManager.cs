/*
 * Configures the server for a client whose config lives in a folder under the roaming
 * application-data directory. Unlike the Cursor manager, it backs the file up before each write,
 * and its entry holds an extra fixed key and value next to the runner path and an empty array.
 */
using System;
using System.IO;

namespace FenraVex.App;

public sealed class VsCodeConfigManager : JsonMcpConfigManager
{
    private const string ConfigFileName = "mcp.json";

    private readonly string configPath;
    private readonly string configDirectory;

    public VsCodeConfigManager(IFileSystem fileSystem, string configPath, string configDirectory)
        : base(fileSystem)
    {
        this.configPath = configPath;
        this.configDirectory = configDirectory;
    }

    public static VsCodeConfigManager Create(IFileSystem fileSystem) => new VsCodeConfigManager(fileSystem,
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), a.aq.쫑쫼(), a.aq.쫑쪲(), a.aq.쫑쬐()),
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), a.aq.쫑쫼(), a.aq.쫑쪲()));

    public override string ClientName => a.aq.쫑쪪();

    public override string ConfigHint => a.aq.쫑쫪();

    protected override string ConfigFilePath => configPath;

    protected override string ConfigDirectory => configDirectory;

    protected override string ServersKey => a.aq.쫑쫂();

    /// <summary>
    /// Applies to both install and uninstall, so the previous contents are copied next to the file
    /// before each overwrite.
    /// </summary>
    protected override bool BackupBeforeWrite => true;

    protected override System.Text.Json.Nodes.JsonObject CreateServerEntry(string runnerPath) => new System.Text.Json.Nodes.JsonObject
    {
        [a.aq.쫑쫉()] = a.aq.쫑쫩(),
        [a.aq.쫑쪯()] = runnerPath,
        [a.aq.쫑쫀()] = new System.Text.Json.Nodes.JsonArray()
    };
}
