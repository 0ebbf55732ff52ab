/*
 * Names UInt32 codes for context menu parts, dialog parts, scrollbar and meter fills, and a few
 * other elements. Each member carries a DescriptionAttribute whose text equals its own name.
 * Values run from 0 to 0x33 with gaps, so a raw number read as this type may have no member.
 */
using System;
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// 587202764 is 0x230000CC in hex, the same digits as the type name.
/// </summary>
[EnumSource(587202764)]
public enum Enum230000CC : UInt32
{
    /// <summary>
    /// Undef is 0, so default(Enum230000CC) and any zeroed field both read as Undef.
    /// </summary>
    [Description("Undef")]
    Undef = 0x00000000, 
    /// <summary>
    /// Values are plain counts, not bit flags. ContextMenuBoolFlag | ContextMenuTitle gives 1 | 2 =
    /// 3, which is ContextMenuBool, so combining members with | yields another member rather than a
    /// set.
    /// </summary>
    [Description("ContextMenuBoolFlag")]
    ContextMenuBoolFlag = 0x00000001, 
    [Description("ContextMenuTitle")]
    ContextMenuTitle = 0x00000002, 
    [Description("ContextMenuBool")]
    ContextMenuBool = 0x00000003, 
    [Description("ContextMenuOpen")]
    ContextMenuOpen = 0x00000004, 
    [Description("ContextMenuList")]
    ContextMenuList = 0x00000005, 
    [Description("ContextMenuElement")]
    ContextMenuElement = 0x00000006, 
    /// <summary>
    /// No member holds 7 or 8. A cast such as (Enum230000CC)7 still compiles and runs, but
    /// Enum.IsDefined returns false for it and ToString gives "7".
    /// </summary>
    [Description("ContextMenuEntryIcon")]
    ContextMenuEntryIcon = 0x00000009, 
    [Description("ContextMenuWithTitleElement")]
    ContextMenuWithTitleElement = 0x0000000A, 
    [Description("widget")]
    widget = 0x0000000B, 
    [Description("ContextMenuText")]
    ContextMenuText = 0x0000000C, 
    [Description("ContextMenuTitleText")]
    ContextMenuTitleText = 0x0000000D, 
    /// <summary>
    /// 0x0E is skipped here, and 0x11 is skipped before the Dialog members.
    /// </summary>
    [Description("ContextMenuSub")]
    ContextMenuSub = 0x0000000F, 
    [Description("ContextMenuEntry")]
    ContextMenuEntry = 0x00000010, 
    [Description("DialogTextInputDoneButtonText")]
    DialogTextInputDoneButtonText = 0x00000012, 
    [Description("DialogMessageOkButtonText")]
    DialogMessageOkButtonText = 0x00000013, 
    [Description("DialogConfirmationQuestionText")]
    DialogConfirmationQuestionText = 0x00000014, 
    [Description("DialogWaitText")]
    DialogWaitText = 0x00000015, 
    [Description("DialogTextInputQuestionText")]
    DialogTextInputQuestionText = 0x00000016, 
    [Description("DialogConfirmationNoButtonText")]
    DialogConfirmationNoButtonText = 0x00000017, 
    [Description("DialogConfirmationNoButton")]
    DialogConfirmationNoButton = 0x00000018, 
    [Description("DialogTextInputTextEntry")]
    DialogTextInputTextEntry = 0x00000019, 
    [Description("DialogConfirmationField")]
    DialogConfirmationField = 0x0000001A, 
    [Description("DialogWaitField")]
    DialogWaitField = 0x0000001B, 
    [Description("DialogConfirmationYesButton")]
    DialogConfirmationYesButton = 0x0000001C, 
    [Description("DialogTextInputField")]
    DialogTextInputField = 0x0000001D, 
    [Description("DialogConfirmationYesButtonText")]
    DialogConfirmationYesButtonText = 0x0000001E, 
    [Description("DialogMessageOkButton")]
    DialogMessageOkButton = 0x0000001F, 
    [Description("DialogMessageStatementText")]
    DialogMessageStatementText = 0x00000020, 
    [Description("DialogTextInputDoneButton")]
    DialogTextInputDoneButton = 0x00000021, 
    [Description("DialogMessageField")]
    DialogMessageField = 0x00000022, 
    [Description("scrollbar_top_fill")]
    scrollbar_top_fill = 0x00000023, 
    [Description("scrollbar_bottom_fill")]
    scrollbar_bottom_fill = 0x00000024, 
    [Description("scrollbar_right_fill")]
    scrollbar_right_fill = 0x00000025, 
    [Description("scrollbar_left_fill")]
    scrollbar_left_fill = 0x00000026, 
    [Description("meter_fill_image")]
    meter_fill_image = 0x00000027, 
    [Description("meter_fill")]
    meter_fill = 0x00000028, 
    [Description("DialogPendingDisplayText")]
    DialogPendingDisplayText = 0x00000029, 
    [Description("DialogPendingDisplay")]
    DialogPendingDisplay = 0x0000002A, 
    /// <summary>
    /// After Hollow at 0x2B the next member is at 0x33, so 0x2C through 0x32 have no names.
    /// </summary>
    [Description("Hollow")]
    Hollow = 0x0000002B, 
    [Description("DialogTextInputQuitButton")]
    DialogTextInputQuitButton = 0x00000033, 
}
