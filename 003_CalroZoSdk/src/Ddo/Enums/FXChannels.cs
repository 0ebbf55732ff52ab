/*
 * Numbers effect channels as uint values, each with a Description string matching its member name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x2300003E)]
public enum FXChannels : uint
{
    /// <summary>
    /// Zero is Invalid, so an unset or default value lands here.
    /// </summary>
    [Description("Invalid")]
    Invalid = 0,
    [Description("gore")]
    gore = 1,
    [Description("BloodColor")]
    BloodColor = 2,
    [Description("FootStepSounds")]
    FootStepSounds = 3,
    [Description("FootStepParticles")]
    FootStepParticles = 4,
    [Description("PlayerMusic")]
    PlayerMusic = 5,
}
