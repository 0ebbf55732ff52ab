/*
 * Drives the plugins screen: it lists installed plugins from the catalog, checks for and applies
 * updates, removes plugins after a preview and a confirmation, and installs a plugin from a zip
 * path that is typed, browsed or dropped. Each action writes its outcome as text, either to a
 * section-wide property or to the affected row. Refresh rebuilds the plugin list after any change
 * that can alter what is installed. Rows are given the section's generated commands, so a button
 * on a row calls back into this class with that row as the parameter. Updates run on a worker
 * thread; removal and zip installs run on the calling thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using FenraVex.Common.Plugins;
using FenraVex.App.Updates;

namespace FenraVex.App.ViewModels
{
    public sealed partial class PluginsSectionViewModel : SectionViewModel
    {
        /// <summary>
        /// Caps how many extra file names the removal prompt lists. With 11 extra files, 8 names
        /// are listed and then "…and 3 more".
        /// </summary>
        private const int ExtraFilesListed = 8;

        /// <summary>
        /// Used both when the preview reports the client running and when Remove itself returns
        /// ClientRunning, so the user sees the same reason whichever check catches it.
        /// </summary>
        private const string ClientRunningMessage =
            "Close DDO before removing a plugin. A running game keeps the plugin loaded, and it can write "
            + "the plugin's files back after they are deleted.";

        /// <summary>
        /// Compared case-insensitively against Path.GetExtension, so "Bundle.ZIP" is accepted.
        /// </summary>
        private const string ZipExtension = ".zip";

        /// <summary>
        /// Injected collaborators that are never replaced. This class only calls them and turns
        /// their results into text.
        /// </summary>
        private readonly IPluginCatalog _catalog;
        private readonly IPluginInstaller _installer;
        private readonly IPluginUpdater _updater;
        private readonly IPluginRemover _remover;
        private readonly IPluginFileSystem _fs;
        private readonly IPluginFilePicker _picker;

        /// <summary>
        /// Set by CheckForUpdates and after a successful update. [ObservableProperty] generates the
        /// public UpdateSummary property with change notification.
        /// </summary>
        [ObservableProperty]
        private string _updateSummary = string.Empty;

        /// <summary>
        /// Status line for the zip install flow. OnZipPathInputChanged clears it whenever the path
        /// changes.
        /// </summary>
        [ObservableProperty]
        private string _installResult = string.Empty;

        /// <summary>
        /// Bound to the path box and filled by typing, Browse or a drop. It is trimmed only when
        /// read for an install.
        /// </summary>
        [ObservableProperty]
        private string _zipPathInput = string.Empty;

        /// <summary>
        /// Section-wide removal outcome. Per-row problems go to the row's RemovalResult instead.
        /// </summary>
        [ObservableProperty]
        private string _removeSummary = string.Empty;

        /// <summary>
        /// Rebuilt wholesale by Refresh, so row state such as an open removal prompt is lost on
        /// every refresh.
        /// </summary>
        public ObservableCollection<PluginRowViewModel> Plugins { get; } = new ObservableCollection<PluginRowViewModel>();

        /// <summary>
        /// Rebuilt by CheckForUpdates. After a successful update, that row alone is removed.
        /// </summary>
        public ObservableCollection<AvailableUpdateViewModel> AvailableUpdates { get; } = new ObservableCollection<AvailableUpdateViewModel>();

        public PluginsSectionViewModel(
            IPluginCatalog catalog,
            IPluginInstaller installer,
            IPluginUpdater updater,
            IPluginRemover remover,
            IPluginFileSystem fs,
            IPluginFilePicker picker)
        {
            _catalog = catalog;
            _installer = installer;
            _updater = updater;
            _remover = remover;
            _fs = fs;
            _picker = picker;
            // Refresh runs during construction, so the catalog must already work here; an
            // exception from List propagates out of the constructor.
            Refresh();
        }

        public override string Title => "Plugins";

        [RelayCommand]
        private void Refresh()
        {
            Plugins.Clear();
            foreach (LoadedPlugin plugin in _catalog.Scan())
            {
                // Each row gets the three removal commands, so its buttons invoke RequestRemove,
                // ConfirmRemove and CancelRemove with the row itself.
                Plugins.Add(new PluginRowViewModel(
                    plugin, RequestRemoveCommand, ConfirmRemoveCommand, CancelRemoveCommand));
            }
        }

        [RelayCommand]
        private void CheckForUpdates()
        {
            AvailableUpdates.Clear();
            foreach (PluginUpdate update in _updater.CheckForUpdates())
            {
                // Each update row gets the four install commands, which call back into this class
                // with that row.
                AvailableUpdates.Add(new AvailableUpdateViewModel(
                    update, InstallUpdateCommand, InstallAndReloadCommand, InstallWithoutReloadCommand,
                    CancelInstallCommand));
            }

            // "All up to date" means the updater returned nothing. The case below, where entries
            // exist but none are authorized, gets a different message.
            if (AvailableUpdates.Count == 0)
            {
                UpdateSummary = "All up to date";
                return;
            }

            // Unauthorized updates stay listed but are not counted. Three entries with one
            // unauthorized give "2 updates available"; two entries that are both unauthorized give
            // "No updates available".
            int updates = 0;
            foreach (AvailableUpdateViewModel row in AvailableUpdates)
            {
                if (!row.Update.Unauthorized())
                {
                    updates++;
                }
            }

            if (updates == 0)
            {
                UpdateSummary = "No updates available";
                return;
            }

            UpdateSummary = updates == 1 ? "1 update available" : updates + " updates available";
        }

        [RelayCommand]
        private async Task InstallUpdate(AvailableUpdateViewModel row)
        {
            // Ignores repeat clicks while an install is in flight. ApplyUpdateAsync repeats this
            // check, so the other install commands are guarded too.
            if (row == null || row.IsInstalling)
            {
                return;
            }

            await ApplyUpdateAsync(row, reloadInClients: false);
        }

        [RelayCommand]
        private Task InstallAndReload(AvailableUpdateViewModel row)
        {
            return ApplyUpdateAsync(row, reloadInClients: true);
        }

        [RelayCommand]
        private Task InstallWithoutReload(AvailableUpdateViewModel row)
        {
            return ApplyUpdateAsync(row, reloadInClients: false);
        }

        /// <summary>
        /// Closes the reload confirmation on the row without installing; the update stays in the
        /// list.
        /// </summary>
        [RelayCommand]
        private void CancelInstall(AvailableUpdateViewModel row)
        {
            if (row == null)
            {
                return;
            }

            row.IsConfirmingReload = false;
            row.ReloadPrompt = string.Empty;
        }

        private async Task ApplyUpdateAsync(AvailableUpdateViewModel row, bool reloadInClients)
        {
            if (row == null || row.IsInstalling)
            {
                return;
            }

            // Closes any reload prompt first, so the row never shows the confirmation and the
            // progress text at once.
            row.IsConfirmingReload = false;
            row.ReloadPrompt = string.Empty;
            // Set before the await, so a second command on the same row returns at the guard above
            // instead of starting a parallel install.
            row.IsInstalling = true;
            row.Result = "Installing…";

            PluginUpdate update = row.Update;
            PluginUpdateResult result;
            try
            {
                // ApplyUpdate runs on a thread-pool thread. The lines after the await change bound
                // collections, so this relies on resuming on the UI context the method was started
                // from.
                result = await Task.Run(() => _updater.ApplyUpdate(update));
            }
            catch (Exception e)
            {
                // On an exception the row stays listed with the error, and Refresh is skipped.
                row.Result = "The update could not be installed: " + e.Message;
                return;
            }
            finally
            {
                // Runs on both success and exception, so the row can be retried.
                row.IsInstalling = false;
            }

            // The result text is shown on the row even on failure. On success the row is removed
            // next, so the message reaches the user through UpdateSummary instead.
            row.Result = result.Message();
            if (result.Success())
            {
                AvailableUpdates.Remove(row);
                UpdateSummary = row.PluginName + ": " + result.Message();
            }

            // Runs after any returned result, successful or not, so the installed list reflects
            // the files after the attempt.
            Refresh();
        }

        [RelayCommand]
        private void RequestRemove(PluginRowViewModel row)
        {
            if (row == null)
            {
                return;
            }

            // Clears earlier outcomes so they don't appear beside the new prompt.
            RemoveSummary = string.Empty;
            row.RemovalResult = string.Empty;

            PluginRemovalPreview preview;
            try
            {
                // Preview only inspects the folder; nothing is deleted until ConfirmRemove.
                preview = _remover.Preview(row.Plugin);
            }
            catch (Exception e)
            {
                row.RemovalResult = "Could not look inside this plugin's folder: " + e.Message;
                return;
            }

            // A running client stops the confirmation from opening at all.
            if (preview.ClientRunning())
            {
                row.RemovalResult = ClientRunningMessage;
                return;
            }

            row.RemovalPrompt = RemovalPromptFor(row.Name, preview);
            row.IsConfirmingRemoval = true;
        }

        [RelayCommand]
        private void CancelRemove(PluginRowViewModel row)
        {
            if (row == null)
            {
                return;
            }

            row.IsConfirmingRemoval = false;
            row.RemovalPrompt = string.Empty;
        }

        [RelayCommand]
        private void ConfirmRemove(PluginRowViewModel row)
        {
            if (row == null)
            {
                return;
            }

            // The prompt is closed before removing, so it is never left open after success,
            // failure or an exception.
            row.IsConfirmingRemoval = false;

            PluginRemovalResult result;
            try
            {
                // Remove reports its own ClientRunning result, which covers the game being started
                // between the preview and the confirmation.
                result = _remover.Remove(row.Plugin);
            }
            catch (Exception e)
            {
                row.RemovalResult = "This plugin could not be removed: " + e.Message;
                return;
            }

            // Removed and AlreadyGone both refresh, since the folder is gone either way.
            // ClientRunning and FileInUse leave the list as it is and report on the row. An
            // unlisted value shows nothing.
            switch (result)
            {
                case PluginRemovalResult.Removed:
                    RemoveSummary = "Removed " + row.Name + ".";
                    Refresh();
                    break;

                case PluginRemovalResult.AlreadyGone:
                    RemoveSummary = row.Name + " was no longer installed.";
                    Refresh();
                    break;

                case PluginRemovalResult.ClientRunning:
                    row.RemovalResult = ClientRunningMessage;
                    break;

                case PluginRemovalResult.FileInUse:
                    row.RemovalResult = "Something has a file in this plugin's folder open, so nothing was removed. Close "
                        + "whatever is using it and try again.";
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Chooses one of three prompts. Without traceback, everything is deleted. With traceback
        /// and no extras, the folder holds only shipped files. Otherwise the extra files are
        /// listed.
        /// </summary>
        private static string RemovalPromptFor(string name, PluginRemovalPreview preview)
        {
            if (!preview.TracebackAvailable())
            {
                // The count here covers every file to delete, not just extras.
                return "Remove " + name + "? FenraVex cannot tell which files in its folder came with the plugin, "
                    + "so everything in it will be deleted (" + FileCount(preview.FilesToDelete()) + "), including "
                    + "any settings or saved data the plugin kept there.";
            }

            if (preview.ExtraFiles().Count == 0)
            {
                return "Remove " + name + "? Its folder will be deleted. It holds nothing the plugin "
                    + "did not ship with.";
            }

            var sb = new System.Text.StringBuilder();
            // FileCount gives "1 file" for a single extra and "3 files" for three.
            sb.Append("Remove ").Append(name).Append("? Its folder will be deleted, including ").Append(FileCount(preview.ExtraFiles().Count))
              .Append(" the plugin did not ship with — settings, saved data or logs it created:");

            // Stops at whichever comes first, the end of the list or ExtraFilesListed entries.
            for (int i = 0; i < preview.ExtraFiles().Count && i < ExtraFilesListed; i++)
            {
                // Entries use '/' and are shown with the platform separator, so "data/save.json"
                // becomes "data\save.json" on Windows.
                sb.Append('\n').Append("    ").Append(preview.ExtraFiles()[i].Replace('/', Path.DirectorySeparatorChar));
            }

            if (preview.ExtraFiles().Count > ExtraFilesListed)
            {
                // The remainder is the count beyond the cap; 11 extras give "…and 3 more".
                sb.Append('\n').Append("    …and ").Append(preview.ExtraFiles().Count - ExtraFilesListed).Append(" more");
            }

            return sb.ToString();
        }

        private static string FileCount(int count)
        {
            return count == 1 ? "1 file" : count + " files";
        }

        /// <summary>
        /// Returns the first non-blank entry whose trimmed path ends in .zip. It returns null for a
        /// null list, an empty list or no zip. For example, ["", " C:\a.txt", " C:\b.zip "] returns
        /// "C:\b.zip". It does not check that the file exists.
        /// </summary>
        public static string FindDroppedZip(IReadOnlyList<string> paths)
        {
            if (paths == null)
            {
                return null;
            }

            foreach (string raw in paths)
            {
                if (string.IsNullOrWhiteSpace(raw))
                {
                    continue;
                }

                // Trimming before the extension check keeps trailing whitespace from hiding
                // ".zip".
                string path = raw.Trim();
                if (string.Equals(Path.GetExtension(path), ZipExtension, StringComparison.OrdinalIgnoreCase))
                {
                    return path;
                }
            }

            return null;
        }

        /// <summary>
        /// Only fills ZipPathInput; installing still needs InstallFromZip. The return value tells
        /// the caller whether the drop was taken.
        /// </summary>
        public bool AcceptDroppedFiles(IReadOnlyList<string> paths)
        {
            string zip = FindDroppedZip(paths);
            if (zip == null)
            {
                InstallResult = "Nothing in that drop was a .zip file on this PC. Drag the plugin's zip bundle, or use "
                    + "Browse to pick it.";
                return false;
            }

            // Setting the path also clears InstallResult through OnZipPathInputChanged.
            ZipPathInput = zip;
            return true;
        }

        [RelayCommand]
        private async Task Browse()
        {
            // There are three outcomes: a pick sets the path, a cancel changes nothing, and
            // anything else is reported with the picker's message.
            PluginFilePick pick = await _picker.PickPlugin();
            if (pick.Picked())
            {
                ZipPathInput = pick.Path();
                return;
            }

            if (pick.Cancelled())
            {
                return;
            }

            InstallResult = "Could not open the file dialog: " + pick.Message() + ". Type or paste the path instead.";
        }

        [RelayCommand]
        private void InstallFromZip()
        {
            // A whitespace-only path counts as empty.
            if (string.IsNullOrWhiteSpace(ZipPathInput))
            {
                InstallResult = "Enter a zip file path.";
                return;
            }

            byte[] bytes;
            try
            {
                // Read and install failures are caught separately, so the message tells which step
                // failed.
                bytes = _fs.ReadAllBytes(ZipPathInput.Trim());
            }
            catch (Exception e)
            {
                InstallResult = "Could not read file: " + e.Message;
                return;
            }

            PluginInstallResult result;
            try
            {
                // Authorization outcomes come back as result values and are mapped below;
                // exceptions are shown with their message.
                result = _installer.Install(bytes);
            }
            catch (Exception e)
            {
                InstallResult = "This plugin could not be installed: " + e.Message;
                return;
            }
            // Only Installed refreshes the list. An unlisted value leaves InstallResult as it was.
            switch (result)
            {
                case PluginInstallResult.Installed:
                    InstallResult = "Installed successfully.";
                    Refresh();
                    break;
                case PluginInstallResult.NoInstallationPath:
                    InstallResult = "DH install path not configured.";
                    break;
                case PluginInstallResult.InvalidBundle:
                    InstallResult = "Invalid plugin archive.";
                    break;
                case PluginInstallResult.NotAuthorized:
                    InstallResult = "This plugin archive is not authorized: its entitlement is missing or was not issued by FenraVex.";
                    break;
                case PluginInstallResult.ContentsDoNotMatchSignedManifest:
                    InstallResult = "This plugin archive is not authorized: its contents do not match the manifest its author signed. Nothing was installed.";
                    break;
                case PluginInstallResult.Revoked:
                    InstallResult = "This plugin's authorization has been revoked by FenraVex. Nothing was installed.";
                    break;
                case PluginInstallResult.PublishedByADifferentAuthor:
                    InstallResult = "A plugin with this name is already installed and was published by a different author. "
                        + "Nothing was installed. Remove the installed copy first if you meant to replace it.";
                    break;
                case PluginInstallResult.RevocationListUnavailable:
                    InstallResult = "FenraVex could not read its own revocation list, so it cannot check whether this "
                        + "plugin is still authorized. Nothing was installed. Restart FenraVex, and reinstall it if "
                        + "this persists.";
                    break;
                case PluginInstallResult.WriteFailed:
                    InstallResult = "This plugin is valid but could not be written to the plugins folder. Close "
                        + "FenraVex and the game, check the folder is writable, and try again.";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs on every change of ZipPathInput, including from Browse and drops, so an old result
        /// never sits beside a new path.
        /// </summary>
        partial void OnZipPathInputChanged(string value)
        {
            InstallResult = string.Empty;
        }
    }
}
