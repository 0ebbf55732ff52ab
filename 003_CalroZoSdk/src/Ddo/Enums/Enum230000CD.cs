/*
 * Names UInt32 codes for display states such as normal, highlight, ghosted, pressed, rollover,
 * drag accept or reject and dialog pending, each with a DescriptionAttribute equal to its name.
 */
using System;
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// 587202765 is 0x230000CD in hex, matching the type name.
/// </summary>
[EnumSource(587202765)]
public enum Enum230000CD : UInt32
{
    /// <summary>
    /// Undef at 0 is what a default or zeroed value shows.
    /// </summary>
    [Description("Undef")]
    Undef = 0x00000000, 
    [Description("highlight")]
    highlight = 0x00000001, 
    [Description("highlight_rollover")]
    highlight_rollover = 0x00000002, 
    [Description("csm_ghosted")]
    csm_ghosted = 0x00000003, 
    [Description("ghosted")]
    ghosted = 0x00000004, 
    [Description("csm_highlight")]
    csm_highlight = 0x00000005, 
    [Description("normal_pressed")]
    normal_pressed = 0x00000006, 
    /// <summary>
    /// Values 8 and 0x0C have no member, so open (7) and closed (9) are not consecutive, and
    /// highlight_pressed follows normal with a gap.
    /// </summary>
    [Description("open")]
    open = 0x00000007, 
    [Description("closed")]
    closed = 0x00000009, 
    [Description("drag_rollover_accept")]
    drag_rollover_accept = 0x0000000A, 
    [Description("normal")]
    normal = 0x0000000B, 
    [Description("highlight_pressed")]
    highlight_pressed = 0x0000000D, 
    [Description("drag_rollover_reject")]
    drag_rollover_reject = 0x0000000E, 
    [Description("normal_rollover")]
    normal_rollover = 0x0000000F, 
    [Description("csm_normal")]
    csm_normal = 0x00000010, 
    [Description("dialog_pending_false")]
    dialog_pending_false = 0x00000011, 
    [Description("dialog_pending_true")]
    dialog_pending_true = 0x00000012, 
    [Description("normal_activated")]
    normal_activated = 0x00000013, 
    [Description("normal_focussed")]
    normal_focussed = 0x00000014, 
    [Description("ghosted_highlight")]
    ghosted_highlight = 0x00000015, 
}
