/*
 * Backs the maintenance page: update checks and applying on a chosen channel, log bundling, and
 * showing and copying this machine's identifier with its entitlement state. The channel is read
 * from stored preferences at construction and written back whenever the user changes it, which
 * also starts a fresh update check. The entitlement status is loaded once in the constructor and
 * never reloaded, so its text reflects the state when the view model was built.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace FenraVex.App.ViewModels;

public sealed partial class MaintenanceSectionViewModel : SectionViewModel
{
    private readonly IUpdateService _updateService;
    private readonly ILogExporter _logBundleService;
    private readonly IPreferencesStore _preferences;
    private readonly IClipboardService _clipboard;
    private readonly LicenseStatus _machineStatus;
    /// <summary>
    /// True only while the constructor sets the initial channel, so OnSelectedChannelChanged
    /// neither saves nor checks for updates during that assignment.
    /// </summary>
    private bool _loading;

    public MaintenanceSectionViewModel(
        IUpdateService updateService,
        ILogExporter logBundleService,
        IPreferencesStore preferences,
        ILicenseStatusProvider machineIdentity,
        IClipboardService clipboard)
    {
        _updateService = updateService;
        _logBundleService = logBundleService;
        _preferences = preferences;
        _clipboard = clipboard;

        UpdateStatus = string.Empty;
        LogDestinationPath = string.Empty;
        LogBundleResultMessage = string.Empty;
        CopyConfirmation = string.Empty;

        // The first option is the fallback FindChannel returns when no stored or default id
        // matches.
        Channels =
        [
            new UpdateChannelOption("Stable", "win"),
            new UpdateChannelOption("Beta", "beta"),
        ];

        // Setting SelectedChannel fires the generated change hook, and _loading makes that hook
        // return early here.
        _loading = true;
        SelectedChannel = FindChannel(preferences.Load().UpdateChannel);
        _loading = false;

        // Read once; MachineId, HasMachineId and the entitlement message all come from this
        // snapshot.
        _machineStatus = machineIdentity.GetStatus();
    }

    public override string Title => "Maintenance";

    public string CurrentVersion => _updateService.CurrentVersion();

    public bool IsUpdateSupported => _updateService.CanCheckForUpdates();

    public IReadOnlyList<UpdateChannelOption> Channels { get; }

    public string MachineId => _machineStatus.MachineId ?? string.Empty;

    public bool HasMachineId => !string.IsNullOrEmpty(_machineStatus.MachineId);

    public string MachineIdUnavailableMessage =>
        "FenraVex cannot read this machine's identifier, so a personal entitlement cannot be issued for it.";

    public string EntitlementStatusMessage => BuildEntitlementStatus();

    [ObservableProperty]
    private string _updateStatus;

    [ObservableProperty]
    private string _logDestinationPath;

    [ObservableProperty]
    private string _logBundleResultMessage;

    [ObservableProperty]
    private bool _includeCrashDumps;

    [ObservableProperty]
    private UpdateChannelOption? _selectedChannel;

    [ObservableProperty]
    private string _copyConfirmation;

    [RelayCommand]
    private async Task CopyMachineId()
    {
        if (!HasMachineId)
        {
            return;
        }

        // ConfigureAwait(true) resumes on the captured context, so CopyConfirmation is set where
        // the command started.
        var result = await _clipboard.Copy(MachineId).ConfigureAwait(true);
        CopyConfirmation = result.Succeeded
            ? "Copied"
            : $"Copy failed ({result.Error}). Select the id above and copy it by hand.";
    }

    /// <summary>
    /// Any state other than the three named ones falls to the default text saying no entitlement is
    /// installed.
    /// </summary>
    private string BuildEntitlementStatus() => _machineStatus.State switch
    {
        LicenseState.Valid => $"A {_machineStatus.Tier} entitlement is installed and active for this machine — issued to {_machineStatus.AuthorName}, expires {_machineStatus.ValidUntil}.",
        LicenseState.OtherMachine => $"A machine entitlement is installed, but it does not apply to this machine: {_machineStatus.Reason}. Request a new one with the id above.",
        LicenseState.Invalid => $"A machine entitlement is installed, but FenraVex will not accept it: {_machineStatus.Reason}.",
        _ => "No machine entitlement is installed. This id is what you request a personal entitlement with.",
    };

    [RelayCommand]
    private async Task CheckForUpdates()
    {
        if (!_updateService.CanCheckForUpdates())
        {
            UpdateStatus = "Updates not available in this build.";
            return;
        }

        UpdateStatus = "Checking for updates…";
        var status = await _updateService.CheckForUpdatesAsync().ConfigureAwait(false);

        switch (status)
        {
            case UpdateCheckResult.쪭: UpdateStatus = "Update available."; break;
            case UpdateCheckResult.쫶: UpdateStatus = "Up to date."; break;
            case UpdateCheckResult.쫑: UpdateStatus = "Updates not available in this build."; break;
            // Any result other than the three named ones is reported as the service being
            // unreachable, noting that the installed version is unaffected.
            default:
                UpdateStatus = "Could not check for updates — the update service could not be reached. The installed version is unaffected.";
                break;
        }
    }

    [RelayCommand]
    private async Task ApplyUpdate()
    {
        UpdateStatus = "Applying update…";
        // No status is set after Apply returns, so the in-progress text stays until something else
        // replaces it.
        await _updateService.DownloadAndApplyAsync().ConfigureAwait(false);
    }

    [RelayCommand]
    private void CreateLogBundle()
    {
        // The path and crash-dump flag are passed exactly as the user left them, including an
        // empty path, and the service's message is shown unchanged.
        var outcome = _logBundleService.Export(LogDestinationPath, IncludeCrashDumps);
        LogBundleResultMessage = outcome.Message;
    }

    private UpdateChannelOption FindChannel(string? id)
    {
        // A null or empty id means the service's default channel. Matching ignores case, so a
        // stored "WIN" selects the option whose id is "win".
        if (string.IsNullOrEmpty(id))
        {
            id = _updateService.Channel();
        }

        foreach (var option in Channels)
        {
            if (string.Equals(option.Id, id, StringComparison.OrdinalIgnoreCase))
            {
                return option;
            }
        }

        // Returning the first option rather than null means SelectedChannel is set after
        // construction even for an unknown stored id.
        return Channels[0];
    }

    partial void OnSelectedChannelChanged(UpdateChannelOption? value)
    {
        if (_loading || value is null)
        {
            return;
        }

        var preferences = _preferences.Load();
        // Choosing the default channel stores null rather than its id, so the preference keeps
        // following whatever DefaultChannel the service reports; FindChannel maps null back to
        // that channel on the next load.
        preferences.UpdateChannel = string.Equals(value.Id, _updateService.Channel(), StringComparison.OrdinalIgnoreCase)
            ? null
            : value.Id;
        _preferences.Save(preferences);

        // Re-checks at once through the command, so the update status reflects the newly chosen
        // channel.
        CheckForUpdatesCommand.Execute(null);
    }
}
