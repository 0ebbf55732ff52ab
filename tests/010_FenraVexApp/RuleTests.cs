using System.Diagnostics;
using FenraVex.App.ViewModels;

namespace FenraVex.App.Tests;

/// <summary>The rules and error paths the section jobs rest on.</summary>
public class RuleTests
{
    [Fact]
    public void Json_config_that_cannot_be_parsed_is_backed_up_and_left_unwritten()
    {
        using AppWorld world = new AppWorld();
        string runner = Path.Combine(AppContext.BaseDirectory, "쬏쬄", "쬏쫎");
        Directory.CreateDirectory(Path.GetDirectoryName(runner));
        File.WriteAllText(runner, "");
        string cursor = Path.Combine(world.Home, "쫑쬅", "쫑쬐");
        Directory.CreateDirectory(Path.GetDirectoryName(cursor));
        File.WriteAllText(cursor, "{ not json");
        McpClientRowViewModel row = world.Get<McpClientsSectionViewModel>().Clients.Single(c => c.DisplayName == "쫑쫠");

        row.ConnectCommand.Execute(null);

        Assert.NotNull(row.ErrorText);
        Assert.Equal("{ not json", File.ReadAllText(cursor));
        Assert.Equal("{ not json", File.ReadAllText(cursor + "쬏쪰"));
        Assert.Equal("Not connected", row.StatusText);
    }

    [Fact]
    public void Toml_entry_is_added_beside_other_tables_and_an_unclosed_file_is_backed_up_untouched()
    {
        string set = TomlMcpConfig.SetEntry("[other]\nkey = 1\n", "mcp_servers", "fenravex", new[] { "new = 2" }, "# marker");
        Assert.Contains("[other]", set);
        Assert.Contains("key = 1", set);
        Assert.Contains("new = 2", set);

        using AppWorld world = new AppWorld();
        string runner = Path.Combine(AppContext.BaseDirectory, "쬏쬄", "쬏쫎");
        Directory.CreateDirectory(Path.GetDirectoryName(runner));
        File.WriteAllText(runner, "");
        string codex = Path.Combine(world.Home, "쬏쫨", "쬏쫄");
        Directory.CreateDirectory(Path.GetDirectoryName(codex));
        // A multiline string (opened by the hidden delimiter) that never closes.
        string unclosed = "x = 쫶쫄 open\n";
        File.WriteAllText(codex, unclosed);
        McpClientRowViewModel row = world.Get<McpClientsSectionViewModel>().Clients.Single(c => c.DisplayName == "쬏쪥");

        row.ConnectCommand.Execute(null);

        Assert.NotNull(row.ErrorText);
        Assert.Equal(unclosed, File.ReadAllText(codex));
        Assert.Equal(unclosed, File.ReadAllText(codex + "쬏쪰"));
    }

