using System.IO.Compression;
using System.Net;
using FenraVex.App.ViewModels;
using Newtonsoft.Json.Linq;

namespace FenraVex.App.Tests;

/// <summary>One test per section job, through the view models as the app composes them.</summary>
public class SectionTests
{
    [Fact]
    public void Installation_shows_where_the_game_loads_the_host_and_tests_it()
    {
        using AppWorld world = new AppWorld();
        string managed = typeof(CompositionRoot).Assembly.Location;
        File.Copy(managed, Path.Combine(world.Host, "FenraVex.comhost.dll"));
        File.Copy(typeof(FenraVex.Common.DndplRequirement).Assembly.Location, Path.Combine(world.Host, "FenraVex.dll"));

        InGameSectionViewModel inGame = world.Get<InstallationSectionViewModel>().InGame;
        inGame.TestCommand.Execute(null);

        Assert.Contains(Path.Combine(world.Host, "FenraVex.dll"), inGame.LocationText);
        Assert.StartsWith("Version ", inGame.VersionText);
        Assert.StartsWith("Test passed", inGame.TestResultText);
    }

    [Fact]
    public void Companion_dll_is_listed_deployed_forced_removed_and_forgotten()
    {
        using AppWorld world = new AppWorld();
        string ddo = world.MakeDdo();
        string target = Path.Combine(ddo, "FenraVex", "dndpl.dll");
        CompanionDllSectionViewModel section = world.Get<InstallationSectionViewModel>().CompanionDll;

        section.ManualPathInput = ddo;
        section.AddInstallCommand.Execute(null);
        CompanionDllInstallRowViewModel row = Assert.Single(section.Installs);
        Assert.Equal("Not installed", row.StatusText);

        row.DeployCommand.Execute(null);
        Assert.True(File.Exists(target), row.ErrorText);
        Assert.Equal("Up to date (1.0.0)", row.StatusText);
        Assert.False(row.CanForceDeploy);

        // A dndpl.dll of a major version this FenraVex refuses can be replaced only by force.
        File.Copy(typeof(Newtonsoft.Json.JsonConvert).Assembly.Location, target, true);
        section.RefreshCommand.Execute(null);
        row = Assert.Single(section.Installs);
        Assert.StartsWith("Not compatible", row.StatusText);
        row.RequestForceDeployCommand.Execute(null);
        Assert.Contains("with 1.0.0", row.ForceConfirmText);
        row.ConfirmForceDeployCommand.Execute(null);
        Assert.Equal("Up to date (1.0.0)", row.StatusText);

        row.RequestRemoveCompanionCommand.Execute(null);
        row.ConfirmRemoveCompanionCommand.Execute(null);
        Assert.False(File.Exists(target));
        Assert.Equal("Not installed", row.StatusText);

        row.ForgetCommand.Execute(null);
        Assert.Empty(section.Installs);
        Assert.True(Directory.Exists(ddo));
    }

    [Fact]
    public void Plugins_are_listed_with_trust_state_and_removed_after_the_preview()
    {
        using AppWorld world = new AppWorld();
        world.MakePlugin("Trove", "{\"PluginName\":\"Trove\",\"CurrentVersion\":\"1.2.0\"}");
        string bare = world.MakePlugin("Mapster");
        File.WriteAllText(Path.Combine(bare, "notes.txt"), "x");

        PluginsSectionViewModel section = world.Get<PluginsSectionViewModel>();

        Assert.Equal(new[] { "Mapster", "Trove" }, section.Plugins.Select(p => p.Name).OrderBy(n => n));
        PluginRowViewModel trove = section.Plugins.Single(p => p.Name == "Trove");
        Assert.Equal("1.2.0", trove.VersionDisplay);
        Assert.Equal("(no metadata)", section.Plugins.Single(p => p.Name == "Mapster").VersionDisplay);
        Assert.False(trove.Plugin.IsAuthorized());
        Assert.Equal("Unknown author", trove.AuthorDisplay);

        PluginRowViewModel mapster = section.Plugins.Single(p => p.Name == "Mapster");
        section.RequestRemoveCommand.Execute(mapster);
        Assert.True(mapster.IsConfirmingRemoval);
        Assert.Contains("everything in it will be deleted (2 files)", mapster.RemovalPrompt);
        section.ConfirmRemoveCommand.Execute(mapster);

        Assert.False(Directory.Exists(bare));
        Assert.Equal("Removed Mapster.", section.RemoveSummary);
        Assert.Equal("Trove", Assert.Single(section.Plugins).Name);
    }

