/*
 * Wraps one plugin update for display, exposing the commands the caller supplies and deriving
 * names, version text and flags from the update. The install button is shown only while the update
 * is installable, no reload confirmation is pending and no install is running. The generated
 * properties keep that button state refreshed whenever either flag changes.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using FenraVex.App.Updates;

namespace FenraVex.App.ViewModels;

public sealed partial class AvailableUpdateViewModel : ObservableObject
{
    /// <summary>
    /// The four commands are stored exactly as given, so the owner decides what each does; none is
    /// checked for null.
    /// </summary>
    public AvailableUpdateViewModel(
        PluginUpdate update,
        ICommand installCommand,
        ICommand installAndReloadCommand,
        ICommand installWithoutReloadCommand,
        ICommand cancelInstallCommand)
    {
        Update = update;
        InstallCommand = installCommand;
        InstallAndReloadCommand = installAndReloadCommand;
        InstallWithoutReloadCommand = installWithoutReloadCommand;
        CancelInstallCommand = cancelInstallCommand;
    }

    public PluginUpdate Update { get; }
    public ICommand InstallCommand { get; }
    public ICommand InstallAndReloadCommand { get; }
    public ICommand InstallWithoutReloadCommand { get; }
    public ICommand CancelInstallCommand { get; }
    /// <summary>
    /// For example, a blocked update or one awaiting reload confirmation hides the button.
    /// </summary>
    public bool ShowInstallButton => IsInstallable && !IsConfirmingReload && !IsInstalling;
    public string PluginName => Update.GetPluginName();
    public string VersionChange => $"{Update.GetCurrentVersion()} → {Update.GetNewVersion()}";
    public bool IsBlocked => Update.IsBlocked();
    public bool IsInstallable => !Update.IsBlocked();
    /// <summary>
    /// The blocked reason comes first, followed by one of two sentences chosen by whether the
    /// problem lies in the update feed.
    /// </summary>
    public string BlockedMessage => $"{Update.GetBlockedReason()} {(Update.IsFeedProblem() ? "FenraVex will offer this update again once its author fixes the problem with this plugin's update feed." : "FenraVex will offer this plugin again once its author publishes a later version.")}";

    /// <summary>
    /// The generated IsConfirmingReload setter also raises a change for ShowInstallButton.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ShowInstallButton))]
    private bool _isConfirmingReload;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ShowInstallButton))]
    private bool _isInstalling;

    /// <summary>
    /// Result and ReloadPrompt start empty rather than null.
    /// </summary>
    [ObservableProperty]
    private string _result = string.Empty;

    [ObservableProperty]
    private string _reloadPrompt = string.Empty;
}
