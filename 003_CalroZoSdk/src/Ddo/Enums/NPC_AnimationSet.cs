/*
 * Lists NPC animation sets as uint values with Invalid at 0. Values 0 to 0xB run without gaps,
 * then jump to Angry at 0x11, leaving 0xC to 0x10 unnamed; a cast from one of those still gives an
 * unnamed value.
 */
namespace CalroZo.Sdk.Ddo.Enums;

using CalroZo.Sdk.Properties;
using System.ComponentModel;

[EnumSource(587202836)]
public enum NPC_AnimationSet : uint {
    [Description("Invalid")]
    Invalid = 0x0,
    [Description("Happy")]
    Happy = 0x1,
    [Description("Confident")]
    Confident = 0x2,
    [Description("Sad")]
    Sad = 0x3,
    [Description("Drunk")]
    Drunk = 0x4,
    [Description("Heavy")]
    Heavy = 0x5,
    [Description("Flute")]
    Flute = 0x6,
    [Description("Scared")]
    Scared = 0x7,
    [Description("Old")]
    Old = 0x8,
    [Description("Graceful")]
    Graceful = 0x9,
    [Description("Soldier")]
    Soldier = 0xA,
    [Description("Injured")]
    Injured = 0xB,
    [Description("Angry")]
    Angry = 0x11,
    [Description("Neutral")]
    Neutral = 0x12,
    [Description("Sneaky")]
    Sneaky = 0x13,
}
