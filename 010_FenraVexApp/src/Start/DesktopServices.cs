/*
 * Folder and file pickers and the clipboard, through the main window's storage provider and
 * clipboard.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Platform.Storage;

namespace FenraVex.App
{
    public sealed class AppFolderResult
    {
        public bool IsPicked { get; init; }
        public bool IsCancelled { get; init; }
        public string ErrorMessage { get; init; }
        public string FolderPath { get; init; }
    }

    public sealed class PluginFilePick
    {
        private readonly string path;
        private readonly string message;

        public PluginFilePick(string path, string message)
        {
            this.path = path;
            this.message = message;
        }

        public bool Picked() => path != null;
        public string Path() => path;
        public bool Cancelled() => path == null && message == null;
        public string Message() => message;
    }

    public sealed class ClipboardResult
    {
        public bool Succeeded { get; init; }
        public string Error { get; init; }
    }

    public interface IAppFolderPicker
    {
        Task<AppFolderResult> PickFolderAsync();
    }

    public interface IPluginFilePicker
    {
        Task<PluginFilePick> PickPlugin();
    }

    public interface IClipboardService
    {
        Task<ClipboardResult> Copy(string text);
    }

    public sealed class DesktopServices : IAppFolderPicker, IPluginFilePicker, IClipboardService
    {
        private static TopLevel Window() =>
            (Application.Current?.ApplicationLifetime as IClassicDesktopStyleApplicationLifetime)?.MainWindow
            ?? throw new InvalidOperationException("the main window is not open");

        public async Task<AppFolderResult> PickFolderAsync()
        {
            try
            {
                var folders = await Window().StorageProvider.OpenFolderPickerAsync(new FolderPickerOpenOptions { Title = "DDO install folder" });
                string path = folders.FirstOrDefault()?.TryGetLocalPath();
                return path == null ? new AppFolderResult { IsCancelled = true } : new AppFolderResult { IsPicked = true, FolderPath = path };
            }
            catch (Exception ex)
            {
                return new AppFolderResult { ErrorMessage = ex.Message };
            }
        }

        public async Task<PluginFilePick> PickPlugin()
        {
            try
            {
                var files = await Window().StorageProvider.OpenFilePickerAsync(new FilePickerOpenOptions
                {
                    Title = "Plugin zip",
                    FileTypeFilter = new[] { new FilePickerFileType("Plugin bundle") { Patterns = new[] { "*.zip" } } }
                });
                return new PluginFilePick(files.FirstOrDefault()?.TryGetLocalPath(), null);
            }
            catch (Exception ex)
            {
                return new PluginFilePick(null, ex.Message);
            }
        }

        public async Task<ClipboardResult> Copy(string text)
        {
            try
            {
                await Window().Clipboard.SetTextAsync(text);
                return new ClipboardResult { Succeeded = true };
            }
            catch (Exception ex)
            {
                return new ClipboardResult { Error = ex.Message };
            }
        }
    }
}