    [Fact]
    public void Exit_cleanup_repoints_installed_entries_and_leaves_the_others()
    {
        using AppWorld world = new AppWorld();
        string runner = Path.Combine(AppContext.BaseDirectory, "쬏쬄", "쬏쫎");
        Directory.CreateDirectory(Path.GetDirectoryName(runner));
        File.WriteAllText(runner, "");
        string cursor = Path.Combine(world.Home, "쫑쬅", "쫑쬐");
        string vscode = Path.Combine(world.Home, ".config", "쫑쫼", "쫑쪲", "쫑쬐");
        Directory.CreateDirectory(Path.GetDirectoryName(cursor));
        Directory.CreateDirectory(Path.GetDirectoryName(vscode));
        File.WriteAllText(cursor, "{\"쫑쫜\":{\"쬏쬚\":{\"쫑쪯\":\"/old/place/runner\"}}}");
        File.WriteAllText(vscode, "{\"mine\":1}");

        world.Get<IExitCleanup>().Run();

        Assert.Equal(runner, (string)Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(cursor))["쫑쫜"]["쬏쬚"]["쫑쪯"]);
        Assert.Equal("{\"mine\":1}", File.ReadAllText(vscode));
    }

    [Fact]
    public void Installer_refuses_malformed_and_unissued_packages()
    {
        using AppWorld world = new AppWorld();
        IPluginInstaller installer = world.Get<IPluginInstaller>();

        Assert.Equal(PluginInstallResult.InvalidBundle, installer.Install(new byte[] { 1, 2, 3 }));
        Assert.Equal(PluginInstallResult.InvalidBundle, installer.Install(AppWorld.Zip()));
        Assert.Equal(PluginInstallResult.NotAuthorized, installer.Install(AppWorld.Zip(("Scooper/Scooper.dll", "library"))));
        Assert.Equal(PluginInstallResult.NotAuthorized, installer.Install(AppWorld.Zip(("Scooper/Scooper.entitlement", "{}"), ("Scooper/Scooper.entitlement.sig", "x"))));
        Assert.Equal(PluginInstallResult.NoInstallationPath, new FenraVex.App.Services.Plugins.SecurePluginUpdater(null, new PluginFileSystem(), new ZipPackageWriter(),
            FenraVex.Common.Trust.IssuerKeys.All, null).Install(AppWorld.Zip(("a/a.dll", "x"))));
        Assert.Empty(Directory.GetFileSystemEntries(world.Plugins));
    }

    [Fact]
    public void Zip_install_reports_unreadable_paths_and_invalid_archives()
    {
        using AppWorld world = new AppWorld();
        PluginsSectionViewModel section = world.Get<PluginsSectionViewModel>();

        section.InstallFromZipCommand.Execute(null);
        Assert.Equal("Enter a zip file path.", section.InstallResult);
        section.ZipPathInput = Path.Combine(world.Root, "missing.zip");
        section.InstallFromZipCommand.Execute(null);
        Assert.StartsWith("Could not read file", section.InstallResult);
        File.WriteAllText(section.ZipPathInput, "not a zip");
        section.InstallFromZipCommand.Execute(null);
        Assert.Equal("Invalid plugin archive.", section.InstallResult);
        Assert.False(section.AcceptDroppedFiles(new[] { "a.txt" }));
    }

    [Fact]
    public void Removal_preview_lists_files_the_plugin_did_not_ship_and_waits_for_a_closed_game()
    {
        using AppWorld world = new AppWorld();
        string trove = world.MakePlugin("Trove", "{\"PluginName\":\"Trove\",\"CurrentVersion\":\"1.0.0\"}");
        File.WriteAllText(Path.Combine(trove, "Trove.manifest"), "{\"FormatVersion\":1,\"PluginName\":\"Trove\",\"Entries\":[{\"Path\":\"Trove.dll\",\"Sha256\":\"00\"},{\"Path\":\"쬏쪡\",\"Sha256\":\"00\"}]}");
        Directory.CreateDirectory(Path.Combine(trove, "data"));
        File.WriteAllText(Path.Combine(trove, "data", "save.json"), "{}");
        PluginsSectionViewModel section = world.Get<PluginsSectionViewModel>();
        PluginRowViewModel row = Assert.Single(section.Plugins);

        section.RequestRemoveCommand.Execute(row);
        Assert.Contains("including 1 file the plugin did not ship with", row.RemovalPrompt);
        Assert.Contains("data" + Path.DirectorySeparatorChar + "save.json", row.RemovalPrompt);
        section.CancelRemoveCommand.Execute(row);
        Assert.False(row.IsConfirmingRemoval);

        string game = Path.Combine(world.Root, "dndclient");
        File.Copy("/bin/sleep", game);
        File.SetUnixFileMode(game, UnixFileMode.UserRead | UnixFileMode.UserExecute);
        using Process running = Process.Start(game, "30");
        try
        {
            section.RequestRemoveCommand.Execute(row);
            Assert.StartsWith("Close DDO before removing a plugin", row.RemovalResult);
            Assert.False(row.IsConfirmingRemoval);
            section.ConfirmRemoveCommand.Execute(row);
            Assert.True(Directory.Exists(trove));
        }
        finally
        {
            running.Kill();
        }
    }

    [Fact]
    public void Companion_deploy_outside_an_approved_folder_is_refused()
    {
        using AppWorld world = new AppWorld();
        string ddo = world.MakeDdo(withHostProgram: false);
        CompanionDllSectionViewModel section = world.Get<InstallationSectionViewModel>().CompanionDll;
        section.ManualPathInput = ddo;
        section.AddInstallCommand.Execute(null);
        CompanionDllInstallRowViewModel row = Assert.Single(section.Installs);

        row.DeployCommand.Execute(null);

        Assert.Contains("not an approved companion location", row.ErrorText);
        Assert.False(File.Exists(Path.Combine(ddo, "FenraVex", "dndpl.dll")));
        Assert.Equal("Not installed", row.StatusText);
    }

    [Fact]
    public void Approved_companion_target_is_dndpl_in_a_FenraVex_folder_holding_its_program()
    {
        using AppWorld world = new AppWorld();
        string ddo = world.MakeDdo();
        string approved = Path.Combine(ddo, "FenraVex", "dndpl.dll");

        Assert.True(CompanionPackage.IsApprovedTarget(approved));
        Assert.False(CompanionPackage.IsApprovedTarget(Path.Combine("FenraVex", "dndpl.dll")));
        Assert.False(CompanionPackage.IsApprovedTarget(Path.Combine(ddo, "FenraVex", "other.dll")));
        Assert.False(CompanionPackage.IsApprovedTarget(Path.Combine(ddo, "x64", "dndpl.dll")));
        Assert.False(CompanionPackage.IsApprovedTarget(Path.Combine(ddo, "FenraVex", "..", "x64", "dndpl.dll")));
        Assert.Equal(2, CompanionPackage.RunDeployPass(Path.Combine("FenraVex", "dndpl.dll")));
        Assert.Equal(0, CompanionPackage.RunRemovePass(approved));
        Assert.Equal(0, CompanionPackage.RunDeployPass(approved));
        Assert.True(File.Exists(approved));
    }

    [Fact]
    public void Machine_entitlement_that_does_not_verify_is_shown_as_rejected()
    {
        using AppWorld world = new AppWorld();
        Directory.CreateDirectory(world.Data);
        File.WriteAllText(Path.Combine(world.Data, "machine.entitlement"), "{\"Serial\":\"1\",\"Tier\":\"personal\"}");
        File.WriteAllText(Path.Combine(world.Data, "machine.entitlement.sig"), "forged");

        MaintenanceSectionViewModel section = world.Get<MaintenanceSectionViewModel>();

        Assert.StartsWith("A machine entitlement is installed, but FenraVex will not accept it", section.EntitlementStatusMessage);
    }

    [Fact]
    public async Task Startup_check_deploys_a_missing_companion_to_known_installs()
    {
        using AppWorld world = new AppWorld();
        string ddo = world.MakeDdo();
        world.Get<TurbineInstallLocator>().AddInstallPath(ddo);

        StartupReport report = await world.Get<IStartupChecker>().RunAsync();

        Assert.Equal(1, report.InstallAttempts());
        Assert.True(File.Exists(Path.Combine(ddo, "FenraVex", "dndpl.dll")));
        Assert.False(report.NoInstallDirectories());
    }
}
