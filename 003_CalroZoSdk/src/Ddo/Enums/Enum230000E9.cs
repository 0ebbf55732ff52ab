/*
 * Names UInt32 codes for UI events: element drawing, mouse and key input, dragging, focus and
 * activation, list box, menu, scrollbar, meter and text tag changes, and browser page events. Each
 * member carries a DescriptionAttribute equal to its name. Members are listed in neither numeric
 * nor grouped order, so each code is fixed by its hex value, not its position. Values run from 0
 * to 0x66 with many gaps.
 */
using System;
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// 587202793 is 0x230000E9 in hex, the same digits as the type name.
/// </summary>
[EnumSource(587202793)]
public enum Enum230000E9 : UInt32
{
    /// <summary>
    /// Undef at 0 is the value of default(Enum230000E9) and of any zeroed field.
    /// </summary>
    [Description("Undef")]
    Undef = 0x00000000, 
    [Description("Element_draw_done")]
    Element_draw_done = 0x00000001, 
    [Description("ListBox_new_view")]
    ListBox_new_view = 0x00000002, 
    [Description("Menu_opened")]
    Menu_opened = 0x00000003, 
    [Description("Element_mouse_over")]
    Element_mouse_over = 0x00000004, 
    /// <summary>
    /// Values 5 and 6 have no member, so Text_download_done follows Element_mouse_over at 7.
    /// </summary>
    [Description("Text_download_done")]
    Text_download_done = 0x00000007, 
    [Description("Element_set_show_state")]
    Element_set_show_state = 0x00000008, 
    [Description("Element_mouse_move")]
    Element_mouse_move = 0x00000009, 
    /// <summary>
    /// 0x0A has no member. A cast such as (Enum230000E9)0x0A compiles, but Enum.IsDefined returns
    /// false for it and ToString yields "10".
    /// </summary>
    [Description("ListBox_new_selection")]
    ListBox_new_selection = 0x0000000B, 
    [Description("Element_size_changed")]
    Element_size_changed = 0x0000000C, 
    [Description("Element_stop_drag_item")]
    Element_stop_drag_item = 0x0000000D, 
    /// <summary>
    /// 0x0E and 0x0F are unnamed. Scrollbar_widget_press is 0x10, and its matching release is 0x23,
    /// not the next value.
    /// </summary>
    [Description("Scrollbar_widget_press")]
    Scrollbar_widget_press = 0x00000010, 
    /// <summary>
    /// After 0x10 the next named code is 0x15, leaving 0x11 through 0x14 unnamed.
    /// </summary>
    [Description("Element_start_drag_item")]
    Element_start_drag_item = 0x00000015, 
    [Description("Menu_new_selection")]
    Menu_new_selection = 0x00000016, 
    [Description("Element_draw_start")]
    Element_draw_start = 0x00000017, 
    /// <summary>
    /// Element_deactivated is 0x1A and Element_activated is 0x2E, so the two are far apart in
    /// value. 0x18 and 0x19 have no member.
    /// </summary>
    [Description("Element_deactivated")]
    Element_deactivated = 0x0000001A, 
    [Description("Element_mouse_over_top")]
    Element_mouse_over_top = 0x0000001B, 
    [Description("Element_mouse_press")]
    Element_mouse_press = 0x0000001C, 
    /// <summary>
    /// 0x1D is skipped between press (0x1C) and release (0x1E).
    /// </summary>
    [Description("Element_mouse_release")]
    Element_mouse_release = 0x0000001E, 
    [Description("ListBox_mouse_press")]
    ListBox_mouse_press = 0x0000001F, 
    /// <summary>
    /// 0x20 has no member. Button_hot_click is 0x21, while Button_click is 0x40.
    /// </summary>
    [Description("Button_hot_click")]
    Button_hot_click = 0x00000021, 
    /// <summary>
    /// 0x22 is skipped before this member and 0x25 after the next, so neither value has a name.
    /// </summary>
    [Description("Scrollbar_widget_release")]
    Scrollbar_widget_release = 0x00000023, 
    [Description("Element_close_context_menu")]
    Element_close_context_menu = 0x00000024, 
    [Description("Element_auto_remove_item")]
    Element_auto_remove_item = 0x00000026, 
    [Description("Scrollbar_new_position")]
    Scrollbar_new_position = 0x00000027, 
    [Description("Menu_closed")]
    Menu_closed = 0x00000028, 
    [Description("Text_character_input")]
    Text_character_input = 0x00000029, 
    /// <summary>
    /// 0x2A has no member, and 0x2D is skipped after Element_not_dragable.
    /// </summary>
    [Description("ListBox_update")]
    ListBox_update = 0x0000002B, 
    [Description("Element_not_dragable")]
    Element_not_dragable = 0x0000002C, 
    /// <summary>
    /// From Element_activated at 0x2E through Button_click at 0x40 every value is named, though the
    /// members are not listed in order.
    /// </summary>
    [Description("Element_activated")]
    Element_activated = 0x0000002E, 
    [Description("Element_open_context_menu")]
    Element_open_context_menu = 0x0000002F, 
    [Description("Scrollbar_update")]
    Scrollbar_update = 0x00000030, 
    [Description("Element_saved_location_applied")]
    Element_saved_location_applied = 0x00000031, 
    [Description("Panel_NewPage")]
    Panel_NewPage = 0x00000032, 
    [Description("Element_position_changed")]
    Element_position_changed = 0x00000033, 
    [Description("Meter_new_position")]
    Meter_new_position = 0x00000034, 
    [Description("Element_parent_changed")]
    Element_parent_changed = 0x00000035, 
    [Description("Element_drag_item_has_been_removed")]
    Element_drag_item_has_been_removed = 0x00000036, 
    [Description("Meter_goal_position_reached")]
    Meter_goal_position_reached = 0x00000037, 
    /// <summary>
    /// The page and line scrollbar steps take 0x38 to 0x3B. Increment comes first for the page
    /// pair, while decrement comes first for the line pair.
    /// </summary>
    [Description("Scrollbar_page_increment")]
    Scrollbar_page_increment = 0x00000038, 
    [Description("Scrollbar_page_decrement")]
    Scrollbar_page_decrement = 0x00000039, 
    [Description("Scrollbar_line_decrement")]
    Scrollbar_line_decrement = 0x0000003A, 
    [Description("Scrollbar_line_increment")]
    Scrollbar_line_increment = 0x0000003B, 
    [Description("Element_set_focus")]
    Element_set_focus = 0x0000003C, 
    [Description("Element_mouse_hover")]
    Element_mouse_hover = 0x0000003D, 
    [Description("Element_mouse_dbl_click")]
    Element_mouse_dbl_click = 0x0000003E, 
    [Description("Element_mouse_click")]
    Element_mouse_click = 0x0000003F, 
    [Description("Button_click")]
    Button_click = 0x00000040, 
    /// <summary>
    /// 0x41 is the only unnamed value between 0x2E and 0x56.
    /// </summary>
    [Description("ColorPicker_select_color")]
    ColorPicker_select_color = 0x00000042, 
    [Description("Element_mouse_tap")]
    Element_mouse_tap = 0x00000043, 
    [Description("Element_key_release")]
    Element_key_release = 0x00000044, 
    [Description("Element_key_press")]
    Element_key_press = 0x00000045, 
    [Description("ListBox_same_selection")]
    ListBox_same_selection = 0x00000046, 
    [Description("Scrollable_scrollablesize_changed")]
    Scrollable_scrollablesize_changed = 0x00000047, 
    [Description("Element_drag_over")]
    Element_drag_over = 0x00000048, 
    [Description("Element_mouse_scroll")]
    Element_mouse_scroll = 0x00000049, 
    [Description("ListBox_add_item")]
    ListBox_add_item = 0x0000004A, 
    [Description("ListBox_remove_item")]
    ListBox_remove_item = 0x0000004B, 
    [Description("Element_select_context_menu")]
    Element_select_context_menu = 0x0000004C, 
    [Description("Element_drag_global_end")]
    Element_drag_global_end = 0x0000004D, 
    [Description("Element_tooltip_stopped")]
    Element_tooltip_stopped = 0x0000004E, 
    [Description("TextTag_mouse_click")]
    TextTag_mouse_click = 0x0000004F, 
    [Description("TextTag_mouse_tap")]
    TextTag_mouse_tap = 0x00000050, 
    [Description("Element_media_done")]
    Element_media_done = 0x00000051, 
    /// <summary>
    /// Element_auto_fade_stop (0x52) has a lower value than Element_auto_fade_start (0x53).
    /// Likewise, Element_drag_global_end (0x4D) is lower than Element_drag_global_begin (0x54).
    /// </summary>
    [Description("Element_auto_fade_stop")]
    Element_auto_fade_stop = 0x00000052, 
    [Description("Element_auto_fade_start")]
    Element_auto_fade_start = 0x00000053, 
    [Description("Element_drag_global_begin")]
    Element_drag_global_begin = 0x00000054, 
    [Description("TextTag_mouse_hover")]
    TextTag_mouse_hover = 0x00000055, 
    [Description("Element_is_visible_changed")]
    Element_is_visible_changed = 0x00000056, 
    /// <summary>
    /// 0x57 through 0x5F have no member, and the Browser codes start at 0x60.
    /// </summary>
    [Description("Browser_on_target_url_updated")]
    Browser_on_target_url_updated = 0x00000060, 
    [Description("Browser_on_title_updated")]
    Browser_on_title_updated = 0x00000061, 
    [Description("Browser_on_page_contents_loaded")]
    Browser_on_page_contents_loaded = 0x00000062, 
    [Description("Browser_on_dom_ready")]
    Browser_on_dom_ready = 0x00000063, 
    /// <summary>
    /// 0x64 is skipped, so Browser_on_request_window_close is 0x65 and the last code,
    /// Browser_on_address_changed, is 0x66.
    /// </summary>
    [Description("Browser_on_request_window_close")]
    Browser_on_request_window_close = 0x00000065, 
    [Description("Browser_on_address_changed")]
    Browser_on_address_changed = 0x00000066, 
}
