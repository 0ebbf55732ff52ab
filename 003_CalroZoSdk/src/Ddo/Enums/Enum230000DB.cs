/*
 * Names UInt32 codes for entries such as Main, EditControls, DialogBoxes and DebugConsole, each
 * with a DescriptionAttribute equal to its name. Invalid is 0 and is the default.
 */
using System;
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202779)]
public enum Enum230000DB : UInt32
{
    [Description("Invalid")]
    Invalid = 0x00000000, 
    [Description("EditControls")]
    EditControls = 0x00000001, 
    [Description("EatKeyboardInput")]
    EatKeyboardInput = 0x00000002, 
    [Description("Main")]
    Main = 0x00000003, 
    [Description("IgnoreRemainingMaps")]
    IgnoreRemainingMaps = 0x00000004, 
    [Description("CopyAndPasteControls")]
    CopyAndPasteControls = 0x00000005, 
    [Description("DebugConsole")]
    DebugConsole = 0x00000006, 
    [Description("ScrollableControls")]
    ScrollableControls = 0x00000007, 
    [Description("DialogBoxes")]
    DialogBoxes = 0x00000008, 
    [Description("ScrollableControls_Mouse")]
    ScrollableControls_Mouse = 0x00000009, 
    /// <summary>
    /// StringTokenDebugger sits at 0x15 (21). Values 0x0A through 0x14 have no member, so casting
    /// one of them yields an unnamed value.
    /// </summary>
    [Description("StringTokenDebugger")]
    StringTokenDebugger = 0x00000015, 
}