    [Fact]
    public void A_plugin_with_malformed_metadata_is_listed_beside_the_others()
    {
        using AppWorld world = new AppWorld();
        world.MakePlugin("Trove", "{\"PluginName\":\"Trove\",\"CurrentVersion\":\"1.2.0\"}");
        world.MakePlugin("Broken", "{ not json");

        PluginsSectionViewModel section = world.Get<PluginsSectionViewModel>();

        Assert.Equal(new[] { "Broken", "Trove" }, section.Plugins.Select(p => p.Name).OrderBy(n => n));
        Assert.Equal("(no metadata)", section.Plugins.Single(p => p.Name == "Broken").VersionDisplay);
    }

    [Fact]
    public void Plugin_zip_install_is_refused_without_an_issued_entitlement()
    {
        using AppWorld world = new AppWorld();
        string zip = Path.Combine(world.Root, "Scooper.zip");
        File.WriteAllBytes(zip, AppWorld.Zip(("Scooper/Scooper.dll", "library"), ("Scooper/Scooper.entitlement", "{}"), ("Scooper/Scooper.entitlement.sig", "sig")));
        PluginsSectionViewModel section = world.Get<PluginsSectionViewModel>();

        Assert.True(section.AcceptDroppedFiles(new[] { "  ", zip }));
        section.InstallFromZipCommand.Execute(null);

        Assert.StartsWith("This plugin archive is not authorized", section.InstallResult);
        Assert.False(Directory.Exists(Path.Combine(world.Plugins, "Scooper")));
        Assert.Empty(section.Plugins);
    }

    [Fact]
    public void Plugin_update_check_stops_at_an_unsigned_entitlement_before_the_feed()
    {
        using AppWorld world = new AppWorld();
        using HttpListener feed = new HttpListener();
        System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        string url = $"http://127.0.0.1:{port}/trove.json";
        feed.Prefixes.Add($"http://127.0.0.1:{port}/");
        feed.Start();
        int requests = 0;
        _ = Task.Run(async () =>
        {
            while (feed.IsListening)
            {
                HttpListenerContext context = await feed.GetContextAsync();
                Interlocked.Increment(ref requests);
                context.Response.StatusCode = 200;
                context.Response.Close();
            }
        });
        string trove = world.MakePlugin("Trove", "{\"PluginName\":\"Trove\",\"CurrentVersion\":\"1.0.0\",\"UpdateSource\":\"" + url + "\"}");
        world.MakePlugin("Mapster", "{\"PluginName\":\"Mapster\",\"CurrentVersion\":\"1.0.0\",\"UpdateSource\":\"" + url + "\"}");
        File.WriteAllText(Path.Combine(trove, "Trove.entitlement"), "{\"Serial\":\"1\"}");
        File.WriteAllText(Path.Combine(trove, "Trove.entitlement.sig"), "not a signature");
        PluginsSectionViewModel section = world.Get<PluginsSectionViewModel>();

        section.CheckForUpdatesCommand.Execute(null);

        AvailableUpdateViewModel row = Assert.Single(section.AvailableUpdates);
        Assert.Equal("Trove", row.PluginName);
        Assert.True(row.Update.Unauthorized());
        Assert.False(row.ShowInstallButton);
        Assert.Equal("No updates available", section.UpdateSummary);
        Assert.Equal(0, requests);
    }

    [Fact]
    public void Ai_assistants_connect_and_disconnect_keeping_the_users_entries()
    {
        using AppWorld world = new AppWorld();
        string runner = Path.Combine(AppContext.BaseDirectory, "쬏쬄", "쬏쫎");
        Directory.CreateDirectory(Path.GetDirectoryName(runner));
        File.WriteAllText(runner, "");
        string cursor = Path.Combine(world.Home, "쫑쬅", "쫑쬐");
        string vscode = Path.Combine(world.Home, ".config", "쫑쫼", "쫑쪲", "쫑쬐");
        string codex = Path.Combine(world.Home, "쬏쫨", "쬏쫄");
        foreach (string file in new[] { cursor, vscode, codex })
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
        }
        string userJson = "{\"mine\":{\"command\":\"keep\"}}";
        File.WriteAllText(cursor, userJson);
        File.WriteAllText(vscode, userJson);

        McpClientsSectionViewModel section = world.Get<McpClientsSectionViewModel>();
        Assert.Equal(3, section.Clients.Count);
        foreach (McpClientRowViewModel row in section.Clients)
        {
            Assert.Equal("Not connected", row.StatusText);
            row.ConnectCommand.Execute(null);
            Assert.Null(row.ErrorText);
        }

