using System;
using Avalonia;
using Microsoft.Extensions.DependencyInjection;
using Velopack;

namespace FenraVex.App
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            // Velopack's install and update hooks must run before anything else.
            VelopackApp.Build().Run();
            AppLogger.Configure();
            // The elevated copy started by CompanionPackage does its one pass and exits with its code.
            if (args.Length == 2 && args[0] == CompanionPackage.InstallFlag)
            {
                return CompanionPackage.RunDeployPass(args[1]);
            }
            if (args.Length == 2 && args[0] == CompanionPackage.RemoveFlag)
            {
                return CompanionPackage.RunRemovePass(args[1]);
            }
            App.Services = new ServiceCollection().AddAppServices().BuildServiceProvider();
            return BuildAvaloniaApp().StartWithClassicDesktopLifetime(args);
        }

        public static AppBuilder BuildAvaloniaApp() => AppBuilder.Configure<App>().UsePlatformDetect().LogToTrace();
    }
}
