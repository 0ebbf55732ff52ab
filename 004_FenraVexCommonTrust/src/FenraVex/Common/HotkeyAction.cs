namespace FenraVex.Common;

/// <summary>
/// The actions a hotkey can trigger.
/// </summary>
public enum HotkeyAction
{
    /// <summary>
    /// These names are presumably referenced by name elsewhere, so renaming one can change what
    /// that code reads.
    /// </summary>
    ToggleSettings,
    HideTopmostPlugin,
    ToggleAllPlugins,
    ToggleToolbar,
    ResetToolbar,
    ResetTopmostPluginUi
}
