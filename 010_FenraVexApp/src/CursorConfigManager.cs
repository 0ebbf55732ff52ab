/*
 * Points the shared JSON install logic at a config file in a folder under the user profile. The
 * entry it writes records the runner path next to an empty array and an empty object.
 */
using System;
using System.IO;

namespace FenraVex.App;

public sealed class CursorConfigManager : JsonMcpConfigManager
{
    private const string ConfigFileName = "mcp.json";

    private readonly string configPath;
    private readonly string configDirectory;

    public CursorConfigManager(IFileSystem fileSystem, string configPath, string configDirectory)
        : base(fileSystem)
    {
        this.configPath = configPath;
        this.configDirectory = configDirectory;
    }

    /// <summary>
    /// Both paths use the same profile subfolder, so GetStatus reports ClientNotFound until that
    /// folder exists, whatever the state of the file.
    /// </summary>
    public static CursorConfigManager Create(IFileSystem fileSystem) => new CursorConfigManager(fileSystem,
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), a.aq.쫑쬅(), a.aq.쫑쬐()),
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), a.aq.쫑쬅()));

    public override string ClientName => a.aq.쫑쫠();

    public override string ConfigHint => a.aq.쫑쫇();

    protected override string ConfigFilePath => configPath;

    protected override string ConfigDirectory => configDirectory;

    protected override string ServersKey => a.aq.쫑쫜();

    /// <summary>
    /// The whole entry is replaced on each install, so keys added to it by hand are lost.
    /// </summary>
    protected override System.Text.Json.Nodes.JsonObject CreateServerEntry(string runnerPath) => new System.Text.Json.Nodes.JsonObject
    {
        [a.aq.쫑쪯()] = runnerPath,
        [a.aq.쫑쫀()] = new System.Text.Json.Nodes.JsonArray(),
        [a.aq.쫑쫿()] = new System.Text.Json.Nodes.JsonObject()
    };
}
