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
    public static IServiceCollection AddAppServices(this IServiceCollection services)
    {
        // Every registration is a singleton, so each collaborator is built once on first
        // resolution and shared by all consumers for the life of the provider.
        services.AddSingleton<IFileSystem, PhysicalFileSystem>();
        // The preferences store gets its own PhysicalFileSystem rather than the registered
        // IFileSystem, so substituting IFileSystem does not redirect preference reads and writes.
        services.AddSingleton<IPreferencesStore>(_ => new JsonPreferencesStore(new PhysicalFileSystem(), AppPaths.PreferencesFile()));
        services.AddSingleton<ISettingsService>(p => p.GetRequiredService<IPreferencesStore>());
        services.AddSingleton<IAppFileSystem, PhysicalFileSystem>();
        services.AddSingleton<IPluginFileSystem, PhysicalFileSystem>();
        services.AddSingleton<DesktopServices>();
        services.AddSingleton<IAppFolderPicker>(p => p.GetRequiredService<DesktopServices>());
        services.AddSingleton<IPluginFilePicker>(p => p.GetRequiredService<DesktopServices>());
        services.AddSingleton<IClipboardService>(p => p.GetRequiredService<DesktopServices>());
        services.AddSingleton<IProcessLocator, ProcessLocator>();
        // Registered under its concrete type, which is how the installer, catalog and startup
        // check all resolve it, so they share one loaded revocation store.
        services.AddSingleton(_ => CompositionRoot.LoadRevocationStore());
        services.AddSingleton<IRevocationProbe>(p => new RevocationProbe(p.GetRequiredService<RevocationStore>()));

        // Installation: where the game loads FenraVex, and the companion DLL per DDO install.
        services.AddSingleton(_ => new ComhostService(Environment.GetEnvironmentVariable("FENRAVEX_HOST") ?? AppContext.BaseDirectory));
        services.AddSingleton<IComhostLocator>(p => p.GetRequiredService<ComhostService>());
        services.AddSingleton<IComhostTester>(p => p.GetRequiredService<ComhostService>());
        services.AddSingleton(_ => new TurbineInstallLocator(AppPaths.InstallsFile(), new[]
        {
            System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "Standing Stone Games", "Dungeons and Dragons Online")
        }));
        services.AddSingleton<IInstallDirectories>(p => p.GetRequiredService<TurbineInstallLocator>());
        services.AddSingleton<ICompanionPayload, CompanionPayload>();
        services.AddSingleton<TurbineDndplDeployService>();
        services.AddSingleton<ICompanionInstaller>(p => p.GetRequiredService<TurbineDndplDeployService>());
        services.AddSingleton<InGameSectionViewModel>();
        services.AddSingleton<CompanionDllSectionViewModel>();
        services.AddSingleton<InstallationSectionViewModel>();

        // Plugins: the scanner lists the plugins folder and asks a fresh trust gate per scan, so
        // each gate's clock is DateTime.UtcNow at that moment.
        services.AddSingleton<IPluginFiles, PluginFileSystem>();
        services.AddSingleton<IPackageWriter, ZipPackageWriter>();
        services.AddSingleton<IDownloader, HttpDownloader>();
        services.AddSingleton<IPluginCatalog>(p => new PluginScanner(AppPaths.PluginsDirectory(), p.GetRequiredService<IPluginFiles>(), IssuerKeys.All,
            () => new PluginTrustGate(AppPaths.TrustDirectory(), IssuerKeys.All, MachineIdentity.Current(), DateTime.UtcNow, p.GetRequiredService<RevocationStore>())));
        services.AddSingleton<IPluginInstaller>(p => new SecurePluginUpdater(AppPaths.PluginsDirectory(), p.GetRequiredService<IPluginFiles>(), p.GetRequiredService<IPackageWriter>(), IssuerKeys.All,
            p.GetRequiredService<RevocationStore>(), p.GetRequiredService<IRevocationProbe>()));
        services.AddSingleton<IPluginUpdater>(p => new PluginUpdater(p.GetRequiredService<IPluginCatalog>(),
            new PluginUpdateChecker(p.GetRequiredService<IDownloader>(), p.GetRequiredService<IPluginFiles>(), IssuerKeys.All), p.GetRequiredService<IPluginFiles>(),
            p.GetRequiredService<IDownloader>(), p.GetRequiredService<IPluginInstaller>(), System.IO.Path.Combine(AppPaths.AppDataDirectory(), "plugin-state")));
        services.AddSingleton<IPluginRemover, PluginRemover>();
        services.AddSingleton<PluginsSectionViewModel>();

        // AI Assistants: one config writer per client, pointing at the MCP server found below the
        // app's folder.
        services.AddSingleton<IRunnerLocator>(p => new RunnerDiscovery(p.GetRequiredService<IFileSystem>(), AppContext.BaseDirectory));
        services.AddSingleton<IMcpConfigManager>(p => CodexConfigManager.Create(p.GetRequiredService<IFileSystem>()));
        services.AddSingleton<IMcpConfigManager>(p => CursorConfigManager.Create(p.GetRequiredService<IFileSystem>()));
        services.AddSingleton<IMcpConfigManager>(p => VsCodeConfigManager.Create(p.GetRequiredService<IFileSystem>()));
        services.AddSingleton<IExitCleanup, McpExitCleanup>();
        services.AddSingleton<McpClientsSectionViewModel>();

        services.AddSingleton<IDhConfigService>(p => new DhConfigService(AppPaths.HostConfigFile()));
        services.AddSingleton<SettingsSectionViewModel>();

        // Maintenance: app updates, the log bundle, the machine entitlement.
        services.AddSingleton<IUpdateService, UpdateService>();
        services.AddSingleton<ILogExporter>(_ => new LogExporter(new PhysicalFileSystem(), new ZipLogArchiveWriter(),
            System.IO.Path.Combine(AppPaths.AppDataDirectory(), LogExporter.LogsDirectoryName), AppPaths.AppDataDirectory()));
        services.AddSingleton<ILicenseStatusProvider>(_ => new LicenseStatusProvider(AppPaths.TrustDirectory(), IssuerKeys.All));
        services.AddSingleton<MaintenanceSectionViewModel>();

        // The startup readiness check behind the main window's notice.
        services.AddSingleton<IStartupChecker>(p => new StartupChecker(p.GetRequiredService<IUpdateService>(), p.GetRequiredService<ISettingsService>(), p.GetRequiredService<IInstallDirectories>(),
            p.GetRequiredService<ICompanionInstaller>(), p.GetRequiredService<IProcessLocator>(), p.GetRequiredService<IRevocationProbe>(), p.GetRequiredService<RevocationStore>()));
        // Each section is also exposed as SectionViewModel by forwarding to its concrete
        // singleton, so both lookups return the same instance. The order of these lines is the
        // order in which the sections are enumerated.
        services.AddSingleton<SectionViewModel>(p => p.GetRequiredService<InstallationSectionViewModel>());
        services.AddSingleton<SectionViewModel>(p => p.GetRequiredService<PluginsSectionViewModel>());
        services.AddSingleton<SectionViewModel>(p => p.GetRequiredService<McpClientsSectionViewModel>());
        services.AddSingleton<SectionViewModel>(p => p.GetRequiredService<SettingsSectionViewModel>());
        services.AddSingleton<SectionViewModel>(p => p.GetRequiredService<MaintenanceSectionViewModel>());
        services.AddSingleton<MainWindowViewModel>();
        services.AddSingleton(p => new MainWindow { DataContext = p.GetRequiredService<MainWindowViewModel>() });
        return services;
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
