/*
 * Sets up log4net once per process: a pattern layout feeds a size-rolling file appender that
 * writes beside the executable, and that appender is attached to the root logger at Info level.
 * Any exception during setup is swallowed, so logging can stay unconfigured without the caller
 * noticing.
 */
using System;
using System.IO;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace FenraVex.App;

internal static class AppLogger
{
    internal const string LogFileName = "FenraVex-App-Log.txt";

    private static bool configured;

    public static void Configure()
    {
        if (configured)
        {
            return;
        }

        // The flag is set before the try block, so a failed attempt is never retried on later
        // calls.
        configured = true;
        try
        {
            Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository();
            log4net.Layout.PatternLayout layout = new log4net.Layout.PatternLayout
            {
                ConversionPattern = a.aq.쫶쫭()
            };
            layout.ActivateOptions();

            // The appender rolls by size and keeps up to three backups; MinimalLock opens the file
            // only while writing, so other processes can read it between writes.
            RollingFileAppender appender = new RollingFileAppender
            {
                File = Path.Combine(AppContext.BaseDirectory, a.aq.쫶쪴()),
                Layout = layout,
                MaxSizeRollBackups = 3,
                MaximumFileSize = a.aq.쫶쫧(),
                RollingStyle = RollingFileAppender.RollingMode.Size,
                LockingModel = new FileAppender.MinimalLock(),
                AppendToFile = true
            };
            appender.ActivateOptions();

            hierarchy.Root.AddAppender(appender);
            hierarchy.Root.Level = Level.Info;
            hierarchy.Configured = true;
        }
        catch (System.Exception)
        {
        }
    }
}
