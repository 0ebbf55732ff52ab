/*
 * Sets up log4net for the process: a size-rolling file per process under a data-root Logs folder,
 * one shared logging level, and a handler for log4net's own internal messages. Configure builds
 * the file appender and records the level. AttachAssembly then shares the appenders and that level
 * with other assemblies' repositories, and SetLevel or ApplyLoggingSetting push later level
 * changes to every repository. HookInternalLog is independent of the rest and can run first. Old
 * log files are removed by a background task that Configure starts.
 */
using FenraVex.Common.Configuration;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using log4net.Util;
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace FenraVex
{
    internal class LoggingSetup
    {
        /// <summary>
        /// Static appenders shared by every repository that AttachAssembly wires up; a null field
        /// means that output is not added.
        /// </summary>
        private static log4net.Appender.MemoryAppender memoryAppender;
        private static RollingFileAppender fileAppender;
        private static log4net.Appender.ConsoleAppender consoleAppender;
        private static bool logLogHooked;
        /// <summary>
        /// The level most recently requested, reapplied to repositories attached after a level
        /// change.
        /// </summary>
        private static Level currentLevel = Level.All;
        private static string logDirectory;

        private const string MemoryAppenderName = "DH.Memory";
        private const string FileAppenderName = "DH.RollingFile";
        private const string ConsoleAppenderName = "DH.Console";

        internal const int RetentionDays = 30;

        /// <summary>
        /// The accepted level tokens, ordered from least to most verbose; entries line up by index
        /// with LevelDisplayNames.
        /// </summary>
        internal static readonly string[] LevelNames = { "ERROR", "WARN", "INFO", "DEBUG", "VERBOSE" };
        internal static readonly string[] LevelDisplayNames = { "Error", "Warning", "Info", "Debug", "Verbose" };

        private static string lastLoggingSetting;

        internal static string LogDirectory
        {
            get => logDirectory;
            private set => logDirectory = value;
        }

        /// <summary>
        /// The flag makes repeat calls return at once, so the handler is subscribed only once.
        /// Console output is swapped for TextWriter.Null while LogLog's static constructor runs, so
        /// anything it prints during type initialization is discarded.
        /// </summary>
        public static void HookInternalLog()
        {
            if (logLogHooked) return;
            logLogHooked = true;

            var originalOut = System.Console.Out;
            var originalError = System.Console.Error;
            System.Console.SetOut(TextWriter.Null);
            System.Console.SetError(TextWriter.Null);
            try
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LogLog).TypeHandle);
            }
            finally
            {
                System.Console.SetOut(originalOut);
                System.Console.SetError(originalError);
            }

            // Internal messages are routed to OnLogReceived rather than to log4net's own output.
            LogLog.EmitInternalMessages = false;
            LogLog.LogReceived += OnLogReceived;
        }

        private static void OnLogReceived(object sender, LogReceivedEventArgs e)
        {
            var logLog = e.LogLog;

            // Configuration errors are dropped silently; everything else goes to standard error
            // with its prefix and any exception text.
            if (logLog.Exception is ConfigurationErrorsException)
            {
                return;
            }

            Console.Error.WriteLine(logLog.Prefix + logLog.Message);

            if (logLog.Exception != null)
            {
                Console.Error.WriteLine(logLog.Exception.ToString());
            }
        }

        /// <summary>
        /// The layout prints lines such as "14:03:07:1234 INFO  Some.Logger - text", where %-5level
        /// pads the level to five characters. If the directory or appender cannot be set up, the
        /// session continues without a log file: fileAppender stays null and LogDirectory keeps its
        /// old value.
        /// </summary>
        public static void Configure(Level level)
        {
            currentLevel = level;

            var hierarchy = (Hierarchy)LogManager.GetRepository();

            var layout = new PatternLayout
            {
                ConversionPattern = "%date{HH:mm:ss:ffff} %-5level %logger - %message%newline",
            };
            layout.ActivateOptions();

            hierarchy.Root.Level = level;

            string directory = null;

            try
            {
                directory = GetLogDirectory(Path.GetDirectoryName(typeof(LoggingSetup).Assembly.Location)!);
                Directory.CreateDirectory(directory);

                // The file name includes the process id, so concurrent processes write separate
                // files. MinimalLock holds the file only while writing. At 10MB the file rolls,
                // keeping up to five older pieces.
                fileAppender = new RollingFileAppender
                {
                    Name = LoggingSetup.FileAppenderName,
                    File = Path.Combine(directory, $"DH-dotnet-{System.Diagnostics.Process.GetCurrentProcess().Id}-Log.txt"),
                    Layout = layout,
                    MaxSizeRollBackups = 5,
                    LockingModel = new FileAppender.MinimalLock(),
                    MaximumFileSize = "10MB",
                    RollingStyle = RollingFileAppender.RollingMode.Size,
                };
                fileAppender.ActivateOptions();
                hierarchy.Root.AddAppender(fileAppender);

                LogDirectory = directory;
            }
            catch (Exception ex)
            {
                fileAppender = null;
                directory = null;
                Console.Error.WriteLine("FenraVex: no log file this session: " + ex.Message);
            }

            // Set even when the file appender failed, so the repository counts as configured with
            // just its root level.
            hierarchy.Configured = true;

            // Cleanup runs only when a directory was set up, and is not awaited, so Configure
            // returns before old files are removed.
            if (directory is not null)
            {
                _ = Task.Run(() => DeleteOldLogs(directory, DateTime.UtcNow));
            }
        }

        internal static string GetLogDirectory(string assemblyDirectory) => Path.Combine(DhDataRoot.For(assemblyDirectory), "Logs");

        /// <summary>
        /// Deletes DH-native-* and DH-dotnet-* files last written before nowUtc minus RetentionDays
        /// and returns how many went. For example, a file written 31 days earlier is deleted, while
        /// one written exactly 30 days earlier is kept because of the &gt;= test. A file that
        /// cannot be read or deleted is skipped. A failure to enumerate the folder is logged as a
        /// warning and ends the pass.
        /// </summary>
        internal static int DeleteOldLogs(string directory, DateTime nowUtc)
        {
            var deleted = 0;

            try
            {
                var cutoff = nowUtc.AddDays(-RetentionDays);

                foreach (var pattern in new[] { "DH-native-*", "DH-dotnet-*" })
                {
                    foreach (var file in Directory.EnumerateFiles(directory, pattern))
                    {
                        try
                        {
                            if (File.GetLastWriteTimeUtc(file) >= cutoff)
                            {
                                continue;
                            }

                            File.Delete(file);
                            deleted++;
                        }
                        catch (IOException)
                        {
                        }
                        catch (UnauthorizedAccessException)
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof(LoggingSetup)).Warn("Could not clear old log files from " + directory, ex);
            }

            if (deleted > 0)
            {
                LogManager.GetLogger(typeof(LoggingSetup)).Info($"Deleted {deleted} log file(s) older than {RetentionDays} days.");
            }

            return deleted;
        }

        /// <summary>
        /// Does nothing when no log file exists, and also when the assembly's repository already
        /// has an appender with the file appender's name, so repeat calls never add duplicate
        /// writers. Otherwise it adds the shared appenders and the current level to that
        /// repository.
        /// </summary>
        public static void AttachAssembly(Assembly assembly)
        {
            if (fileAppender is null)
            {
                return;
            }

            var hierarchy = (Hierarchy)LogManager.GetRepository(assembly);

            if (hierarchy.Root.GetAppender(FileAppenderName) is not null)
            {
                return;
            }

            hierarchy.Root.AddAppender(fileAppender);

            if (memoryAppender is not null)
            {
                hierarchy.Root.AddAppender(memoryAppender);
            }

            if (consoleAppender is not null)
            {
                hierarchy.Root.AddAppender(consoleAppender);
            }

            hierarchy.Root.Level = currentLevel;
            hierarchy.Configured = true;
        }

        /// <summary>
        /// Returns the buffered events and empties the buffer, so each event is handed out once;
        /// with no memory appender it returns an empty array.
        /// </summary>
        public static LoggingEvent[] DrainEvents()
        {
            if (memoryAppender is null)
            {
                return Array.Empty<LoggingEvent>();
            }

            var events = memoryAppender.GetEvents();
            memoryAppender.Clear();
            return events;
        }

        /// <summary>
        /// Applies the level to the default repository and to every other Hierarchy repository.
        /// Only the default one is marked Configured here.
        /// </summary>
        public static void SetLevel(Level level)
        {
            currentLevel = level;

            var mainHierarchy = (Hierarchy)LogManager.GetRepository();
            mainHierarchy.Root.Level = level;
            mainHierarchy.Configured = true;

            foreach (var repository in LogManager.GetAllRepositories())
            {
                if (repository is Hierarchy hierarchy && hierarchy != mainHierarchy)
                {
                    hierarchy.Root.Level = level;
                }
            }
        }

        /// <summary>
        /// Trims and upper-cases the name and accepts "WARNING" as "WARN"; null or any unknown name
        /// becomes "ERROR". For example, " warning " gives "WARN" and "trace" gives "ERROR".
        /// </summary>
        internal static string NormalizeLevelName(string name)
        {
            var normalized = (name ?? string.Empty).Trim().ToUpperInvariant();

            if (normalized == "WARNING")
            {
                normalized = "WARN";
            }

            return Array.IndexOf(LevelNames, normalized) >= 0 ? normalized : "ERROR";
        }

        internal static Level ParseLevel(string name)
        {
            switch (NormalizeLevelName(name))
            {
                case "WARN":
                    return Level.Warn;

                case "INFO":
                    return Level.Info;

                case "DEBUG":
                    return Level.Debug;

                // VERBOSE maps to Level.All, so nothing is filtered.
                case "VERBOSE":
                    return Level.All;

                default:
                    return Level.Error;
            }
        }

        /// <summary>
        /// Repeats of the last setting, compared ordinally, are ignored. Because lastLoggingSetting
        /// starts as null, a first call with null changes nothing.
        /// </summary>
        public static void ApplyLoggingSetting(string setting)
        {
            if (string.Equals(setting, lastLoggingSetting, StringComparison.Ordinal))
            {
                return;
            }

            lastLoggingSetting = setting;
            SetLevel(ParseLevel(setting));
        }
    }
}
