using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Markup.Xaml;
using FenraVex.App.Views;
using Microsoft.Extensions.DependencyInjection;

namespace FenraVex.App
{
    public partial class App : Application
    {
        /// <summary>The app's services; Program sets them before the app starts.</summary>
        public static ServiceProvider Services { get; set; }

        public override void Initialize() => AvaloniaXamlLoader.Load(this);

        public override void OnFrameworkInitializationCompleted()
        {
            if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
            {
                desktop.MainWindow = Services.GetRequiredService<MainWindow>();
                // Installed AI-assistant entries follow the app to its current runner path.
                desktop.Exit += (_, _) => Services.GetRequiredService<IExitCleanup>().Run();
            }
            base.OnFrameworkInitializationCompleted();
        }
    }
}
