using Microsoft.Extensions.DependencyInjection;
using FenraVex.App.ViewModels;
using FenraVex.App.Views;
using FenraVex.Common.Trust;
using System;
using File = System.IO.File;

namespace FenraVex.App;

/// <summary>
/// The composition root: wires production collaborators from System.IO / System.Environment, behind the
/// <see cref="IFileSystem"/>/<see cref="ISystemEnvironment"/> seams.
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
        n.AddSingleton<ISystemEnvironment, SystemEnvironment>();
        // Both the local application data folder and the DH_USERPROFILE variable are read once,
        // when the locator is first resolved; a later change to either is not seen. An unset
        // variable arrives as null.
        n.AddSingleton<GameInstallLocator>(p => new GameInstallLocator(p.GetRequiredService<IFileSystem>(), p.GetRequiredService<ISystemEnvironment>(), Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Environment.GetEnvironmentVariable("DH_USERPROFILE")));
        n.AddSingleton<IAppProcess>(_ => new AppProcess(Environment.ProcessPath));
        n.AddSingleton<InGameSectionViewModel>();
        n.AddSingleton<IGameProcess, GameProcess>();
        n.AddSingleton<IPluginJarProbe, PluginJarProbe>();
        n.AddSingleton<IRevocationUpdateService, RevocationUpdateService>();
        n.AddSingleton<IUninstallPluginUseCase, UninstallPluginUseCase>();
        n.AddSingleton<CompanionDllSectionViewModel>();
        n.AddSingleton<InstallationSectionViewModel>();
        n.AddSingleton<IPluginConfigStore, PluginConfigStore>();
        n.AddSingleton<IPluginJarImportService, PluginJarImportService>();
        // The trust gate is created through a factory, so each call gets a new gate whose clock is
        // DateTime.UtcNow at that moment rather than at registration or first resolution.
        n.AddSingleton<IPluginInstaller>(p => new PluginInstaller(AppPaths.PluginsDirectory(), p.GetRequiredService<IFileSystem>(), IssuerKeys.All,
            new System.Func<IPluginTrustGate>(() => new PluginTrustGate(AppPaths.TrustDirectory(), IssuerKeys.All,
                MachineIdentity.Current(), DateTime.UtcNow, p.GetRequiredService<RevocationStore>()))));
        // Registered under its concrete type, which is how the installer, catalog and use cases
        // all resolve it, so they share one loaded revocation store.
        n.AddSingleton(_ => CompositionRoot.LoadRevocationStore());
        // Registration order does not matter here: the catalog needs the audit log registered
        // below, but the container resolves dependencies lazily.
        n.AddSingleton<IPluginCatalog>(p => new PluginCatalog(AppPaths.PluginsDirectory(), p.GetRequiredService<IFileSystem>(), p.GetRequiredService<IPluginJarImportService>(), IssuerKeys.All,
            p.GetRequiredService<RevocationStore>(), p.GetRequiredService<PluginAuditLog>()));
        n.AddSingleton<PluginAuditLog>(p => new PluginAuditLog(p.GetRequiredService<IPluginConfigStore>(), p.GetRequiredService<IFileSystem>(), AppPaths.TrustDirectory()));
        n.AddSingleton<IUpdatePluginUseCase>(p => new UpdatePluginUseCase(
            p.GetRequiredService<IPluginInstaller>(), p.GetRequiredService<IFileSystem>(), p.GetRequiredService<IPluginConfigStore>(), p.GetRequiredService<IPluginJarImportService>(),
            AppPaths.PluginsDirectory(), new ManifestVerifier(p.GetRequiredService<IFileSystem>(), AppPaths.ManifestDirectory()), CompositionRoot.TrustRootHex(), p.GetRequiredService<IGameProcess>(), IssuerKeys.All,
            p.GetRequiredService<RevocationStore>(), p.GetRequiredService<PluginAuditLog>()));
        n.AddSingleton<ITogglePluginUseCase>(p => new TogglePluginUseCase(
            p.GetRequiredService<IFileSystem>(), p.GetRequiredService<IPluginCatalog>(), p.GetRequiredService<IPluginJarImportService>(), AppPaths.PluginsDirectory(),
            new ManifestVerifier(p.GetRequiredService<IFileSystem>(), AppPaths.ManifestDirectory()), IssuerKeys.All));
        n.AddSingleton<IReinstallPluginUseCase>(p => new ReinstallPluginUseCase(AppPaths.PluginsDirectory(), p.GetRequiredService<IFileSystem>(), p.GetRequiredService<IGameProcess>(), IssuerKeys.All));
        n.AddSingleton<IPluginDetailsProvider, PluginDetailsProvider>();
        n.AddSingleton<PluginsSectionViewModel>();
        n.AddSingleton<IUpdatesOptionsStore>(p => new UpdatesOptionsStore(p.GetRequiredService<IFileSystem>(), AppPaths.UpdatesOptionsFile()));
        n.AddSingleton<SettingsSectionViewModel>();
        n.AddSingleton<IUpdateChecker, UpdateChecker>();
        n.AddSingleton<IDataMaintenance>(p => new DataMaintenance(p.GetRequiredService<IFileSystem>(), p.GetRequiredService<IPluginJarImportService>(), AppPaths.AppDataDirectory(), AppPaths.TrustDirectory()));
        n.AddSingleton<ITrustStatusProvider>(p => new TrustStatusProvider(AppPaths.TrustDirectory(), IssuerKeys.All));
        n.AddSingleton<ILogExporter, LogExporter>();
        n.AddSingleton<MaintenanceSectionViewModel>();
        n.AddSingleton<IBundledAssets>(p => new BundledAssets(new PhysicalFileSystem(), AppContext.BaseDirectory));
        // The five health checks are registered under one interface, so consumers asking for all
        // IHealthCheck services get them in this order; a single resolution gets only the last
        // one.
        n.AddSingleton<IHealthCheck>(p => ConfigHealthCheck.Create(p.GetRequiredService<IFileSystem>()));
        n.AddSingleton<IHealthCheck>(p => PluginJarHealthCheck.Create(p.GetRequiredService<IFileSystem>()));
        n.AddSingleton<IHealthCheck>(p => McpPluginHealthCheck.Create(p.GetRequiredService<IFileSystem>()));
        n.AddSingleton<IHealthCheck>(p => RelaunchHealthCheck.Create(p.GetRequiredService<IFileSystem>()));
        n.AddSingleton<IHealthCheck>(p => new McpLivenessCheck(IMcpLaunchTarget.DefaultMcpEndpoint, BuildInfo.DefaultNonce));
        n.AddSingleton<IMcpLaunchTarget, McpLaunchTarget>();
        n.AddSingleton<McpClientsSectionViewModel>();
        // Each section is also exposed as SectionViewModel by forwarding to its concrete
        // singleton, so both lookups return the same instance. The order of these lines is the
        // order in which the sections are enumerated.
        n.AddSingleton<SectionViewModel>(p => p.GetRequiredService<InstallationSectionViewModel>());
        n.AddSingleton<SectionViewModel>(p => p.GetRequiredService<PluginsSectionViewModel>());
        n.AddSingleton<SectionViewModel>(p => p.GetRequiredService<McpClientsSectionViewModel>());
        n.AddSingleton<SectionViewModel>(p => p.GetRequiredService<SettingsSectionViewModel>());
        n.AddSingleton<SectionViewModel>(p => p.GetRequiredService<MaintenanceSectionViewModel>());
        n.AddSingleton<UserDocuments>(p => new UserDocuments(p.GetRequiredService<IFileSystem>(), Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)));
        n.AddSingleton<IDialogService, DialogService>();
        n.AddSingleton<MainWindowViewModel>();
        n.AddSingleton(p => new MainWindow { DataContext = p.GetRequiredService<MainWindowViewModel>() });
        return n;
    }

    /// <summary>
    /// The trust root read from its file in the app data directory, as hex; null when absent or unreadable.
    /// </summary>
    private static string? TrustRootHex()
    {
        // Only IOException is caught; any other exception from the file read propagates to whoever
        // resolves the update use case.
        try
        {
            var path = System.IO.Path.Combine(AppPaths.AppDataDirectory(), TrustRoot.FileName());
            // A missing file yields null rather than throwing, so the update use case must accept
            // the absence of a trust root.
            return File.Exists(path) ? TrustRoot.ToHex(File.ReadAllBytes(path)) : null;
        }
        catch (System.IO.IOException)
        {
            return null;
        }
    }

    /// <summary>
    /// The persisted revocation store, loaded from the app data.
    /// </summary>
    internal static RevocationStore LoadRevocationStore() => RevocationStores.Loaded(AppPaths.AppDataDirectory(), AppPaths.TrustDirectory());

    /// <summary>
    /// A fresh store at <paramref name="storePath"/>.
    /// </summary>
    public static RevocationStore NewRevocationStore(string storePath) => RevocationStores.New(storePath);
}