        Assert.True(File.Exists(codex));
        Assert.Contains(runner, File.ReadAllText(codex));
        foreach (string file in new[] { cursor, vscode })
        {
            JObject written = JObject.Parse(File.ReadAllText(file));
            Assert.Equal("keep", (string)written["mine"]["command"]);
            Assert.Equal(runner, (string)written[file == cursor ? "쫑쫜" : "쫑쫂"]["쬏쬚"]["쫑쪯"]);
        }
        Assert.Equal(userJson, File.ReadAllText(vscode + "쬏쪰"));
        Assert.Equal("Connected", section.Clients.Single(c => c.DisplayName == "쫑쫠").StatusText);

        foreach (McpClientRowViewModel row in section.Clients.Where(c => c.DisconnectCommand.CanExecute(null)).ToList())
        {
            row.DisconnectCommand.Execute(null);
            Assert.Equal("Not connected", row.StatusText);
        }
        Assert.Equal(userJson, JObject.Parse(File.ReadAllText(cursor)).ToString(Newtonsoft.Json.Formatting.None));
        Assert.Equal(userJson, JObject.Parse(File.ReadAllText(vscode)).ToString(Newtonsoft.Json.Formatting.None));
    }

    [Fact]
    public void Settings_save_log_level_and_plugin_toggles_to_the_host_config()
    {
        using AppWorld world = new AppWorld();
        string config = Path.Combine(world.Data, "FenraVex.json");
        Directory.CreateDirectory(world.Data);
        File.WriteAllText(config, "{\"LogLevel\":\"WARN\",\"UiScalePercent\":125,\"GlobalPlugins\":[{\"PluginIdRaw\":\"7f1c\",\"Enabled\":true,\"Order\":0,\"AssemblyFile\":\"/p/Trove/Trove.dll\"}]}");
        SettingsSectionViewModel section = world.Get<SettingsSectionViewModel>();

        Assert.True(section.ConfigAvailable);
        Assert.Equal("WARN", section.SelectedLogLevel);
        SettingsPluginRowViewModel row = Assert.Single(section.Plugins);
        Assert.Equal("Trove", row.Label);
        Assert.True(row.Enabled);

        section.SelectedLogLevel = "DEBUG";
        row.Enabled = false;
        section.ReloadCommand.Execute(null);

        JObject saved = JObject.Parse(File.ReadAllText(config));
        Assert.Equal("DEBUG", (string)saved["LogLevel"]);
        Assert.Equal(125, (int)saved["UiScalePercent"]);
        Assert.False((bool)saved["GlobalPlugins"][0]["Enabled"]);
        Assert.False(Assert.Single(section.Plugins).Enabled);
    }

    [Fact]
    public void Maintenance_shows_version_saves_channel_writes_log_bundle_and_entitlement_state()
    {
        using AppWorld world = new AppWorld();
        Directory.CreateDirectory(Path.Combine(world.Data, "Logs"));
        File.WriteAllText(Path.Combine(world.Data, "Logs", "FenraVex.log"), "a log line");
        MaintenanceSectionViewModel section = world.Get<MaintenanceSectionViewModel>();

        Assert.Equal(typeof(CompositionRoot).Assembly.GetName().Version.ToString(), section.CurrentVersion);
        Assert.False(section.IsUpdateSupported);
        Assert.Equal("win", section.SelectedChannel.Id);
        section.SelectedChannel = section.Channels.Single(c => c.Id == "beta");
        Assert.Equal("beta", (string)JObject.Parse(File.ReadAllText(Path.Combine(world.Data, "app-preferences.json")))["UpdateChannel"]);
        Assert.Equal("Updates not available in this build.", section.UpdateStatus);

        section.LogDestinationPath = Path.Combine(world.Root, "bundle.zip");
        section.CreateLogBundleCommand.Execute(null);
        Assert.Equal("Exported 1 file(s).", section.LogBundleResultMessage);
        using (ZipArchive zip = ZipFile.OpenRead(section.LogDestinationPath))
        {
            Assert.Equal("FenraVex.log", Assert.Single(zip.Entries).FullName);
        }

        Assert.StartsWith("No machine entitlement is installed", section.EntitlementStatusMessage);
    }

    [Fact]
    public async Task Startup_notice_reports_a_missing_installation()
    {
        using AppWorld world = new AppWorld();
        MainWindowViewModel main = world.Get<MainWindowViewModel>();

        Assert.Equal(new[] { "Installation", "Plugins", "AI Assistants", "Defaults & Settings", "Maintenance" }, main.Sections.Select(s => s.Title));
        await main.RefreshStartupStatusCommand.ExecuteAsync(null);

        Assert.True(main.HasNotification);
        Assert.NotEmpty(main.NotificationMessage);
        main.DismissNotificationCommand.Execute(null);
        Assert.False(main.HasNotification);
    }
}
