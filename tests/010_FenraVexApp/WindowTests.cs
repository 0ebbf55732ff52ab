using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.LogicalTree;
using Avalonia.Threading;
using FenraVex.App.ViewModels;
using FenraVex.App.Views;

namespace FenraVex.App.Tests;

public class WindowTests
{
    [Fact]
    public async Task Main_window_shows_each_section_through_its_view()
    {
        using AppWorld world = new AppWorld();
        using HeadlessUnitTestSession session = HeadlessUnitTestSession.StartNew(typeof(App));
        List<string> shown = await session.Dispatch(() =>
        {
            App.Services = world.Services;
            MainWindow window = world.Get<MainWindow>();
            window.Show();
            MainWindowViewModel main = (MainWindowViewModel)window.DataContext;
            List<string> views = new List<string>();
            foreach (SectionViewModel section in main.Sections)
            {
                main.SelectedSection = section;
                Dispatcher.UIThread.RunJobs();
                views.AddRange(window.GetLogicalDescendants().OfType<UserControl>().Select(v => v.GetType().Name));
            }
            window.Close();
            return views;
        }, CancellationToken.None);

        Assert.Equal(new[] { "CompanionDllSectionView", "InGameSectionView", "InstallationSectionView", "MaintenanceSectionView", "McpClientsSectionView", "PluginsSectionView", "SettingsSectionView" },
            shown.Distinct().OrderBy(n => n));
    }
}
