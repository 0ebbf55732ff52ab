/*
 * Lists named ambient-sound environment values as unsigned 32-bit members, each paired with a
 * Description string identical to its name, and tags the type with an EnumSource id.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x23000022U)]
public enum AmbientSount : uint
{
    /// <summary>
    /// The 18 values run without gaps from 0x10000072 to 0x10000083, but room size is not ordered
    /// by value, so size or environment cannot be worked out by arithmetic; no member is 0, so
    /// default(AmbientSount) has no name.
    /// </summary>
    [Description("env_cave_small")]
    env_cave_small = 0x10000072U,
    [Description("env_cave_large")]
    env_cave_large = 0x10000073U,
    [Description("env_sewer_large")]
    env_sewer_large = 0x10000074U,
    [Description("env_mcave_large")]
    env_mcave_large = 0x10000075U,
    [Description("env_mcave_small")]
    env_mcave_small = 0x10000076U,
    [Description("env_hallway_medium")]
    env_hallway_medium = 0x10000077U,
    [Description("env_cave_medium")]
    env_cave_medium = 0x10000078U,
    [Description("env_pipe_small")]
    env_pipe_small = 0x10000079U,
    [Description("env_hallway_large")]
    env_hallway_large = 0x1000007aU,
    [Description("env_sewer_medium")]
    env_sewer_medium = 0x1000007bU,
    [Description("env_mcave_medium")]
    env_mcave_medium = 0x1000007cU,
    [Description("env_sewer_small")]
    env_sewer_small = 0x1000007dU,
    [Description("env_pipe_large")]
    env_pipe_large = 0x1000007eU,
    [Description("env_hallway_small")]
    env_hallway_small = 0x1000007fU,
    [Description("env_pipe_medium")]
    env_pipe_medium = 0x10000080U,
    [Description("env_mroom_small")]
    env_mroom_small = 0x10000081U,
    [Description("env_mroom_large")]
    env_mroom_large = 0x10000082U,
    [Description("env_mroom_medium")]
    env_mroom_medium = 0x10000083U,
}
