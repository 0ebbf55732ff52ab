/*
 * Shows where the game loads the add-on from, its version and any problems, by asking the locator
 * for a status and rewriting four bound text properties from it. Both commands re-read that status
 * first, so the tester always receives the path from the latest Locate call.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace FenraVex.App.ViewModels;

public sealed partial class InGameSectionViewModel : SectionViewModel
{
    private readonly IComhostLocator _locator;
    private readonly IComhostTester _tester;
    /// <summary>
    /// Set from the last Locate call and passed to the tester unchanged, even when it is null.
    /// </summary>
    private string? _comhostPath;

    public InGameSectionViewModel(IComhostLocator locator, IComhostTester tester)
    {
        _locator = locator;
        _tester = tester;
        RefreshStatus();
    }

    public override string Title => "Basic Installation";

    [ObservableProperty]
    private string? _locationText;

    [ObservableProperty]
    private string? _versionText;

    [ObservableProperty]
    private string? _detailText;

    [ObservableProperty]
    private string? _testResultText;

    [RelayCommand]
    private void Refresh()
    {
        RefreshStatus();
        // Clears any earlier test result so it is not shown beside a status it may no longer
        // match.
        TestResultText = null;
    }

    [RelayCommand]
    private void Test()
    {
        RefreshStatus();
        TestResultText = _tester.Test(_comhostPath).Message;
    }

    private void RefreshStatus()
    {
        var status = _locator.Locate();
        _comhostPath = status.ComhostPath;

        if (!status.Installed)
        {
            LocationText = "No FenraVex was found for the game to load.";
            VersionText = null;
        }
        else
        {
            // The null-forgiving operator relies on ComhostPath being set whenever Installed is
            // true; Find is given that file's directory, and its result is shown as the location.
            var companion = _locator.Find(System.IO.Path.GetDirectoryName(status.ComhostPath!));
            LocationText = $"The game loads FenraVex from {companion} ({status.LoadSource}).";
            VersionText = status.Version is null
                ? "Its version could not be read."
                : $"Version {status.Version}.";
        }

        // Problems are joined with single spaces, and an empty list sets the detail to null so no
        // detail line is shown.
        DetailText = status.Problems.Count == 0
            ? null
            : string.Join(" ", status.Problems);
    }
}
