/*
 * One plugin's enable toggle on the settings screen. Changing Enabled passes the plugin id and the
 * new value to the callback supplied by the owner.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;

namespace FenraVex.App.ViewModels
{
    public sealed partial class SettingsPluginRowViewModel : ObservableObject
    {
        private readonly Action<string, bool> _onChanged;

        public string PluginId { get; }
        public string Label { get; }

        [ObservableProperty]
        private bool _enabled;

        public SettingsPluginRowViewModel(string pluginId, string label, bool enabled, Action<string, bool> onChanged)
        {
            PluginId = pluginId;
            Label = label;
            // Assigns the field rather than the property, so the initial value does not invoke the
            // callback.
            _enabled = enabled;
            _onChanged = onChanged;
        }

        partial void OnEnabledChanged(bool value)
        {
            _onChanged?.Invoke(PluginId, value);
        }
    }
}
