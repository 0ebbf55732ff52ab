/*
 * Loads the logging level and the per-plugin enable flags from the config service, and writes each
 * user change straight back. Load sets _loading while it repopulates, so the level read from the
 * config is not written back as an edit. Plugin rows report toggles through
 * OnPluginEnabledChanged. Reload re-reads everything and replaces the rows.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace FenraVex.App.ViewModels
{
    public sealed partial class SettingsSectionViewModel : SectionViewModel
    {
        private readonly IDhConfigService _configService;
        /// <summary>
        /// True only while Load runs; it suppresses write-back of the values being loaded.
        /// </summary>
        private bool _loading;

        [ObservableProperty]
        private string _selectedLogLevel;

        [ObservableProperty]
        private bool _configAvailable;

        [ObservableProperty]
        private string _unavailableNote;

        public ObservableCollection<SettingsPluginRowViewModel> Plugins { get; } = new ObservableCollection<SettingsPluginRowViewModel>();

        /// <summary>
        /// Fixed choices for the level picker. Load can still set a value from the config that is
        /// not in this list.
        /// </summary>
        public static IReadOnlyList<string> LogLevels { get; } = new List<string> { "ERROR", "WARN", "INFO", "DEBUG", "VERBOSE" };

        public SettingsSectionViewModel(IDhConfigService configService)
        {
            _configService = configService;
            Load();
        }

        public override string Title => "Defaults & Settings";

        [RelayCommand]
        private void Reload()
        {
            Load();
        }

        private void Load()
        {
            _loading = true;
            try
            {
                ConfigAvailable = _configService.Available();
                // The note is null, not empty, when the config is available.
                UnavailableNote = ConfigAvailable ? null : "DH install path is not configured. Set it in the Installation section.";

                SelectedLogLevel = _configService.GetLogLevel();

                Plugins.Clear();
                foreach (PluginEnableEntry entry in _configService.GetPluginEntries())
                {
                    // Rows set their initial value without firing the callback, so building them
                    // writes nothing back.
                    Plugins.Add(new SettingsPluginRowViewModel(entry.PluginId(), entry.FriendlyName(), entry.Enabled(), OnPluginEnabledChanged));
                }
            }
            finally
            {
                // Resets the flag even if the service throws; otherwise later level changes would
                // never be saved.
                _loading = false;
            }
        }

        private void OnPluginEnabledChanged(string pluginId, bool enabled)
        {
            _configService.SetPluginEnabled(pluginId, enabled);
        }

        partial void OnSelectedLogLevelChanged(string value)
        {
            // A null value is skipped, as when the picker clears its selection.
            if (_loading || value == null)
            {
                return;
            }

            _configService.SetLogLevel(value);
        }
    }
}
