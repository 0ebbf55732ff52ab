using Microsoft.Extensions.DependencyInjection;
using FenraVex.App.ViewModels;
using FenraVex.App.Views;
using FenraVex.App.Services.Plugins;
using FenraVex.Common.Trust;
using System;
using File = System.IO.File;

namespace FenraVex.App;

/// <summary>
/// The composition root: wires production collaborators from System.IO / System.Environment, behind the
/// <see cref="IFileSystem"/> seams.
/// </summary>
public static class CompositionRoot
{
    /// <summary>
    /// Registers the services, reading each <c>System.Environment.GetEnvironmentVariable</c> /
    /// <c>GetFolderPath</c> when the service is first resolved.
    /// </summary>
    public static IServiceCollection AddAppServices(this IServiceCollection n)
    {
        // Every registration is a singleton, so each collaborator is built once on first
        // resolution and shared by all consumers for the life of the provider.
        n.AddSingleton<IFileSystem, PhysicalFileSystem>();
        // The preferences store gets its own PhysicalFileSystem rather than the registered
        // IFileSystem, so substituting IFileSystem does not redirect preference reads and writes.
        n.AddSingleton<IPreferencesStore>(_ => new JsonPreferencesStore(new PhysicalFileSystem(), AppPaths.PreferencesFile()));
        n.AddSingleton<ISettingsService>(p => p.GetRequiredService<IPreferencesStore>());
        n.AddSingleton<IAppFileSystem, PhysicalFileSystem>();
        n.AddSingleton<IPluginFileSystem, PhysicalFileSystem>();
        n.AddSingleton<DesktopServices>();
        n.AddSingleton<IAppFolderPicker>(p => p.GetRequiredService<DesktopServices>());
        n.AddSingleton<IPluginFilePicker>(p => p.GetRequiredService<DesktopServices>());
        n.AddSingleton<IClipboardService>(p => p.GetRequiredService<DesktopServices>());
        n.AddSingleton<IProcessLocator, ProcessLocator>();
        // Registered under its concrete type, which is how the installer, catalog and startup
        // check all resolve it, so they share one loaded revocation store.
        n.AddSingleton(_ => CompositionRoot.LoadRevocationStore());
        n.AddSingleton<IRevocationProbe>(p => new RevocationProbe(p.GetRequiredService<RevocationStore>()));

        // Installation: where the game loads FenraVex, and the companion DLL per DDO install.
        n.AddSingleton(_ => new ComhostService(Environment.GetEnvironmentVariable("FENRAVEX_HOST") ?? AppContext.BaseDirectory));
        n.AddSingleton<IComhostLocator>(p => p.GetRequiredService<ComhostService>());
        n.AddSingleton<IComhostTester>(p => p.GetRequiredService<ComhostService>());
        n.AddSingleton(_ => new TurbineInstallLocator(AppPaths.InstallsFile(), new[]
        {
            System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "Standing Stone Games", "Dungeons and Dragons Online")
        }));
        n.AddSingleton<IInstallDirectories>(p => p.GetRequiredService<TurbineInstallLocator>());
        n.AddSingleton<ICompanionPayload, CompanionPayload>();
        n.AddSingleton<TurbineDndplDeployService>();
        n.AddSingleton<ICompanionInstaller>(p => p.GetRequiredService<TurbineDndplDeployService>());
        n.AddSingleton<InGameSectionViewModel>();
        n.AddSingleton<CompanionDllSectionViewModel>();
        n.AddSingleton<InstallationSectionViewModel>();

        // Plugins: the scanner lists the plugins folder and asks a fresh trust gate per scan, so
        // each gate's clock is DateTime.UtcNow at that moment.
        n.AddSingleton<IPluginFiles, PluginFileSystem>();
        n.AddSingleton<IPackageWriter, ZipPackageWriter>();
        n.AddSingleton<IDownloader, HttpDownloader>();
        n.AddSingleton<IPluginCatalog>(p => new PluginScanner(AppPaths.PluginsDirectory(), p.GetRequiredService<IPluginFiles>(), IssuerKeys.All,
            () => new PluginTrustGate(AppPaths.TrustDirectory(), IssuerKeys.All, MachineIdentity.Current(), DateTime.UtcNow, p.GetRequiredService<RevocationStore>())));
        n.AddSingleton<IPluginInstaller>(p => new SecurePluginUpdater(AppPaths.PluginsDirectory(), p.GetRequiredService<IPluginFiles>(), p.GetRequiredService<IPackageWriter>(), IssuerKeys.All,
            p.GetRequiredService<RevocationStore>(), p.GetRequiredService<IRevocationProbe>()));
        n.AddSingleton<IPluginUpdater>(p => new PluginUpdater(p.GetRequiredService<IPluginCatalog>(),
            new PluginUpdateChecker(p.GetRequiredService<IDownloader>(), p.GetRequiredService<IPluginFiles>(), IssuerKeys.All), p.GetRequiredService<IPluginFiles>(),
            p.GetRequiredService<IDownloader>(), p.GetRequiredService<IPluginInstaller>(), System.IO.Path.Combine(AppPaths.AppDataDirectory(), "plugin-state")));
        n.AddSingleton<IPluginRemover, PluginRemover>();
        n.AddSingleton<PluginsSectionViewModel>();

