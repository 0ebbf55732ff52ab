using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace CalroZo.Trove.Viewer
{
    static class Program
    {
        /// <summary>
        /// Sets the DPI awareness of the calling thread. Used with
        /// DPI_AWARENESS_CONTEXT_UNAWARE so the window is laid out in pixels at
        /// the requested size.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr SetThreadDpiAwarenessContext(IntPtr dpiContext);

        private static readonly IntPtr DpiAwarenessContextUnaware = new IntPtr(-1);

        // args[0], when present, points straight at the data folder. Without it,
        // the folder is derived relative to the exe (the exe's own folder when it
        // holds Trove.dll, else "plugins\Trove" beside it), falling back to the
        // TROVE_DATA_FOLDER environment variable.
        [STAThread]
        static void Main(string[] args)
        {
            // Called before any window exists, so the form that follows is created DPI-unaware.
            // Outside Windows (Mono) there is no user32 and nothing to set.
            try
            {
                SetThreadDpiAwarenessContext(DpiAwarenessContextUnaware);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
            }

            // Off the UI thread, so the window opens without waiting for the
            // legacy folder cleanup.
            System.Threading.Tasks.Task.Run(LegacyFolderCleanup.Run);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                string folder;

                // An explicit argument is used as given, even if that folder does not exist.
                if (args.Length > 0 && !string.IsNullOrEmpty(args[0]))
                {
                    folder = args[0];
                }
                else
                {
                    // Without an entry assembly location the base path is empty, and the derived
                    // paths become relative to the working directory.
                    string basePath = Path.GetDirectoryName(Assembly.GetEntryAssembly()?.Location) ?? "";

                    // The exe's own folder when it holds Trove.dll, else plugins\Trove beside it.
                    folder = File.Exists(Path.Combine(basePath, "Trove.dll"))
                        ? basePath
                        : Path.Combine(basePath, "plugins", "Trove");

                    // The environment variable is used only when the derived folder is missing and
                    // the variable's own folder exists. Otherwise the missing derived path is
                    // kept.
                    if (!Directory.Exists(folder))
                    {
                        string dataFolderEnv = Environment.GetEnvironmentVariable("TROVE_DATA_FOLDER");
                        if (!string.IsNullOrEmpty(dataFolderEnv) && Directory.Exists(dataFolderEnv))
                        {
                            folder = dataFolderEnv;
                        }
                    }
                }

                // Settings and the icon store point at the data folder before the form or cache
                // manager is created.
                TroveViewerSettings.SetFolder(folder);
                IconStore.Initialize(folder);

                Form form = new TroveForm(new CacheManager(folder)) {
                    Text = $"Trove Viewer - Standalone",
                    Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath),

                    // Start normal-size and centred, not maximized.
                    WindowState = FormWindowState.Normal,
                    Size = new System.Drawing.Size(1200, 800),
                    StartPosition = FormStartPosition.CenterScreen
                };

                Application.Run(form);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error starting Trove Viewer: " + ex.Message, "Startup Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
