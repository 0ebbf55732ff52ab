/*
 * Lists named uint values for NPC emote poses. Each member carries a DescriptionAttribute whose
 * text is exactly its name, so renaming a member means updating both. After Invalid (0) and Sit
 * (6), values are explicit and rise from 22 to 125, written in a mix of hex and decimal literals.
 * Values 1–5, 7–21, 98, 99 and 101 have no name. A raw uint from one of those gaps still casts to
 * NPC_EmoteType, but Enum.IsDefined returns false for it and ToString returns its digits.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// The uint given to EnumSource is separate from the member values, and each enum in these files
/// passes a different one.
/// </summary>
[EnumSource(587202973U)]
public enum NPC_EmoteType : uint
{
    /// <summary>
    /// Invalid has no initializer, so as the first member it is 0, which is also what an unset
    /// NPC_EmoteType field holds.
    /// </summary>
    [Description("Invalid")]
    Invalid,
    /// <summary>
    /// Sit is 6; nothing from 1 to 5 or from 7 to 21 is named.
    /// </summary>
    [Description("Sit")]
    Sit = 6u,
    /// <summary>
    /// 0x16 is 22, just below Sit_Id_Drink_A_Em_Drink_A at 23. Despite the mixed notation, the
    /// members stay in ascending numeric order.
    /// </summary>
    [Description("Stand_Id_Sad_A_Em_Cry_A")]
    Stand_Id_Sad_A_Em_Cry_A = 0x16u,
    /// <summary>
    /// A name made of a base name plus an _Em_ part has its own number, unrelated to the base: this
    /// is 23, while Sit_Id_Drink_A is 62.
    /// </summary>
    [Description("Sit_Id_Drink_A_Em_Drink_A")]
    Sit_Id_Drink_A_Em_Drink_A = 23u,
    [Description("Stand_Id_Talk_Angry_A")]
    Stand_Id_Talk_Angry_A = 24u,
    /// <summary>
    /// Here too there is no link: this is 25 and Stand_Id_Drunk_A is 60, with no shared bit or
    /// fixed offset, so turning one into the other needs an explicit mapping.
    /// </summary>
    [Description("Stand_Id_Drunk_A_Em_Talk_Drunk_A")]
    Stand_Id_Drunk_A_Em_Talk_Drunk_A = 25u,
    [Description("Stand_Id_Drink_A")]
    Stand_Id_Drink_A = 0x1au,
    [Description("Sit_Id_Sad_A")]
    Sit_Id_Sad_A = 27u,
    [Description("Stand_Id_WindowClean_A")]
    Stand_Id_WindowClean_A = 0x1cu,
    [Description("Stand_Id_Akimbo_A")]
    Stand_Id_Akimbo_A = 29u,
    [Description("Sit_Id_Angry_A")]
    Sit_Id_Angry_A = 0x1eu,
    [Description("Stand_Id_A_Em_Talk_Angry_A")]
    Stand_Id_A_Em_Talk_Angry_A = 0x1fu,
    /// <summary>
    /// 0x20 is 32, which fills the slot between 0x1f (31) and Stand_Id_Pray_A (33).
    /// </summary>
    [Description("Stand_Id_A")]
    Stand_Id_A = 0x20u,
    [Description("Stand_Id_Pray_A")]
    Stand_Id_Pray_A = 33u,
    [Description("Stand_Id_Scared_A_Em_Alert_A")]
    Stand_Id_Scared_A_Em_Alert_A = 34u,
    [Description("Stand_Id_Scared_A")]
    Stand_Id_Scared_A = 0x23u,
    [Description("Stand_Id_Sad_A")]
    Stand_Id_Sad_A = 36u,
    [Description("Stand_Id_A_Em_WeightShift_A")]
    Stand_Id_A_Em_WeightShift_A = 0x25u,
    [Description("Sit_Id_A_Em_Talk_A")]
    Sit_Id_A_Em_Talk_A = 38u,
    [Description("Sit_Id_A_Em_Clap_A")]
    Sit_Id_A_Em_Clap_A = 39u,
    [Description("Sit_Id_Sleep_A")]
    Sit_Id_Sleep_A = 40u,
    [Description("Sit_Id_A")]
    Sit_Id_A = 41u,
    [Description("Stand_Id_Talk_Drunk_A")]
    Stand_Id_Talk_Drunk_A = 42u,
    [Description("Stand_Id_Happy_A")]
    Stand_Id_Happy_A = 0x2bu,
    [Description("Stand_Id_A_Em_Salute_A")]
    Stand_Id_A_Em_Salute_A = 44u,
    [Description("Stand_Id_Guard_A")]
    Stand_Id_Guard_A = 0x2du,
    [Description("Stand_Id_Guard_A_Em_Alert_A")]
    Stand_Id_Guard_A_Em_Alert_A = 0x2eu,
    [Description("Stand_Id_Happy_A_Em_Talk_Happy_A")]
    Stand_Id_Happy_A_Em_Talk_Happy_A = 47u,
    [Description("Sit_Id_A_Em_Beckon_A")]
    Sit_Id_A_Em_Beckon_A = 48u,
    /// <summary>
    /// 0x31 is 49, the last hex literal; every later value is written in decimal.
    /// </summary>
    [Description("Stand_Id_Lean_A")]
    Stand_Id_Lean_A = 0x31u,
    [Description("Stand_Id_Cry_A")]
    Stand_Id_Cry_A = 50u,
    [Description("Stand_Id_Talk_Happy_A")]
    Stand_Id_Talk_Happy_A = 51u,
    [Description("Stand_Id_Sad_A_Em_Talk_Sad_A")]
    Stand_Id_Sad_A_Em_Talk_Sad_A = 52u,
    [Description("Stand_Id_ScholarRead_A")]
    Stand_Id_ScholarRead_A = 53u,
    [Description("Stand_Id_Nod_A")]
    Stand_Id_Nod_A = 54u,
    [Description("Stand_Id_Drunk_B_Em_Talk_Drunk_A")]
    Stand_Id_Drunk_B_Em_Talk_Drunk_A = 55u,
    [Description("Stand_Id_CounterWipe_A")]
    Stand_Id_CounterWipe_A = 56u,
    [Description("Sit_Id_Happy_A")]
    Sit_Id_Happy_A = 57u,
    [Description("Stand_Id_Guard_A_Em_Salute_A")]
    Stand_Id_Guard_A_Em_Salute_A = 58u,
    [Description("Stand_Id_DrinkBar_A")]
    Stand_Id_DrinkBar_A = 59u,
    [Description("Stand_Id_Drunk_A")]
    Stand_Id_Drunk_A = 60u,
    [Description("Stand_Id_Drunk_B")]
    Stand_Id_Drunk_B = 61u,
    [Description("Sit_Id_Drink_A")]
    Sit_Id_Drink_A = 62u,
    [Description("Stand_Id_BellyUp_A")]
    Stand_Id_BellyUp_A = 63u,
    [Description("Sit_Id_Clap_A")]
    Sit_Id_Clap_A = 64u,
    [Description("Sit_Id_Talk_A")]
    Sit_Id_Talk_A = 65u,
    [Description("Stand_Id_Talk_Sad_A")]
    Stand_Id_Talk_Sad_A = 66u,
    [Description("Stand_Id_A_Em_Talk_Drunk_A")]
    Stand_Id_A_Em_Talk_Drunk_A = 67u,
    [Description("Stand_Id_A_Em_Talk_Sad_A")]
    Stand_Id_A_Em_Talk_Sad_A = 68u,
    [Description("Stand_Id_A_Em_Talk_Happy_A")]
    Stand_Id_A_Em_Talk_Happy_A = 69u,
    /// <summary>
    /// The Music_Sit_Id members fill 70 to 81 with no gaps. A and B variants are not paired by any
    /// fixed offset: Dumbek_A is 70 and Dumbek_B 71, but Zhang_A is 77 and Zhang_B 79. These
    /// numbers also differ from NPC_MusicianInstrument, where Zhang is 1.
    /// </summary>
    [Description("Music_Sit_Id_Dumbek_A")]
    Music_Sit_Id_Dumbek_A = 70u,
    [Description("Music_Sit_Id_Dumbek_B")]
    Music_Sit_Id_Dumbek_B = 71u,
    [Description("Music_Sit_Id_Tabla_A")]
    Music_Sit_Id_Tabla_A = 72u,
    [Description("Music_Sit_Id_Tabla_B")]
    Music_Sit_Id_Tabla_B = 73u,
    [Description("Music_Sit_Id_Pungi_A")]
    Music_Sit_Id_Pungi_A = 74u,
    [Description("Music_Sit_Id_Bodhran_A")]
    Music_Sit_Id_Bodhran_A = 75u,
    [Description("Music_Sit_Id_Sitar_A")]
    Music_Sit_Id_Sitar_A = 76u,
    [Description("Music_Sit_Id_Zhang_A")]
    Music_Sit_Id_Zhang_A = 77u,
    [Description("Music_Sit_Id_Bansuri_A")]
    Music_Sit_Id_Bansuri_A = 78u,
    [Description("Music_Sit_Id_Zhang_B")]
    Music_Sit_Id_Zhang_B = 79u,
    [Description("Music_Sit_Id_Bansuri_B")]
    Music_Sit_Id_Bansuri_B = 80u,
    [Description("Music_Sit_Id_Sitar_B")]
    Music_Sit_Id_Sitar_B = 81u,
    [Description("Stand_Id_Performer_A_Em_Action_A")]
    Stand_Id_Performer_A_Em_Action_A = 82u,
    [Description("Stand_Id_Performer_A_Em_Action_B")]
    Stand_Id_Performer_A_Em_Action_B = 83u,
    /// <summary>
    /// This is its own value, 84, not a mix of the two above it. The enum has no Flags attribute,
    /// and 82 | 83 gives 83, which is Stand_Id_Performer_A_Em_Action_B.
    /// </summary>
    [Description("Stand_Id_Performer_A_Em_Action_A_B")]
    Stand_Id_Performer_A_Em_Action_A_B = 84u,
    [Description("Sit_Id_B")]
    Sit_Id_B = 85u,
    [Description("Sit_Id_C")]
    Sit_Id_C = 86u,
    [Description("Sit_Id_D")]
    Sit_Id_D = 87u,
    [Description("Sit_Id_E")]
    Sit_Id_E = 88u,
    [Description("Stand_Id_B")]
    Stand_Id_B = 89u,
    [Description("Stand_Id_C")]
    Stand_Id_C = 90u,
    [Description("Stand_Id_ArmsCrossed_A")]
    Stand_Id_ArmsCrossed_A = 91u,
    [Description("Sit_Id_ArmsCrossed_A")]
    Sit_Id_ArmsCrossed_A = 92u,
    [Description("Sit_Id_Floor_A")]
    Sit_Id_Floor_A = 93u,
    [Description("Sit_Id_Edge_B")]
    Sit_Id_Edge_B = 94u,
    [Description("Sit_Id_Fishing_A")]
    Sit_Id_Fishing_A = 95u,
    [Description("Stand_Id_Fishing_A")]
    Stand_Id_Fishing_A = 96u,
    [Description("Sit_Id_Edge_A")]
    Sit_Id_Edge_A = 97u,
    /// <summary>
    /// Juggling is 100, so 98 and 99 are unnamed, and 101 between this member and
    /// LayDown_Id_PassedOut_A is unnamed too.
    /// </summary>
    [Description("Stand_Id_Juggling_A")]
    Stand_Id_Juggling_A = 100u,
    /// <summary>
    /// LayDown_Id_PassedOut A, B and C take 102, 103 and 104 in that order.
    /// </summary>
    [Description("LayDown_Id_PassedOut_A")]
    LayDown_Id_PassedOut_A = 102u,
    [Description("LayDown_Id_PassedOut_B")]
    LayDown_Id_PassedOut_B = 103u,
    [Description("LayDown_Id_PassedOut_C")]
    LayDown_Id_PassedOut_C = 104u,
    [Description("Stand_Id_Fishing_A_Em_Lookaround_A")]
    Stand_Id_Fishing_A_Em_Lookaround_A = 105u,
    [Description("Sit_Id_Fishing_A_Em_Lookaround_A")]
    Sit_Id_Fishing_A_Em_Lookaround_A = 106u,
    [Description("Stand_Id_Fishing_A_Em_Pull_A")]
    Stand_Id_Fishing_A_Em_Pull_A = 107u,
    [Description("Sit_Id_Edge_B_Em_Lookaround_A")]
    Sit_Id_Edge_B_Em_Lookaround_A = 108u,
    [Description("Sit_Id_Edge_A_Em_Rubnose_A")]
    Sit_Id_Edge_A_Em_Rubnose_A = 109u,
    [Description("Sit_Id_Fishing_A_Em_Bitting_A")]
    Sit_Id_Fishing_A_Em_Bitting_A = 110u,
    [Description("Kneel_Id_A_Em_Bow_A")]
    Kneel_Id_A_Em_Bow_A = 111u,
    [Description("Kneel_Id_A_Em_Bow_B")]
    Kneel_Id_A_Em_Bow_B = 112u,
    [Description("Kneel_Id_A")]
    Kneel_Id_A = 113u,
    [Description("Sit_Id_Floor_Squat_A")]
    Sit_Id_Floor_Squat_A = 114u,
    [Description("Sit_Id_Floor_Ready_A")]
    Sit_Id_Floor_Ready_A = 115u,
    [Description("Sit_Id_Floor_Lounge_A")]
    Sit_Id_Floor_Lounge_A = 116u,
    [Description("Sit_Id_Floor_Kneel_A")]
    Sit_Id_Floor_Kneel_A = 117u,
    [Description("Stand_Id_A_Em_Talk_Angry_B")]
    Stand_Id_A_Em_Talk_Angry_B = 118u,
    [Description("Stand_Id_A_Em_Talk_Angry_C")]
    Stand_Id_A_Em_Talk_Angry_C = 119u,
    [Description("Stand_Id_Angry_Tense")]
    Stand_Id_Angry_Tense = 120u,
    [Description("Stand_Id_Begging")]
    Stand_Id_Begging = 121u,
    [Description("Stand_Id_DishWashing_A")]
    Stand_Id_DishWashing_A = 122u,
    [Description("Stand_Id_A_Em_Talk_Sneaky_A")]
    Stand_Id_A_Em_Talk_Sneaky_A = 123u,
    [Description("Stand_Id_Impatient_A")]
    Stand_Id_Impatient_A = 124u,
    /// <summary>
    /// 125 is the highest value. C# accepts two members with the same number, and ToString would
    /// then return only one of their names, so a new member needs an unused value.
    /// </summary>
    [Description("Stand_Id_A_Em_Talk_Neutral_A")]
    Stand_Id_A_Em_Talk_Neutral_A = 125u
}