        // AI Assistants: one config writer per client, pointing at the MCP server found below the
        // app's folder.
        n.AddSingleton<IRunnerLocator>(p => new RunnerDiscovery(p.GetRequiredService<IFileSystem>(), AppContext.BaseDirectory));
        n.AddSingleton<IMcpConfigManager>(p => CodexConfigManager.Create(p.GetRequiredService<IFileSystem>()));
        n.AddSingleton<IMcpConfigManager>(p => CursorConfigManager.Create(p.GetRequiredService<IFileSystem>()));
        n.AddSingleton<IMcpConfigManager>(p => VsCodeConfigManager.Create(p.GetRequiredService<IFileSystem>()));
        n.AddSingleton<IExitCleanup, McpExitCleanup>();
        n.AddSingleton<McpClientsSectionViewModel>();

        n.AddSingleton<IDhConfigService>(p => new DhConfigService(AppPaths.HostConfigFile()));
        n.AddSingleton<SettingsSectionViewModel>();

        // Maintenance: app updates, the log bundle, the machine entitlement.
        n.AddSingleton<IUpdateService, UpdateService>();
        n.AddSingleton<ILogExporter>(_ => new LogExporter(new PhysicalFileSystem(), new ZipLogArchiveWriter(),
            System.IO.Path.Combine(AppPaths.AppDataDirectory(), LogExporter.LogsDirectoryName), AppPaths.AppDataDirectory()));
        n.AddSingleton<ILicenseStatusProvider>(_ => new LicenseStatusProvider(AppPaths.TrustDirectory(), IssuerKeys.All));
        n.AddSingleton<MaintenanceSectionViewModel>();

        // The startup readiness check behind the main window's notice.
        n.AddSingleton<IStartupChecker>(p => new StartupChecker(p.GetRequiredService<IUpdateService>(), p.GetRequiredService<ISettingsService>(), p.GetRequiredService<IInstallDirectories>(),
            p.GetRequiredService<ICompanionInstaller>(), p.GetRequiredService<IProcessLocator>(), p.GetRequiredService<IRevocationProbe>(), p.GetRequiredService<RevocationStore>()));
        // Each section is also exposed as SectionViewModel by forwarding to its concrete
        // singleton, so both lookups return the same instance. The order of these lines is the
        // order in which the sections are enumerated.
        n.AddSingleton<SectionViewModel>(p => p.GetRequiredService<InstallationSectionViewModel>());
        n.AddSingleton<SectionViewModel>(p => p.GetRequiredService<PluginsSectionViewModel>());
        n.AddSingleton<SectionViewModel>(p => p.GetRequiredService<McpClientsSectionViewModel>());
        n.AddSingleton<SectionViewModel>(p => p.GetRequiredService<SettingsSectionViewModel>());
        n.AddSingleton<SectionViewModel>(p => p.GetRequiredService<MaintenanceSectionViewModel>());
        n.AddSingleton<MainWindowViewModel>();
        n.AddSingleton(p => new MainWindow { DataContext = p.GetRequiredService<MainWindowViewModel>() });
        return n;
    }

    /// <summary>
    /// The persisted revocation store, loaded from the app data.
    /// </summary>
    internal static RevocationStore LoadRevocationStore() => RevocationStores.Loaded(AppContext.BaseDirectory, AppPaths.TrustDirectory());

    /// <summary>
    /// A fresh store at <paramref name="storePath"/>.
    /// </summary>
    public static RevocationStore NewRevocationStore(string storePath) => RevocationStores.New(storePath);
}
