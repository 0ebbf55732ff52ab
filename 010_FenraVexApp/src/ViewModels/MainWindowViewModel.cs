/*
 * Holds the main window's sections with the first one selected, plus a dismissable notification
 * filled from the startup check. When that check reports changed items, it finds the Installation
 * section and posts a refresh of its companion DLL part to the UI thread.
 */
using System.Collections.ObjectModel;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace FenraVex.App.ViewModels;

public sealed partial class MainWindowViewModel : ObservableObject
{
    private readonly IStartupChecker _startupChecker;

    public MainWindowViewModel(
        IEnumerable<SectionViewModel> sections,
        IStartupChecker startupChecker)
    {
        _startupChecker = startupChecker;
        Sections = new ObservableCollection<SectionViewModel>(sections);
        // FirstOrDefault leaves the selection null when no sections are registered.
        SelectedSection = Sections.FirstOrDefault();
        NotificationMessage = string.Empty;
    }

    public ObservableCollection<SectionViewModel> Sections { get; }

    [ObservableProperty]
    private SectionViewModel? _selectedSection;

    [ObservableProperty]
    private string _notificationMessage;

    [ObservableProperty]
    private bool _hasNotification;

    [RelayCommand]
    private async Task RefreshStartupStatus()
    {
        var outcome = await _startupChecker.RunAsync().ConfigureAwait(false);
        NotificationMessage = outcome.Summary();
        // The message is always stored, but the notification is shown only when the outcome asks
        // for it.
        HasNotification = outcome.NeedsAttention();

        if (outcome.InstallAttempts() > 0)
        {
            var installation = Sections.OfType<InstallationSectionViewModel>().FirstOrDefault();
            if (installation is not null)
            {
                // Posted to the UI thread because the await above uses ConfigureAwait(false) and
                // may resume elsewhere.
                Dispatcher.UIThread.Post(() => installation.CompanionDll.RefreshCommand.Execute(null));
            }
        }
    }

    [RelayCommand]
    private void DismissNotification()
    {
        // Only hides the notification; NotificationMessage keeps its text until the next check.
        HasNotification = false;
    }
}
