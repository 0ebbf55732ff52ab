/*
 * Lists the contexts a key binding belongs to; Undefined is zero, so a default value names no
 * context.
 */
namespace CalroZo.Sdk.Common;

public enum KeyBindingType
{
    Undefined = 0,
    Main,
    DialogBoxes,
    CombatControls,
    EditControls,
    SelectionUI,
    MusicUI,
    MapPanel,
    VendorBuyUI,
    ScrollableControls,
    ScrollableControls_Mouse,
    CopyAndPasteControls,
    DebugConsole,
    StringTokenDebugger
}
