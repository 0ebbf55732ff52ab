/*
 * Assigns fixed 32-bit unsigned codes to named input actions. Every code lies between 0x10000001
 * and 0x10000267, and each member carries a Description string spelled exactly like its own name,
 * so reflection through System.ComponentModel reads back the same text as ToString. The type-level
 * EnumSource attribute from CalroZo.Sdk.Properties holds one more constant for the whole enum.
 * Codes rise strictly in declaration order, with gaps, and no two members share a value. The
 * digits inside member names often do not follow code order, so converting between slot numbers
 * and codes needs the named members, not offsets.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// The hexadecimal constant is given unchanged to EnumSource. It is an attribute argument only, so
/// editing it changes what that attribute reports but cannot change any member value below.
/// </summary>
[EnumSource(0x2300004C)]
public enum InputActions : uint
{
    /// <summary>
    /// No member is zero, so default(InputActions) and any field never assigned hold an unnamed
    /// value. For that value Enum.IsDefined returns false and ToString returns "0". Callers that
    /// need to tell "no action" apart from a real one can test for zero.
    /// </summary>
    [Description(@"ADMIN_PANEL_KEY")]
    ADMIN_PANEL_KEY = 0x10000001,
    /// <summary>
    /// Codes skip numbers from the start: 0x10000003 and 0x10000005 have no member. Casting such a
    /// uint to InputActions still succeeds without error. ToString then prints the decimal number,
    /// here 268435459, so check input with Enum.IsDefined when it comes from outside.
    /// </summary>
    [Description(@"CONSOLE_PANEL_KEY")]
    CONSOLE_PANEL_KEY = 0x10000002,
    [Description(@"INPUT_PANEL_KEY")]
    INPUT_PANEL_KEY = 0x10000004,
    /// <summary>
    /// The enum has no Flags attribute, and its codes share bits. OR-ing two actions yields a third
    /// action rather than a set: CONSOLE_PANEL_KEY 0x10000002 | INPUT_PANEL_KEY 0x10000004 gives
    /// 0x10000006, which is OPTION_PANEL_KEY. Store several actions in a collection, never in one
    /// combined value.
    /// </summary>
    [Description(@"OPTION_PANEL_KEY")]
    OPTION_PANEL_KEY = 0x10000006,
    [Description(@"SKILL_PANEL_KEY")]
    SKILL_PANEL_KEY = 0x10000008,
    [Description(@"SOCIAL_PANEL_KEY")]
    SOCIAL_PANEL_KEY = 0x10000009,
    [Description(@"STATUSBAR_PANEL_KEY")]
    STATUSBAR_PANEL_KEY = 0x1000000B,
    /// <summary>
    /// LOGOUT_KEY jumps from 0x0B to 0x11 in the low bits. The five codes in between are undefined,
    /// a pattern repeated across the whole list.
    /// </summary>
    [Description(@"LOGOUT_KEY")]
    LOGOUT_KEY = 0x10000011,
    [Description(@"SHOW_NAMES_KEY")]
    SHOW_NAMES_KEY = 0x10000012,
    [Description(@"START_ALIAS_KEY")]
    START_ALIAS_KEY = 0x10000014,
    [Description(@"RESURRECT_KEY")]
    RESURRECT_KEY = 0x10000015,
    [Description(@"VISUALIZE_SOUND_KEY")]
    VISUALIZE_SOUND_KEY = 0x1000001B,
    [Description(@"PRINT_ACTIVE_SOUND_KEY")]
    PRINT_ACTIVE_SOUND_KEY = 0x1000001C,
    [Description(@"GROOVE_LEVEL_UP_KEY")]
    GROOVE_LEVEL_UP_KEY = 0x1000001D,
    [Description(@"GROOVE_LEVEL_DOWN_KEY")]
    GROOVE_LEVEL_DOWN_KEY = 0x1000001E,
    /// <summary>
    /// The four chat-window codes are consecutive and in name order, so here CHATWINDOW_1_KEY + 2
    /// equals CHATWINDOW_3_KEY at 0x10000047. This linear pattern holds only inside this group;
    /// most numbered groups below are scrambled.
    /// </summary>
    [Description(@"CHATWINDOW_1_KEY")]
    CHATWINDOW_1_KEY = 0x10000045,
    [Description(@"CHATWINDOW_2_KEY")]
    CHATWINDOW_2_KEY = 0x10000046,
    [Description(@"CHATWINDOW_3_KEY")]
    CHATWINDOW_3_KEY = 0x10000047,
    [Description(@"CHATWINDOW_4_KEY")]
    CHATWINDOW_4_KEY = 0x10000048,
    /// <summary>
    /// MAP_PANEL_KEY and the later ToggleMapPanel (0x100000E2) are separate codes. Handling one
    /// does not cover the other.
    /// </summary>
    [Description(@"MAP_PANEL_KEY")]
    MAP_PANEL_KEY = 0x1000004C,
    [Description(@"HUD_PANEL_KEY")]
    HUD_PANEL_KEY = 0x10000051,
    [Description(@"MAINMENU_PANEL_KEY")]
    MAINMENU_PANEL_KEY = 0x10000052,
    [Description(@"CHARACTER_PANEL_KEY")]
    CHARACTER_PANEL_KEY = 0x10000053,
    [Description(@"HELP_PANEL_KEY")]
    HELP_PANEL_KEY = 0x10000054,
    [Description(@"QUIT_PANEL_KEY")]
    QUIT_PANEL_KEY = 0x10000057,
    [Description(@"SHORTCUT_SET_NEXT_KEY")]
    SHORTCUT_SET_NEXT_KEY = 0x10000058,
    [Description(@"SHORTCUT_BACKPACK_KEY")]
    SHORTCUT_BACKPACK_KEY = 0x1000005A,
    [Description(@"SHORTCUT_SKILLMODE_KEY")]
    SHORTCUT_SKILLMODE_KEY = 0x1000005C,
    [Description(@"SHORTCUT_HIDE_KEY")]
    SHORTCUT_HIDE_KEY = 0x1000005F,
    [Description(@"SHORTCUT_SET_PREV_KEY")]
    SHORTCUT_SET_PREV_KEY = 0x10000060,
    [Description(@"SHORTCUT_PAPERDOLL_KEY")]
    SHORTCUT_PAPERDOLL_KEY = 0x10000062,
    /// <summary>
    /// The numbered bottom shortcuts are scrambled. Sorted by code they run 8, 3, 6, 9, 1, 4, 7, 2,
    /// 5, 10, with gaps between them, for example SHORTCUT_BOTTOM_8_KEY = 0x10000068 and
    /// SHORTCUT_BOTTOM_3_KEY = 0x1000006B. Map a slot number to its action by naming the member,
    /// not by adding to a base code.
    /// </summary>
    [Description(@"SHORTCUT_BOTTOM_8_KEY")]
    SHORTCUT_BOTTOM_8_KEY = 0x10000068,
    [Description(@"SHORTCUT_BOTTOM_3_KEY")]
    SHORTCUT_BOTTOM_3_KEY = 0x1000006B,
    [Description(@"SHORTCUT_BOTTOM_6_KEY")]
    SHORTCUT_BOTTOM_6_KEY = 0x1000006D,
    [Description(@"SHORTCUT_BOTTOM_9_KEY")]
    SHORTCUT_BOTTOM_9_KEY = 0x10000071,
    [Description(@"SHORTCUT_BOTTOM_1_KEY")]
    SHORTCUT_BOTTOM_1_KEY = 0x10000072,
    [Description(@"SHORTCUT_BOTTOM_4_KEY")]
    SHORTCUT_BOTTOM_4_KEY = 0x10000074,
    [Description(@"SHORTCUT_BOTTOM_7_KEY")]
    SHORTCUT_BOTTOM_7_KEY = 0x10000075,
    [Description(@"SHORTCUT_BOTTOM_2_KEY")]
    SHORTCUT_BOTTOM_2_KEY = 0x10000079,
    [Description(@"SHORTCUT_BOTTOM_5_KEY")]
    SHORTCUT_BOTTOM_5_KEY = 0x1000007B,
    [Description(@"SHORTCUT_BOTTOM_10_KEY")]
    SHORTCUT_BOTTOM_10_KEY = 0x1000007E,
    /// <summary>
    /// TARGET_SELF_KEY at 0x1000007F sits directly below MovementRollBack at 0x10000080. This is
    /// where names switch between upper-case underscore style and PascalCase; both styles live in
    /// one enum.
    /// </summary>
    [Description(@"TARGET_SELF_KEY")]
    TARGET_SELF_KEY = 0x1000007F,
    /// <summary>
    /// Enum.Parse is case-sensitive unless told otherwise, so the text must match this mixed-case
    /// spelling exactly. "movementrollback" fails unless ignoreCase is true. The Description text
    /// has the same casing, so a lookup by description follows the same rule.
    /// </summary>
    [Description(@"MovementRollBack")]
    MovementRollBack = 0x10000080,
    [Description(@"MovementRollLeft")]
    MovementRollLeft = 0x10000081,
    [Description(@"MovementRollRight")]
    MovementRollRight = 0x10000082,
    /// <summary>
    /// AcquireTarget skips 0x10000083 to 0x10000085. Like other gaps, these codes parse as
    /// undefined values rather than as any neighbour.
    /// </summary>
    [Description(@"AcquireTarget")]
    AcquireTarget = 0x10000086,
    [Description(@"SHOW_DAMAGE_KEY")]
    SHOW_DAMAGE_KEY = 0x10000087,
    /// <summary>
    /// Block is a bare verb with no suffix. Code that picks out key bindings by looking for a
    /// "_KEY" ending in the name would skip it, along with every other PascalCase member.
    /// </summary>
    [Description(@"Block")]
    Block = 0x10000088,
    [Description(@"PLAYER_LIGHT_KEY")]
    PLAYER_LIGHT_KEY = 0x10000089,
    /// <summary>
    /// POPUPMENU codes follow the order 4, 1, 9, 6, 3, then skip 0x1000008F, then 8, 5, 2, 7, then
    /// skip three more before 10 at 0x10000097. Neither the order nor the spacing matches the
    /// digits.
    /// </summary>
    [Description(@"POPUPMENU_4_KEY")]
    POPUPMENU_4_KEY = 0x1000008A,
    [Description(@"POPUPMENU_1_KEY")]
    POPUPMENU_1_KEY = 0x1000008B,
    [Description(@"POPUPMENU_9_KEY")]
    POPUPMENU_9_KEY = 0x1000008C,
    [Description(@"POPUPMENU_6_KEY")]
    POPUPMENU_6_KEY = 0x1000008D,
    [Description(@"POPUPMENU_3_KEY")]
    POPUPMENU_3_KEY = 0x1000008E,
    [Description(@"POPUPMENU_8_KEY")]
    POPUPMENU_8_KEY = 0x10000090,
    [Description(@"POPUPMENU_5_KEY")]
    POPUPMENU_5_KEY = 0x10000091,
    [Description(@"POPUPMENU_2_KEY")]
    POPUPMENU_2_KEY = 0x10000092,
    [Description(@"POPUPMENU_7_KEY")]
    POPUPMENU_7_KEY = 0x10000093,
    [Description(@"POPUPMENU_10_KEY")]
    POPUPMENU_10_KEY = 0x10000097,
    /// <summary>
    /// The ten MENU_OPTION codes fill 0x10000098 to 0x100000A1 without a hole, but in the order 6,
    /// 1, 9, 4, 7, 2, 5, 10, 8, 3. Every code in that range is defined, yet the slot number cannot
    /// be computed from it.
    /// </summary>
    [Description(@"MENU_OPTION_6_KEY")]
    MENU_OPTION_6_KEY = 0x10000098,
    [Description(@"MENU_OPTION_1_KEY")]
    MENU_OPTION_1_KEY = 0x10000099,
    [Description(@"MENU_OPTION_9_KEY")]
    MENU_OPTION_9_KEY = 0x1000009A,
    [Description(@"MENU_OPTION_4_KEY")]
    MENU_OPTION_4_KEY = 0x1000009B,
    [Description(@"MENU_OPTION_7_KEY")]
    MENU_OPTION_7_KEY = 0x1000009C,
    [Description(@"MENU_OPTION_2_KEY")]
    MENU_OPTION_2_KEY = 0x1000009D,
    [Description(@"MENU_OPTION_5_KEY")]
    MENU_OPTION_5_KEY = 0x1000009E,
    [Description(@"MENU_OPTION_10_KEY")]
    MENU_OPTION_10_KEY = 0x1000009F,
    [Description(@"MENU_OPTION_8_KEY")]
    MENU_OPTION_8_KEY = 0x100000A0,
    [Description(@"MENU_OPTION_3_KEY")]
    MENU_OPTION_3_KEY = 0x100000A1,
    [Description(@"QUEST_JOURNAL_PANEL_KEY")]
    QUEST_JOURNAL_PANEL_KEY = 0x100000A2,
    /// <summary>
    /// SHORTCUT_BAR_n_KEY (underscore before the digit) is a different family from
    /// SHORTCUT_BARn_KEYm further down. For example, SHORTCUT_BAR_10_KEY is 0x100000A3 while
    /// SHORTCUT_BAR1_KEY10 is 0x10000177. Bars 1 to 10 of this family fill 0xA3 to 0xAC in the
    /// order 10, 4, 1, 9, 6, 3, 8, 5, 2, 7.
    /// </summary>
    [Description(@"SHORTCUT_BAR_10_KEY")]
    SHORTCUT_BAR_10_KEY = 0x100000A3,
    [Description(@"SHORTCUT_BAR_4_KEY")]
    SHORTCUT_BAR_4_KEY = 0x100000A4,
    [Description(@"SHORTCUT_BAR_1_KEY")]
    SHORTCUT_BAR_1_KEY = 0x100000A5,
    [Description(@"SHORTCUT_BAR_9_KEY")]
    SHORTCUT_BAR_9_KEY = 0x100000A6,
    [Description(@"SHORTCUT_BAR_6_KEY")]
    SHORTCUT_BAR_6_KEY = 0x100000A7,
    [Description(@"SHORTCUT_BAR_3_KEY")]
    SHORTCUT_BAR_3_KEY = 0x100000A8,
    [Description(@"SHORTCUT_BAR_8_KEY")]
    SHORTCUT_BAR_8_KEY = 0x100000A9,
    [Description(@"SHORTCUT_BAR_5_KEY")]
    SHORTCUT_BAR_5_KEY = 0x100000AA,
    [Description(@"SHORTCUT_BAR_2_KEY")]
    SHORTCUT_BAR_2_KEY = 0x100000AB,
    [Description(@"SHORTCUT_BAR_7_KEY")]
    SHORTCUT_BAR_7_KEY = 0x100000AC,
    /// <summary>
    /// SHOW_COMBAT_STATISTICS_KEY follows a gap of thirteen undefined codes, 0xAD to 0xB9 in the
    /// low bits.
    /// </summary>
    [Description(@"SHOW_COMBAT_STATISTICS_KEY")]
    SHOW_COMBAT_STATISTICS_KEY = 0x100000BA,
    /// <summary>
    /// START_COMMAND has no _KEY suffix, even though it sits among key-style names. Suffix-based
    /// grouping misclassifies it.
    /// </summary>
    [Description(@"START_COMMAND")]
    START_COMMAND = 0x100000BB,
    [Description(@"QUEST_HOTMENU_KEY")]
    QUEST_HOTMENU_KEY = 0x100000C0,
    [Description(@"GUILD_PANEL_KEY")]
    GUILD_PANEL_KEY = 0x100000C2,
    [Description(@"EXITGAME_KEY")]
    EXITGAME_KEY = 0x100000C5,
    [Description(@"DoSpecialAction")]
    DoSpecialAction = 0x100000C6,
    /// <summary>
    /// The first six fellow targets fill 0xCD to 0xD2 in the order 1, 6, 4, 2, 5, 3. Targets 7 to
    /// 12 are in a separate block at 0x1000014A, so "fellow n" cannot be found from one base code
    /// for all twelve.
    /// </summary>
    [Description(@"TARGET_FELLOW_1_KEY")]
    TARGET_FELLOW_1_KEY = 0x100000CD,
    [Description(@"TARGET_FELLOW_6_KEY")]
    TARGET_FELLOW_6_KEY = 0x100000CE,
    [Description(@"TARGET_FELLOW_4_KEY")]
    TARGET_FELLOW_4_KEY = 0x100000CF,
    [Description(@"TARGET_FELLOW_2_KEY")]
    TARGET_FELLOW_2_KEY = 0x100000D0,
    [Description(@"TARGET_FELLOW_5_KEY")]
    TARGET_FELLOW_5_KEY = 0x100000D1,
    [Description(@"TARGET_FELLOW_3_KEY")]
    TARGET_FELLOW_3_KEY = 0x100000D2,
    [Description(@"BOOK_HOTMENU_KEY")]
    BOOK_HOTMENU_KEY = 0x100000D6,
    [Description(@"POPUPMENUENTER_KEY")]
    POPUPMENUENTER_KEY = 0x100000D7,
    /// <summary>
    /// SHORTCUT_PREV and SHORTCUT_NEXT (0xD8, 0xD9), SHORTCUT_PREV_BAR and SHORTCUT_NEXT_BAR (0xDA,
    /// 0xDB), and the earlier SHORTCUT_SET_PREV_KEY and SHORTCUT_SET_NEXT_KEY are six distinct
    /// codes. A handler for one pair does not receive the others.
    /// </summary>
    [Description(@"SHORTCUT_PREV")]
    SHORTCUT_PREV = 0x100000D8,
    [Description(@"SHORTCUT_NEXT")]
    SHORTCUT_NEXT = 0x100000D9,
    [Description(@"SHORTCUT_PREV_BAR")]
    SHORTCUT_PREV_BAR = 0x100000DA,
    [Description(@"SHORTCUT_NEXT_BAR")]
    SHORTCUT_NEXT_BAR = 0x100000DB,
    /// <summary>
    /// The dialog answers are three consecutive codes, OK 0xDD, NO 0xDE, YES 0xDF. Their order is
    /// not alphabetical and not OK/YES/NO, so do not infer one from another by position.
    /// </summary>
    [Description(@"DIALOGBOX_OK_KEY")]
    DIALOGBOX_OK_KEY = 0x100000DD,
    [Description(@"DIALOGBOX_NO_KEY")]
    DIALOGBOX_NO_KEY = 0x100000DE,
    [Description(@"DIALOGBOX_YES_KEY")]
    DIALOGBOX_YES_KEY = 0x100000DF,
    [Description(@"CameraInstantMouseSelection")]
    CameraInstantMouseSelection = 0x100000E1,
    [Description(@"ToggleMapPanel")]
    ToggleMapPanel = 0x100000E2,
    [Description(@"CHATWINDOW_HISTORY_PREV")]
    CHATWINDOW_HISTORY_PREV = 0x100000E3,
    [Description(@"CHATWINDOW_HISTORY_NEXT")]
    CHATWINDOW_HISTORY_NEXT = 0x100000E4,
    [Description(@"CHATWINDOW_PREV")]
    CHATWINDOW_PREV = 0x100000E5,
    [Description(@"CHATWINDOW_NEXT")]
    CHATWINDOW_NEXT = 0x100000E6,
    [Description(@"ClearTarget")]
    ClearTarget = 0x100000E7,
    /// <summary>
    /// The trade, inventory, bank and chest panel actions each get their own close code. Inventory
    /// alone also has open and toggle codes, 0xEB and 0xED, so closing inventory and toggling it
    /// are not interchangeable values.
    /// </summary>
    [Description(@"CloseTradePanel")]
    CloseTradePanel = 0x100000EA,
    [Description(@"OpenInventoryPanel")]
    OpenInventoryPanel = 0x100000EB,
    [Description(@"CloseInventoryPanel")]
    CloseInventoryPanel = 0x100000EC,
    [Description(@"ToggleInventoryPanel")]
    ToggleInventoryPanel = 0x100000ED,
    [Description(@"CloseBankPanel")]
    CloseBankPanel = 0x100000EE,
    [Description(@"CloseChestPanel")]
    CloseChestPanel = 0x100000EF,
    /// <summary>
    /// Use jumps from 0x100000EF to 0x10000125, leaving 53 undefined codes between CloseChestPanel
    /// and Use. This is the widest hole in the first part of the list.
    /// </summary>
    [Description(@"Use")]
    Use = 0x10000125,
    [Description(@"EXAMINE_ITEM_KEY")]
    EXAMINE_ITEM_KEY = 0x1000013D,
    [Description(@"EscapeText")]
    EscapeText = 0x1000013F,
    [Description(@"SelectPrevCombatTarget")]
    SelectPrevCombatTarget = 0x10000140,
    [Description(@"SelectNextCombatTarget")]
    SelectNextCombatTarget = 0x10000141,
    [Description(@"CreateAdminUI")]
    CreateAdminUI = 0x10000142,
    [Description(@"Interact")]
    Interact = 0x10000143,
    /// <summary>
    /// Attack is 0x10000144, far from AttackTap, AttackSteer, AttackOrbit and AttackUICompatible
    /// declared later. The variants are not Attack plus a fixed offset.
    /// </summary>
    [Description(@"Attack")]
    Attack = 0x10000144,
    [Description(@"SHOW_DUNGEON_SUMMARY_KEY")]
    SHOW_DUNGEON_SUMMARY_KEY = 0x10000146,
    [Description(@"SHORTCUT_LOCK_BARS")]
    SHORTCUT_LOCK_BARS = 0x10000147,
    [Description(@"HIDE_UI")]
    HIDE_UI = 0x10000148,
    [Description(@"CloseRewardPanel")]
    CloseRewardPanel = 0x10000149,
    /// <summary>
    /// Fellow targets 7 to 12 fill 0x1000014A to 0x1000014F in the order 11, 8, 9, 12, 7, 10.
    /// Together with the first block, every TARGET_FELLOW_n_KEY from 1 to 12 has exactly one code.
    /// </summary>
    [Description(@"TARGET_FELLOW_11_KEY")]
    TARGET_FELLOW_11_KEY = 0x1000014A,
    [Description(@"TARGET_FELLOW_8_KEY")]
    TARGET_FELLOW_8_KEY = 0x1000014B,
    [Description(@"TARGET_FELLOW_9_KEY")]
    TARGET_FELLOW_9_KEY = 0x1000014C,
    [Description(@"TARGET_FELLOW_12_KEY")]
    TARGET_FELLOW_12_KEY = 0x1000014D,
    [Description(@"TARGET_FELLOW_7_KEY")]
    TARGET_FELLOW_7_KEY = 0x1000014E,
    [Description(@"TARGET_FELLOW_10_KEY")]
    TARGET_FELLOW_10_KEY = 0x1000014F,
    [Description(@"VOICECHAT_TALK")]
    VOICECHAT_TALK = 0x10000150,
    /// <summary>
    /// Non-combat target selection skips 0x10000151. SelectPrevCombatTarget and
    /// SelectNextCombatTarget (0x140, 0x141) and these two are four distinct codes.
    /// </summary>
    [Description(@"SelectPrevNonCombatTarget")]
    SelectPrevNonCombatTarget = 0x10000152,
    [Description(@"SelectNextNonCombatTarget")]
    SelectNextNonCombatTarget = 0x10000153,
    [Description(@"AlternateEscapeKey")]
    AlternateEscapeKey = 0x10000154,
    [Description(@"UserMetaKey")]
    UserMetaKey = 0x10000155,
    [Description(@"SelectNearestCombatTarget")]
    SelectNearestCombatTarget = 0x10000156,
    /// <summary>
    /// Bars 1 to 5 with keys 1 to 10 give fifty members. They fill every code from 0x10000158 to
    /// 0x10000189, which is exactly fifty values. Within a bar the spacing varies:
    /// SHORTCUT_BAR1_KEY1 = 0x166 and KEY2 = 0x169, while KEY10 = 0x177 comes before KEY8 = 0x178,
    /// so bar and key cannot be computed from the code.
    /// </summary>
    [Description(@"SHORTCUT_BAR3_KEY4")]
    SHORTCUT_BAR3_KEY4 = 0x10000158,
    [Description(@"SHORTCUT_BAR2_KEY1")]
    SHORTCUT_BAR2_KEY1 = 0x10000159,
    [Description(@"SHORTCUT_BAR3_KEY5")]
    SHORTCUT_BAR3_KEY5 = 0x1000015A,
    [Description(@"SHORTCUT_BAR2_KEY2")]
    SHORTCUT_BAR2_KEY2 = 0x1000015B,
    [Description(@"SHORTCUT_BAR3_KEY6")]
    SHORTCUT_BAR3_KEY6 = 0x1000015C,
    [Description(@"SHORTCUT_BAR2_KEY3")]
    SHORTCUT_BAR2_KEY3 = 0x1000015D,
    [Description(@"SHORTCUT_BAR4_KEY10")]
    SHORTCUT_BAR4_KEY10 = 0x1000015E,
    [Description(@"SHORTCUT_BAR3_KEY7")]
    SHORTCUT_BAR3_KEY7 = 0x1000015F,
    [Description(@"SHORTCUT_BAR2_KEY4")]
    SHORTCUT_BAR2_KEY4 = 0x10000160,
    [Description(@"SHORTCUT_BAR3_KEY8")]
    SHORTCUT_BAR3_KEY8 = 0x10000161,
    [Description(@"SHORTCUT_BAR2_KEY5")]
    SHORTCUT_BAR2_KEY5 = 0x10000162,
    [Description(@"SHORTCUT_BAR3_KEY9")]
    SHORTCUT_BAR3_KEY9 = 0x10000163,
    [Description(@"SHORTCUT_BAR2_KEY6")]
    SHORTCUT_BAR2_KEY6 = 0x10000164,
    [Description(@"SHORTCUT_BAR2_KEY7")]
    SHORTCUT_BAR2_KEY7 = 0x10000165,
    [Description(@"SHORTCUT_BAR1_KEY1")]
    SHORTCUT_BAR1_KEY1 = 0x10000166,
    [Description(@"SHORTCUT_BAR3_KEY10")]
    SHORTCUT_BAR3_KEY10 = 0x10000167,
    [Description(@"SHORTCUT_BAR2_KEY8")]
    SHORTCUT_BAR2_KEY8 = 0x10000168,
    [Description(@"SHORTCUT_BAR1_KEY2")]
    SHORTCUT_BAR1_KEY2 = 0x10000169,
    [Description(@"SHORTCUT_BAR2_KEY9")]
    SHORTCUT_BAR2_KEY9 = 0x1000016A,
    [Description(@"SHORTCUT_BAR1_KEY3")]
    SHORTCUT_BAR1_KEY3 = 0x1000016B,
    [Description(@"SHORTCUT_BAR5_KEY1")]
    SHORTCUT_BAR5_KEY1 = 0x1000016C,
    [Description(@"SHORTCUT_BAR2_KEY10")]
    SHORTCUT_BAR2_KEY10 = 0x1000016D,
    [Description(@"SHORTCUT_BAR1_KEY4")]
    SHORTCUT_BAR1_KEY4 = 0x1000016E,
    [Description(@"SHORTCUT_BAR5_KEY2")]
    SHORTCUT_BAR5_KEY2 = 0x1000016F,
    [Description(@"SHORTCUT_BAR1_KEY5")]
    SHORTCUT_BAR1_KEY5 = 0x10000170,
    [Description(@"SHORTCUT_BAR5_KEY3")]
    SHORTCUT_BAR5_KEY3 = 0x10000171,
    [Description(@"SHORTCUT_BAR1_KEY6")]
    SHORTCUT_BAR1_KEY6 = 0x10000172,
    [Description(@"SHORTCUT_BAR5_KEY4")]
    SHORTCUT_BAR5_KEY4 = 0x10000173,
    [Description(@"SHORTCUT_BAR1_KEY7")]
    SHORTCUT_BAR1_KEY7 = 0x10000174,
    [Description(@"SHORTCUT_BAR5_KEY10")]
    SHORTCUT_BAR5_KEY10 = 0x10000175,
    [Description(@"SHORTCUT_BAR5_KEY5")]
    SHORTCUT_BAR5_KEY5 = 0x10000176,
    [Description(@"SHORTCUT_BAR1_KEY10")]
    SHORTCUT_BAR1_KEY10 = 0x10000177,
    [Description(@"SHORTCUT_BAR1_KEY8")]
    SHORTCUT_BAR1_KEY8 = 0x10000178,
    [Description(@"SHORTCUT_BAR5_KEY6")]
    SHORTCUT_BAR5_KEY6 = 0x10000179,
    /// <summary>
    /// SHORTCUT_BAR4_KEY1 follows BAR4_KEY10, which was declared much earlier at 0x1000015E. The
    /// ten keys of bar 4 are spread across the block rather than grouped.
    /// </summary>
    [Description(@"SHORTCUT_BAR4_KEY1")]
    SHORTCUT_BAR4_KEY1 = 0x1000017A,
    [Description(@"SHORTCUT_BAR1_KEY9")]
    SHORTCUT_BAR1_KEY9 = 0x1000017B,
    [Description(@"SHORTCUT_BAR5_KEY7")]
    SHORTCUT_BAR5_KEY7 = 0x1000017C,
    [Description(@"SHORTCUT_BAR4_KEY2")]
    SHORTCUT_BAR4_KEY2 = 0x1000017D,
    [Description(@"SHORTCUT_BAR5_KEY8")]
    SHORTCUT_BAR5_KEY8 = 0x1000017E,
    [Description(@"SHORTCUT_BAR4_KEY3")]
    SHORTCUT_BAR4_KEY3 = 0x1000017F,
    [Description(@"SHORTCUT_BAR5_KEY9")]
    SHORTCUT_BAR5_KEY9 = 0x10000180,
    [Description(@"SHORTCUT_BAR4_KEY4")]
    SHORTCUT_BAR4_KEY4 = 0x10000181,
    [Description(@"SHORTCUT_BAR4_KEY5")]
    SHORTCUT_BAR4_KEY5 = 0x10000182,
    [Description(@"SHORTCUT_BAR4_KEY6")]
    SHORTCUT_BAR4_KEY6 = 0x10000183,
    [Description(@"SHORTCUT_BAR4_KEY7")]
    SHORTCUT_BAR4_KEY7 = 0x10000184,
    [Description(@"SHORTCUT_BAR3_KEY1")]
    SHORTCUT_BAR3_KEY1 = 0x10000185,
    [Description(@"SHORTCUT_BAR4_KEY8")]
    SHORTCUT_BAR4_KEY8 = 0x10000186,
    [Description(@"SHORTCUT_BAR3_KEY2")]
    SHORTCUT_BAR3_KEY2 = 0x10000187,
    [Description(@"SHORTCUT_BAR4_KEY9")]
    SHORTCUT_BAR4_KEY9 = 0x10000188,
    [Description(@"SHORTCUT_BAR3_KEY3")]
    SHORTCUT_BAR3_KEY3 = 0x10000189,
    [Description(@"ADVENTURECOMPENDIUM_PANEL_KEY")]
    ADVENTURECOMPENDIUM_PANEL_KEY = 0x1000018B,
    [Description(@"SHOW_ARENA_FULL_SCORING_KEY")]
    SHOW_ARENA_FULL_SCORING_KEY = 0x1000018D,
    /// <summary>
    /// The Tap, Steer and Orbit forms of Attack, Select and the three interact styles share
    /// 0x10000190 to 0x100001A5, with 0x193 and 0x194 undefined. Each form is its own code; none is
    /// a modifier bit on a base action.
    /// </summary>
    [Description(@"AttackTap")]
    AttackTap = 0x10000190,
    [Description(@"MMOInteractTap")]
    MMOInteractTap = 0x10000191,
    [Description(@"ActionInteractTap")]
    ActionInteractTap = 0x10000192,
    [Description(@"ActionInteract")]
    ActionInteract = 0x10000195,
    [Description(@"MMOInteract")]
    MMOInteract = 0x10000196,
    [Description(@"Select")]
    Select = 0x10000197,
    [Description(@"AttackOrbit")]
    AttackOrbit = 0x10000198,
    [Description(@"MMOInteractSteer")]
    MMOInteractSteer = 0x10000199,
    [Description(@"SelectTap")]
    SelectTap = 0x1000019A,
    [Description(@"ActionInteractSteer")]
    ActionInteractSteer = 0x1000019B,
    [Description(@"AttackSteer")]
    AttackSteer = 0x1000019C,
    [Description(@"SelectSteer")]
    SelectSteer = 0x1000019D,
    [Description(@"ActionInteractOrbit")]
    ActionInteractOrbit = 0x1000019E,
    [Description(@"MMOInteractOrbit")]
    MMOInteractOrbit = 0x1000019F,
    [Description(@"SelectOrbit")]
    SelectOrbit = 0x100001A0,
    [Description(@"ClassicInteractSteer")]
    ClassicInteractSteer = 0x100001A1,
    [Description(@"ClassicInteractOrbit")]
    ClassicInteractOrbit = 0x100001A2,
    [Description(@"ClassicInteractTap")]
    ClassicInteractTap = 0x100001A3,
    [Description(@"ClassicInteract")]
    ClassicInteract = 0x100001A4,
    /// <summary>
    /// ClassicInteractDblClick is the only double-click form here. ClassicInteract alone has five
    /// members: plain, Tap, Steer, Orbit and DblClick.
    /// </summary>
    [Description(@"ClassicInteractDblClick")]
    ClassicInteractDblClick = 0x100001A5,
    /// <summary>
    /// Bars 6 to 10 with keys 1 to 10, plus SHORTCUT_BAR_11_KEY through SHORTCUT_BAR_20_KEY, make
    /// sixty members. They fill every code from 0x100001A6 to 0x100001E1, which is sixty values.
    /// The two naming families are interleaved, as with SHORTCUT_BAR_15_KEY at 0x1A7 between
    /// BAR7_KEY5 and BAR7_KEY6.
    /// </summary>
    [Description(@"SHORTCUT_BAR7_KEY5")]
    SHORTCUT_BAR7_KEY5 = 0x100001A6,
    [Description(@"SHORTCUT_BAR_15_KEY")]
    SHORTCUT_BAR_15_KEY = 0x100001A7,
    [Description(@"SHORTCUT_BAR7_KEY6")]
    SHORTCUT_BAR7_KEY6 = 0x100001A8,
    [Description(@"SHORTCUT_BAR_12_KEY")]
    SHORTCUT_BAR_12_KEY = 0x100001A9,
    [Description(@"SHORTCUT_BAR7_KEY7")]
    SHORTCUT_BAR7_KEY7 = 0x100001AA,
    [Description(@"SHORTCUT_BAR7_KEY8")]
    SHORTCUT_BAR7_KEY8 = 0x100001AB,
    [Description(@"SHORTCUT_BAR6_KEY1")]
    SHORTCUT_BAR6_KEY1 = 0x100001AC,
    [Description(@"SHORTCUT_BAR7_KEY9")]
    SHORTCUT_BAR7_KEY9 = 0x100001AD,
    [Description(@"SHORTCUT_BAR6_KEY2")]
    SHORTCUT_BAR6_KEY2 = 0x100001AE,
    [Description(@"SHORTCUT_BAR6_KEY3")]
    SHORTCUT_BAR6_KEY3 = 0x100001AF,
    [Description(@"SHORTCUT_BAR6_KEY4")]
    SHORTCUT_BAR6_KEY4 = 0x100001B0,
    [Description(@"SHORTCUT_BAR6_KEY5")]
    SHORTCUT_BAR6_KEY5 = 0x100001B1,
    /// <summary>
    /// Bars 9 and 10 alternate code by code from here, BAR10_KEY1 = 0x1B2 and BAR9_KEY1 = 0x1B3,
    /// but other members break in (0x1B4 and 0x1B5), so even this pairing is not a fixed stride.
    /// </summary>
    [Description(@"SHORTCUT_BAR10_KEY1")]
    SHORTCUT_BAR10_KEY1 = 0x100001B2,
    [Description(@"SHORTCUT_BAR9_KEY1")]
    SHORTCUT_BAR9_KEY1 = 0x100001B3,
    [Description(@"SHORTCUT_BAR6_KEY6")]
    SHORTCUT_BAR6_KEY6 = 0x100001B4,
    [Description(@"SHORTCUT_BAR_17_KEY")]
    SHORTCUT_BAR_17_KEY = 0x100001B5,
    [Description(@"SHORTCUT_BAR10_KEY2")]
    SHORTCUT_BAR10_KEY2 = 0x100001B6,
    [Description(@"SHORTCUT_BAR9_KEY2")]
    SHORTCUT_BAR9_KEY2 = 0x100001B7,
    [Description(@"SHORTCUT_BAR6_KEY7")]
    SHORTCUT_BAR6_KEY7 = 0x100001B8,
    [Description(@"SHORTCUT_BAR_14_KEY")]
    SHORTCUT_BAR_14_KEY = 0x100001B9,
    [Description(@"SHORTCUT_BAR10_KEY3")]
    SHORTCUT_BAR10_KEY3 = 0x100001BA,
    [Description(@"SHORTCUT_BAR9_KEY3")]
    SHORTCUT_BAR9_KEY3 = 0x100001BB,
    [Description(@"SHORTCUT_BAR8_KEY10")]
    SHORTCUT_BAR8_KEY10 = 0x100001BC,
    [Description(@"SHORTCUT_BAR6_KEY8")]
    SHORTCUT_BAR6_KEY8 = 0x100001BD,
    [Description(@"SHORTCUT_BAR_11_KEY")]
    SHORTCUT_BAR_11_KEY = 0x100001BE,
    [Description(@"SHORTCUT_BAR10_KEY4")]
    SHORTCUT_BAR10_KEY4 = 0x100001BF,
    [Description(@"SHORTCUT_BAR9_KEY4")]
    SHORTCUT_BAR9_KEY4 = 0x100001C0,
    [Description(@"SHORTCUT_BAR6_KEY10")]
    SHORTCUT_BAR6_KEY10 = 0x100001C1,
    [Description(@"SHORTCUT_BAR6_KEY9")]
    SHORTCUT_BAR6_KEY9 = 0x100001C2,
    [Description(@"SHORTCUT_BAR10_KEY5")]
    SHORTCUT_BAR10_KEY5 = 0x100001C3,
    [Description(@"SHORTCUT_BAR9_KEY5")]
    SHORTCUT_BAR9_KEY5 = 0x100001C4,
    [Description(@"SHORTCUT_BAR10_KEY10")]
    SHORTCUT_BAR10_KEY10 = 0x100001C5,
    [Description(@"SHORTCUT_BAR10_KEY6")]
    SHORTCUT_BAR10_KEY6 = 0x100001C6,
    [Description(@"SHORTCUT_BAR9_KEY6")]
    SHORTCUT_BAR9_KEY6 = 0x100001C7,
    [Description(@"SHORTCUT_BAR8_KEY1")]
    SHORTCUT_BAR8_KEY1 = 0x100001C8,
    [Description(@"SHORTCUT_BAR_20_KEY")]
    SHORTCUT_BAR_20_KEY = 0x100001C9,
    [Description(@"SHORTCUT_BAR_19_KEY")]
    SHORTCUT_BAR_19_KEY = 0x100001CA,
    [Description(@"SHORTCUT_BAR10_KEY7")]
    SHORTCUT_BAR10_KEY7 = 0x100001CB,
    [Description(@"SHORTCUT_BAR9_KEY7")]
    SHORTCUT_BAR9_KEY7 = 0x100001CC,
    [Description(@"SHORTCUT_BAR8_KEY2")]
    SHORTCUT_BAR8_KEY2 = 0x100001CD,
    [Description(@"SHORTCUT_BAR7_KEY10")]
    SHORTCUT_BAR7_KEY10 = 0x100001CE,
    [Description(@"SHORTCUT_BAR_16_KEY")]
    SHORTCUT_BAR_16_KEY = 0x100001CF,
    [Description(@"SHORTCUT_BAR10_KEY8")]
    SHORTCUT_BAR10_KEY8 = 0x100001D0,
    [Description(@"SHORTCUT_BAR9_KEY8")]
    SHORTCUT_BAR9_KEY8 = 0x100001D1,
    [Description(@"SHORTCUT_BAR8_KEY3")]
    SHORTCUT_BAR8_KEY3 = 0x100001D2,
    [Description(@"SHORTCUT_BAR10_KEY9")]
    SHORTCUT_BAR10_KEY9 = 0x100001D3,
    [Description(@"SHORTCUT_BAR9_KEY9")]
    SHORTCUT_BAR9_KEY9 = 0x100001D4,
    [Description(@"SHORTCUT_BAR8_KEY4")]
    SHORTCUT_BAR8_KEY4 = 0x100001D5,
    [Description(@"SHORTCUT_BAR8_KEY5")]
    SHORTCUT_BAR8_KEY5 = 0x100001D6,
    [Description(@"SHORTCUT_BAR8_KEY6")]
    SHORTCUT_BAR8_KEY6 = 0x100001D7,
    [Description(@"SHORTCUT_BAR_13_KEY")]
    SHORTCUT_BAR_13_KEY = 0x100001D8,
    [Description(@"SHORTCUT_BAR8_KEY7")]
    SHORTCUT_BAR8_KEY7 = 0x100001D9,
    [Description(@"SHORTCUT_BAR7_KEY1")]
    SHORTCUT_BAR7_KEY1 = 0x100001DA,
    [Description(@"SHORTCUT_BAR8_KEY8")]
    SHORTCUT_BAR8_KEY8 = 0x100001DB,
    [Description(@"SHORTCUT_BAR7_KEY2")]
    SHORTCUT_BAR7_KEY2 = 0x100001DC,
    [Description(@"SHORTCUT_BAR8_KEY9")]
    SHORTCUT_BAR8_KEY9 = 0x100001DD,
    [Description(@"SHORTCUT_BAR7_KEY3")]
    SHORTCUT_BAR7_KEY3 = 0x100001DE,
    [Description(@"SHORTCUT_BAR9_KEY10")]
    SHORTCUT_BAR9_KEY10 = 0x100001DF,
    [Description(@"SHORTCUT_BAR7_KEY4")]
    SHORTCUT_BAR7_KEY4 = 0x100001E0,
    [Description(@"SHORTCUT_BAR_18_KEY")]
    SHORTCUT_BAR_18_KEY = 0x100001E1,
    /// <summary>
    /// WEBSTORE_PANEL_KEY follows a gap of twenty undefined codes, 0x1E2 to 0x1F5.
    /// WEBSTORE_SHORTCUT_KEY at 0x10000205 is a separate action.
    /// </summary>
    [Description(@"WEBSTORE_PANEL_KEY")]
    WEBSTORE_PANEL_KEY = 0x100001F6,
    /// <summary>
    /// In henchman bar 1, KEY10 comes first at 0x100001F7, and KEY1 to KEY9 follow consecutively.
    /// So KEYn equals 0x100001F7 + n for n from 1 to 9: KEY5 is 0x1FC. KEY10 is the exception and
    /// is not 0x1F7 + 10.
    /// </summary>
    [Description(@"HENCHMAN_BAR1_KEY10")]
    HENCHMAN_BAR1_KEY10 = 0x100001F7,
    [Description(@"HENCHMAN_BAR1_KEY1")]
    HENCHMAN_BAR1_KEY1 = 0x100001F8,
    [Description(@"HENCHMAN_BAR1_KEY2")]
    HENCHMAN_BAR1_KEY2 = 0x100001F9,
    [Description(@"HENCHMAN_BAR1_KEY3")]
    HENCHMAN_BAR1_KEY3 = 0x100001FA,
    [Description(@"HENCHMAN_BAR1_KEY4")]
    HENCHMAN_BAR1_KEY4 = 0x100001FB,
    [Description(@"HENCHMAN_BAR1_KEY5")]
    HENCHMAN_BAR1_KEY5 = 0x100001FC,
    [Description(@"HENCHMAN_BAR1_KEY6")]
    HENCHMAN_BAR1_KEY6 = 0x100001FD,
    [Description(@"HENCHMAN_BAR1_KEY7")]
    HENCHMAN_BAR1_KEY7 = 0x100001FE,
    [Description(@"HENCHMAN_BAR1_KEY8")]
    HENCHMAN_BAR1_KEY8 = 0x100001FF,
    [Description(@"HENCHMAN_BAR1_KEY9")]
    HENCHMAN_BAR1_KEY9 = 0x10000200,
    /// <summary>
    /// AutoTargetToggle, the two henchman shortcut steps, CloseChallengePanel and
    /// WEBSTORE_SHORTCUT_KEY sit between henchman bar 1 and bars 2 to 5. That breaks any attempt to
    /// treat all henchman bar keys as one run.
    /// </summary>
    [Description(@"AutoTargetToggle")]
    AutoTargetToggle = 0x10000201,
    [Description(@"HENCHMAN_SHORTCUT_NEXT")]
    HENCHMAN_SHORTCUT_NEXT = 0x10000202,
    [Description(@"HENCHMAN_SHORTCUT_PREV")]
    HENCHMAN_SHORTCUT_PREV = 0x10000203,
    [Description(@"CloseChallengePanel")]
    CloseChallengePanel = 0x10000204,
    [Description(@"WEBSTORE_SHORTCUT_KEY")]
    WEBSTORE_SHORTCUT_KEY = 0x10000205,
    /// <summary>
    /// Henchman bars 2 to 5 with ten keys each give forty members. They fill every code from
    /// 0x10000206 to 0x1000022D, but interleaved across bars. Bar 3 starts with KEY6 here and gets
    /// KEY1 only at 0x227.
    /// </summary>
    [Description(@"HENCHMAN_BAR3_KEY6")]
    HENCHMAN_BAR3_KEY6 = 0x10000206,
    [Description(@"HENCHMAN_BAR3_KEY7")]
    HENCHMAN_BAR3_KEY7 = 0x10000207,
    [Description(@"HENCHMAN_BAR3_KEY8")]
    HENCHMAN_BAR3_KEY8 = 0x10000208,
    [Description(@"HENCHMAN_BAR3_KEY9")]
    HENCHMAN_BAR3_KEY9 = 0x10000209,
    [Description(@"HENCHMAN_BAR2_KEY1")]
    HENCHMAN_BAR2_KEY1 = 0x1000020A,
    [Description(@"HENCHMAN_BAR2_KEY10")]
    HENCHMAN_BAR2_KEY10 = 0x1000020B,
    [Description(@"HENCHMAN_BAR2_KEY2")]
    HENCHMAN_BAR2_KEY2 = 0x1000020C,
    [Description(@"HENCHMAN_BAR2_KEY3")]
    HENCHMAN_BAR2_KEY3 = 0x1000020D,
    [Description(@"HENCHMAN_BAR5_KEY10")]
    HENCHMAN_BAR5_KEY10 = 0x1000020E,
    [Description(@"HENCHMAN_BAR5_KEY1")]
    HENCHMAN_BAR5_KEY1 = 0x1000020F,
    [Description(@"HENCHMAN_BAR2_KEY4")]
    HENCHMAN_BAR2_KEY4 = 0x10000210,
    [Description(@"HENCHMAN_BAR5_KEY2")]
    HENCHMAN_BAR5_KEY2 = 0x10000211,
    [Description(@"HENCHMAN_BAR2_KEY5")]
    HENCHMAN_BAR2_KEY5 = 0x10000212,
    [Description(@"HENCHMAN_BAR5_KEY3")]
    HENCHMAN_BAR5_KEY3 = 0x10000213,
    [Description(@"HENCHMAN_BAR2_KEY6")]
    HENCHMAN_BAR2_KEY6 = 0x10000214,
    [Description(@"HENCHMAN_BAR5_KEY4")]
    HENCHMAN_BAR5_KEY4 = 0x10000215,
    [Description(@"HENCHMAN_BAR2_KEY7")]
    HENCHMAN_BAR2_KEY7 = 0x10000216,
    [Description(@"HENCHMAN_BAR5_KEY5")]
    HENCHMAN_BAR5_KEY5 = 0x10000217,
    [Description(@"HENCHMAN_BAR4_KEY10")]
    HENCHMAN_BAR4_KEY10 = 0x10000218,
    [Description(@"HENCHMAN_BAR2_KEY8")]
    HENCHMAN_BAR2_KEY8 = 0x10000219,
    [Description(@"HENCHMAN_BAR5_KEY6")]
    HENCHMAN_BAR5_KEY6 = 0x1000021A,
    [Description(@"HENCHMAN_BAR2_KEY9")]
    HENCHMAN_BAR2_KEY9 = 0x1000021B,
    [Description(@"HENCHMAN_BAR5_KEY7")]
    HENCHMAN_BAR5_KEY7 = 0x1000021C,
    [Description(@"HENCHMAN_BAR4_KEY1")]
    HENCHMAN_BAR4_KEY1 = 0x1000021D,
    [Description(@"HENCHMAN_BAR5_KEY8")]
    HENCHMAN_BAR5_KEY8 = 0x1000021E,
    [Description(@"HENCHMAN_BAR4_KEY2")]
    HENCHMAN_BAR4_KEY2 = 0x1000021F,
    [Description(@"HENCHMAN_BAR5_KEY9")]
    HENCHMAN_BAR5_KEY9 = 0x10000220,
    [Description(@"HENCHMAN_BAR4_KEY3")]
    HENCHMAN_BAR4_KEY3 = 0x10000221,
    [Description(@"HENCHMAN_BAR3_KEY10")]
    HENCHMAN_BAR3_KEY10 = 0x10000222,
    [Description(@"HENCHMAN_BAR4_KEY4")]
    HENCHMAN_BAR4_KEY4 = 0x10000223,
    [Description(@"HENCHMAN_BAR4_KEY5")]
    HENCHMAN_BAR4_KEY5 = 0x10000224,
    [Description(@"HENCHMAN_BAR4_KEY6")]
    HENCHMAN_BAR4_KEY6 = 0x10000225,
    [Description(@"HENCHMAN_BAR4_KEY7")]
    HENCHMAN_BAR4_KEY7 = 0x10000226,
    [Description(@"HENCHMAN_BAR3_KEY1")]
    HENCHMAN_BAR3_KEY1 = 0x10000227,
    [Description(@"HENCHMAN_BAR4_KEY8")]
    HENCHMAN_BAR4_KEY8 = 0x10000228,
    [Description(@"HENCHMAN_BAR3_KEY2")]
    HENCHMAN_BAR3_KEY2 = 0x10000229,
    [Description(@"HENCHMAN_BAR4_KEY9")]
    HENCHMAN_BAR4_KEY9 = 0x1000022A,
    [Description(@"HENCHMAN_BAR3_KEY3")]
    HENCHMAN_BAR3_KEY3 = 0x1000022B,
    [Description(@"HENCHMAN_BAR3_KEY4")]
    HENCHMAN_BAR3_KEY4 = 0x1000022C,
    [Description(@"HENCHMAN_BAR3_KEY5")]
    HENCHMAN_BAR3_KEY5 = 0x1000022D,
    /// <summary>
    /// The active henchman bar runs 0x1000022E to 0x10000237 in the order 9, 10, 1, 2, 3, 4, 5, 6,
    /// 7, 8. Only keys 1 to 8 are consecutive, with KEYn = 0x1000022F + n.
    /// </summary>
    [Description(@"HENCHMAN_BAR_ACTIVE_KEY9")]
    HENCHMAN_BAR_ACTIVE_KEY9 = 0x1000022E,
    [Description(@"HENCHMAN_BAR_ACTIVE_KEY10")]
    HENCHMAN_BAR_ACTIVE_KEY10 = 0x1000022F,
    [Description(@"HENCHMAN_BAR_ACTIVE_KEY1")]
    HENCHMAN_BAR_ACTIVE_KEY1 = 0x10000230,
    [Description(@"HENCHMAN_BAR_ACTIVE_KEY2")]
    HENCHMAN_BAR_ACTIVE_KEY2 = 0x10000231,
    [Description(@"HENCHMAN_BAR_ACTIVE_KEY3")]
    HENCHMAN_BAR_ACTIVE_KEY3 = 0x10000232,
    [Description(@"HENCHMAN_BAR_ACTIVE_KEY4")]
    HENCHMAN_BAR_ACTIVE_KEY4 = 0x10000233,
    [Description(@"HENCHMAN_BAR_ACTIVE_KEY5")]
    HENCHMAN_BAR_ACTIVE_KEY5 = 0x10000234,
    [Description(@"HENCHMAN_BAR_ACTIVE_KEY6")]
    HENCHMAN_BAR_ACTIVE_KEY6 = 0x10000235,
    [Description(@"HENCHMAN_BAR_ACTIVE_KEY7")]
    HENCHMAN_BAR_ACTIVE_KEY7 = 0x10000236,
    [Description(@"HENCHMAN_BAR_ACTIVE_KEY8")]
    HENCHMAN_BAR_ACTIVE_KEY8 = 0x10000237,
    /// <summary>
    /// LOOTALL has no _KEY suffix and no underscore. It is matched only by its exact name or code.
    /// </summary>
    [Description(@"LOOTALL")]
    LOOTALL = 0x10000238,
    [Description(@"AttackInteract")]
    AttackInteract = 0x10000239,
    [Description(@"CloseAccountBankPanel")]
    CloseAccountBankPanel = 0x1000023A,
    [Description(@"CloseReincarnationBankPanel")]
    CloseReincarnationBankPanel = 0x1000023D,
    [Description(@"SelectPrevWeaponSet")]
    SelectPrevWeaponSet = 0x1000023F,
    [Description(@"SelectNextWeaponSet")]
    SelectNextWeaponSet = 0x10000240,
    [Description(@"CloseGuildBankPanel")]
    CloseGuildBankPanel = 0x10000241,
    /// <summary>
    /// Pet fellow targets fill the twelve codes 0x10000242 to 0x1000024D in the order 2, 11, 5, 8,
    /// 10, 3, 12, 1, 6, 9, 4, 7. The spacing differs from TARGET_FELLOW_n_KEY, so a fellow's code
    /// cannot be turned into that fellow's pet code by an offset.
    /// </summary>
    [Description(@"TARGET_FELLOW_PET_2_KEY")]
    TARGET_FELLOW_PET_2_KEY = 0x10000242,
    [Description(@"TARGET_FELLOW_PET_11_KEY")]
    TARGET_FELLOW_PET_11_KEY = 0x10000243,
    [Description(@"TARGET_FELLOW_PET_5_KEY")]
    TARGET_FELLOW_PET_5_KEY = 0x10000244,
    [Description(@"TARGET_FELLOW_PET_8_KEY")]
    TARGET_FELLOW_PET_8_KEY = 0x10000245,
    [Description(@"TARGET_FELLOW_PET_10_KEY")]
    TARGET_FELLOW_PET_10_KEY = 0x10000246,
    [Description(@"TARGET_FELLOW_PET_3_KEY")]
    TARGET_FELLOW_PET_3_KEY = 0x10000247,
    [Description(@"TARGET_FELLOW_PET_12_KEY")]
    TARGET_FELLOW_PET_12_KEY = 0x10000248,
    [Description(@"TARGET_FELLOW_PET_1_KEY")]
    TARGET_FELLOW_PET_1_KEY = 0x10000249,
    [Description(@"TARGET_FELLOW_PET_6_KEY")]
    TARGET_FELLOW_PET_6_KEY = 0x1000024A,
    [Description(@"TARGET_FELLOW_PET_9_KEY")]
    TARGET_FELLOW_PET_9_KEY = 0x1000024B,
    [Description(@"TARGET_FELLOW_PET_4_KEY")]
    TARGET_FELLOW_PET_4_KEY = 0x1000024C,
    [Description(@"TARGET_FELLOW_PET_7_KEY")]
    TARGET_FELLOW_PET_7_KEY = 0x1000024D,
    [Description(@"ChargeRunearm")]
    ChargeRunearm = 0x1000024E,
    [Description(@"SHOW_MONSTER_HEALTH_KEY")]
    SHOW_MONSTER_HEALTH_KEY = 0x1000024F,
    [Description(@"ToggleEnhancementUI")]
    ToggleEnhancementUI = 0x10000250,
    [Description(@"ASSIST_TARGET_KEY")]
    ASSIST_TARGET_KEY = 0x10000251,
    [Description(@"ToggleMonsterManualUI")]
    ToggleMonsterManualUI = 0x10000252,
    [Description(@"ToggleEpicDestinyUI")]
    ToggleEpicDestinyUI = 0x10000253,
    [Description(@"CREATEPARTY_KEY")]
    CREATEPARTY_KEY = 0x10000254,
    /// <summary>
    /// AttackUICompatible (0x255) is one more attack code, separate from Attack, AttackInteract and
    /// the Tap, Steer and Orbit forms. A switch on attack actions has to list each one it means to
    /// handle.
    /// </summary>
    [Description(@"AttackUICompatible")]
    AttackUICompatible = 0x10000255,
    [Description(@"BLACKMARKETAUCTIONHOUSE_SHORTCUT_KEY")]
    BLACKMARKETAUCTIONHOUSE_SHORTCUT_KEY = 0x10000257,
    [Description(@"DAILYREWARDS_SHORTCUT_KEY")]
    DAILYREWARDS_SHORTCUT_KEY = 0x10000258,
    /// <summary>
    /// ToggleImageRewardGalleryUI skips 0x259 to 0x25B. ToggleNewEpicDestinyUI below is separate
    /// from ToggleEpicDestinyUI at 0x253.
    /// </summary>
    [Description(@"ToggleImageRewardGalleryUI")]
    ToggleImageRewardGalleryUI = 0x1000025C,
    [Description(@"HENCHMAN_ALL_INTERACT_TARGET")]
    HENCHMAN_ALL_INTERACT_TARGET = 0x1000025D,
    [Description(@"ClearFilters")]
    ClearFilters = 0x1000025E,
    [Description(@"CloseCharacterBankPanel")]
    CloseCharacterBankPanel = 0x1000025F,
    [Description(@"ToggleReaperEnhancementUI")]
    ToggleReaperEnhancementUI = 0x10000260,
    [Description(@"ToggleNewEpicDestinyUI")]
    ToggleNewEpicDestinyUI = 0x10000262,
    [Description(@"VIPLOYALTYPROGRAM_PANEL_KEY")]
    VIPLOYALTYPROGRAM_PANEL_KEY = 0x10000264,
    /// <summary>
    /// POPUPMENU_11_KEY and POPUPMENU_12_KEY sit at 0x266 and 0x267, far from POPUPMENU_10_KEY at
    /// 0x97. They cannot be reached by counting on from the first ten popup keys.
    /// </summary>
    [Description(@"POPUPMENU_11_KEY")]
    POPUPMENU_11_KEY = 0x10000266,
    /// <summary>
    /// This member holds the largest code, 0x10000267, so any value above it is undefined. All
    /// codes stay below 0x80000000, so casting between this uint enum and int keeps the same
    /// number. A new member needs its own code, since a repeated value would make Enum.GetName
    /// ambiguous, and its Description should match its name.
    /// </summary>
    [Description(@"POPUPMENU_12_KEY")]
    POPUPMENU_12_KEY = 0x10000267
}
