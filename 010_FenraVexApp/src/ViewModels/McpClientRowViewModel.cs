/*
 * Represents one assistant client in a list, asking its adapter to connect or disconnect the
 * add-on's server and showing the resulting state. Every action ends in RefreshStatus, which
 * re-locates the server executable, re-reads the adapter's state, rebuilds the status text and
 * re-evaluates both commands, so the buttons follow the latest state.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace FenraVex.App.ViewModels;

public sealed partial class McpClientRowViewModel : ObservableObject
{
    private readonly IMcpConfigManager _adapter;
    private readonly IRunnerLocator _locator;
    /// <summary>
    /// Both fields are cached by RefreshStatus and read by the CanExecute checks, so they are only
    /// as current as the last refresh.
    /// </summary>
    private McpInstallStatus _state;
    private string? _serverExePath;

    public McpClientRowViewModel(IMcpConfigManager adapter, IRunnerLocator locator)
    {
        _adapter = adapter;
        _locator = locator;
        RefreshStatus();
    }

    public string DisplayName => _adapter.ClientName;
    public bool IsSupported => _adapter.IsSupported;
    public string UnsupportedReason => _adapter.UnsupportedReason;
    public string RestartHint => _adapter.ConfigHint;

    [ObservableProperty]
    private string _statusText = null!;

    [ObservableProperty]
    private string? _errorText;

    [RelayCommand(CanExecute = nameof(CanConnect))]
    private void Connect()
    {
        ErrorText = null;
        // CanConnect already requires a path, so this guard covers Execute calls that bypass that
        // check.
        if (_serverExePath is null)
        {
            ErrorText = "Server not found — reinstall FenraVex.";
            return;
        }

        try
        {
            _adapter.Install(_serverExePath);
        }
        catch (McpConfigException e)
        {
            ErrorText = e.Message;
        }
        RefreshStatus();
    }

    /// <summary>
    /// Enabled only for a supported client with a located server in the NotInstalled state (not connected);
    /// ClientNotFound keeps Connect disabled.
    /// </summary>
    private bool CanConnect() => IsSupported && _serverExePath is not null && _state == McpInstallStatus.NotInstalled;

    [RelayCommand(CanExecute = nameof(CanDisconnect))]
    private void Disconnect()
    {
        ErrorText = null;
        _adapter.Uninstall();
        RefreshStatus();
    }

    private bool CanDisconnect() => IsSupported && _state == McpInstallStatus.Installed;

    public void RefreshStatus()
    {
        _serverExePath = _locator.FindRunner();
        _state = _adapter.GetStatus();
        StatusText = BuildStatusText();
        ConnectCommand.NotifyCanExecuteChanged();
        DisconnectCommand.NotifyCanExecuteChanged();
    }

    /// <summary>
    /// Checks run in order: unsupported, then missing server, then adapter state, so a missing
    /// server hides the connection state; any state besides ClientNotFound and Installed reads "Not
    /// connected".
    /// </summary>
    private string BuildStatusText() => !IsSupported ? "Not supported"
        : _serverExePath is null ? "Server not found — reinstall FenraVex"
        : _state switch
        {
            McpInstallStatus.ClientNotFound => "Not installed",
            McpInstallStatus.Installed => "Connected",
            _ => "Not connected",
        };
}
