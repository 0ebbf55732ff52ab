/*
 * Turns one LoadedPlugin into the values shown in a plugin list row, and lets that row open the
 * plugin's companion program. The constructor reads every value from the plugin once, so the row
 * is a snapshot that does not follow later changes to the plugin. The caller supplies the removal
 * commands and the row only exposes them, while the row itself holds the confirmation flag and the
 * prompt and result texts. Launching is allowed only when the companion exists and the plugin is
 * authorized, and a failed start is reported through LaunchResult instead of being thrown.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using FenraVex.Common.Plugins;
using FenraVex.Common.Trust;


namespace FenraVex.App.ViewModels;

/// <summary>
/// One row in the Plugins list: a loaded plugin's identity plus the launcher affordances
/// (Remove, External Application). The inline removal confirmation is owned by the row itself.
/// </summary>
public sealed partial class PluginRowViewModel : ObservableObject
{
    [ObservableProperty] private bool _isConfirmingRemoval;

    public LoadedPlugin Plugin { get; }

    public string Name { get; }

    public string Version { get; }

    public bool HasMetadata { get; }

    public string? AssemblyVersion { get; }

    /// <summary>
    /// The version shown in the row: the plugin's metadata version when it has metadata, falling
    /// back to the version embedded in the assembly.
    /// </summary>
    public string VersionDisplay
    {
        get
        {
            if (HasMetadata)
                return Version;

            // This is reached only without metadata; if the assembly version is also null, the row
            // shows "(no metadata)".
            return AssemblyVersion ?? "(no metadata)";
        }
    }

    public string Description { get; }

    public string PluginId { get; }

    public byte[]? IconBytes { get; }

    /// <summary>The plugin's author, display-ready.</summary>
    public string AuthorDisplay { get; }

    /// <summary>The author's trust tier as a display badge, or null when there is none.</summary>
    public string? TierDisplay { get; }

    /// <summary>
    /// True when the plugin declares a standalone companion application. The button appears regardless
    /// of whether that application is currently installed or authorized; disabled state explains why.
    /// </summary>
    public bool HasStandaloneApp { get; }

    /// <summary>True when the declared application is present on this PC right now.</summary>
    public bool StandaloneAppExists { get; }

    /// <summary>
    /// True when the plugin is authorized to run. A plugin FenraVex would not load keeps its
    /// companion disabled, even when the companion application is on the machine.
    /// </summary>
    public bool StandaloneAppAuthorized { get; }

    /// <summary>The button tooltip, naming the reason the companion is disabled when it is.</summary>
    public string? StandaloneAppTooltip { get; }

    public ICommand? RemoveCommand { get; }

    public ICommand? ConfirmRemoveCommand { get; }

    public ICommand? CancelRemoveCommand { get; }

    /// <summary>
    /// With this constructor the row gets no removal commands, so all three stay null.
    /// </summary>
    public PluginRowViewModel(LoadedPlugin plugin)
        : this(plugin, null, null, null)
    {
    }

    [ObservableProperty] private string _removalPrompt = string.Empty;

    [ObservableProperty] private string _removalResult = string.Empty;

    [ObservableProperty] private string _launchResult = string.Empty;

    public PluginRowViewModel(LoadedPlugin plugin, ICommand? removeCommand, ICommand? confirmRemoveCommand, ICommand? cancelRemoveCommand)
    {
        Plugin = plugin;
        // A display name that is null, empty or whitespace falls back to the plain name.
        Name = string.IsNullOrWhiteSpace(plugin.GetDisplayName()) ? plugin.GetName() : plugin.GetDisplayName();
        Version = plugin.GetVersion();
        HasMetadata = plugin.HasMetadata();
        AssemblyVersion = plugin.GetAssemblyVersion();
        Description = plugin.GetDescription();
        PluginId = plugin.GetId();
        IconBytes = plugin.GetIconBytes();
        AuthorDisplay = AuthorIdentity.Display(plugin.GetAuthor(), plugin.GetImporter());
        // A tier of "Gold" becomes "[Gold]", and a blank tier gives null, so no badge is shown.
        TierDisplay = string.IsNullOrWhiteSpace(plugin.GetTier()) ? null : "[" + plugin.GetTier() + "]";
        RemoveCommand = removeCommand;
        ConfirmRemoveCommand = confirmRemoveCommand;
        CancelRemoveCommand = cancelRemoveCommand;
        HasStandaloneApp = !string.IsNullOrWhiteSpace(plugin.GetStandaloneAppPath());
        // Without a declared app path, both flags are false and the plugin's existence and
        // authorization checks are never called.
        StandaloneAppExists = HasStandaloneApp && plugin.StandaloneAppExists();
        StandaloneAppAuthorized = HasStandaloneApp && plugin.IsAuthorized();
        // A missing file takes priority over a refused authorization in the tooltip, and a plugin
        // with no companion leaves the tooltip null.
        if (HasStandaloneApp && !StandaloneAppExists)
        {
            StandaloneAppTooltip = "External application not found:\n" + plugin.GetResolvedStandaloneAppPath();
        }
        else if (HasStandaloneApp && !StandaloneAppAuthorized)
        {
            StandaloneAppTooltip = "FenraVex would not load this plugin, so its external application cannot be opened:\n" + plugin.GetLoadRefusalReason();
        }
        else if (HasStandaloneApp)
        {
            StandaloneAppTooltip = "Open external application";
        }
    }

    /// <summary>
    /// Both flags are set only in the constructor, so whether the launch command can run is fixed
    /// for the life of the row.
    /// </summary>
    private bool CanLaunchStandaloneApp() => StandaloneAppExists && StandaloneAppAuthorized;

    [RelayCommand(CanExecute = nameof(CanLaunchStandaloneApp))]
    private void LaunchStandaloneApp()
    {
        // The previous error is cleared first, so a successful launch leaves the text empty.
        LaunchResult = string.Empty;
        try
        {
            // Shell execution lets the operating system open the path. The working directory is
            // the app's own folder, and a path with no directory part gives an empty string.
            var info = new ProcessStartInfo
            {
                FileName = Plugin.GetResolvedStandaloneAppPath()!,
                Arguments = Plugin.GetStandaloneAppArguments() ?? string.Empty,
                UseShellExecute = true,
                WorkingDirectory = Path.GetDirectoryName(Plugin.GetResolvedStandaloneAppPath()!) ?? string.Empty
            };
            // Disposing releases only this process handle; the companion keeps running and is not
            // waited on.
            using var started = Process.Start(info);
        }
        catch (System.ComponentModel.Win32Exception win32Exception)
        {
            // The failure text names only the file, not its full path, followed by the system's
            // message.
            LaunchResult = "Could not start " + Path.GetFileName(Plugin.GetStandaloneAppPath()!) + ": " + win32Exception.Message;
        }
        catch (InvalidOperationException invalidOperationException)
        {
            LaunchResult = "Could not start " + Path.GetFileName(Plugin.GetStandaloneAppPath()!) + ": " + invalidOperationException.Message;
        }
    }
}
