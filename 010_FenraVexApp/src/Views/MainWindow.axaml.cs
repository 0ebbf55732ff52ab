/*
 * Avalonia window code-behind that, once loaded, runs the startup-status refresh command when a
 * MainWindowViewModel is bound.
 */
using Avalonia.Controls;
using FenraVex.App.ViewModels;

namespace FenraVex.App.Views;

public partial class MainWindow : Window
{
    public MainWindow()
    {
        InitializeComponent();
        Loaded += OnLoaded;
    }

    private void OnLoaded(object? sender, Avalonia.Interactivity.RoutedEventArgs e)
    {
        // If no DataContext is set, or it is another type, the refresh is skipped.
        if (DataContext is MainWindowViewModel vm)
        {
            vm.RefreshStartupStatusCommand.Execute(null);
        }
    }
}
