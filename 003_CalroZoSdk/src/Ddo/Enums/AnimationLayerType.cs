/*
 * Names animation layer types as uint values with lowercase Description strings matching each
 * member name, under an EnumSource id on the type; values are sparse, so only the listed numbers
 * carry a name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x2300012fU)]
public enum AnimationLayerType : uint
{
    /// <summary>
    /// No member is 0, since the lowest is idle at 0x0a (10), so default(AnimationLayerType)
    /// matches no name.
    /// </summary>
    [Description("idle")]
    idle = 0x0000000aU,
    [Description("idle_turn")]
    idle_turn = 0x0000000bU,
    [Description("idle_special")]
    idle_special = 0x0000000cU,
    [Description("cower_idle")]
    cower_idle = 0x0000000dU,
    [Description("idle_combat")]
    idle_combat = 0x00000010U,
    [Description("emote_below_movement")]
    emote_below_movement = 0x00000012U,
    [Description("movement")]
    movement = 0x00000014U,
    [Description("idle_combat_plus")]
    idle_combat_plus = 0x00000017U,
    [Description("emote_idle")]
    emote_idle = 0x0000001bU,
    [Description("emote")]
    emote = 0x0000001eU,
    [Description("attack_block")]
    attack_block = 0x00000025U,
    [Description("attack_impact")]
    attack_impact = 0x00000027U,
    [Description("attack")]
    attack = 0x00000028U,
    [Description("attack_repeatingxbow")]
    attack_repeatingxbow = 0x00000029U,
    [Description("stun_low")]
    stun_low = 0x00000046U,
    /// <summary>
    /// Each status block takes a decimal decade with its out, idle and in members at offsets 0, 1
    /// and 2: dance starts at 0x5a (90) and entangled at 0x64 (100), then knockdown, stun, sleep
    /// and paralyze start at 110, 120, 130 and 140.
    /// </summary>
    [Description("dance_out")]
    dance_out = 0x0000005aU,
    [Description("dance_idle")]
    dance_idle = 0x0000005bU,
    [Description("dance_in")]
    dance_in = 0x0000005cU,
    [Description("entangled_out")]
    entangled_out = 0x00000064U,
    [Description("entangled_idle")]
    entangled_idle = 0x00000065U,
    [Description("entangled_in")]
    entangled_in = 0x00000066U,
    [Description("knockdown_out")]
    knockdown_out = 0x0000006eU,
    [Description("knockdown_idle")]
    knockdown_idle = 0x0000006fU,
    [Description("knockdown_in")]
    knockdown_in = 0x00000070U,
    /// <summary>
    /// knockdown_block and knockdown_block_impact sit at 0x73 and 0x74 (115 and 116), inside the
    /// knockdown decade but after its out, idle and in members.
    /// </summary>
    [Description("knockdown_block")]
    knockdown_block = 0x00000073U,
    [Description("knockdown_block_impact")]
    knockdown_block_impact = 0x00000074U,
    [Description("stun_out")]
    stun_out = 0x00000078U,
    [Description("stun_idle")]
    stun_idle = 0x00000079U,
    [Description("stun_in")]
    stun_in = 0x0000007aU,
    [Description("sleep_out")]
    sleep_out = 0x00000082U,
    [Description("sleep_idle")]
    sleep_idle = 0x00000083U,
    [Description("sleep_in")]
    sleep_in = 0x00000084U,
    [Description("paralyze_out")]
    paralyze_out = 0x0000008cU,
    [Description("paralyze_idle")]
    paralyze_idle = 0x0000008dU,
    [Description("paralyze_in")]
    paralyze_in = 0x0000008eU,
    [Description("death")]
    death = 0x000000beU,
    [Description("chargen")]
    chargen = 0x000000c8U,
}
