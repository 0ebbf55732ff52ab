#region Using Directives

using CalroZo.Sdk.Events;

#endregion

namespace CalroZo.Sdk.Common;

public interface IKeymap
{
    /// <summary>
    /// Gets the hotkey for an action using the current keyboard map.
    /// </summary>
    /// <param name="inputAction">The keyboard action.</param>
    /// <returns>HotKeyEventArgs object containing the action.</returns>
    HotKeyEventArgs GetHotkey(string inputAction);

    /// <summary>
    /// Gets the action bound to a hotkey.
    /// </summary>
    /// <param name="hotkey">Hotkey to find</param>
    /// <returns>The input action.</returns>
    string GetAction(HotKeyEventArgs hotkey);
}
