/*
 * A uint enum with one member, Default, which is not default(BlockAllocationRegion), since that is
 * 0.
 */
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203028)]
public enum BlockAllocationRegion : uint
{
    [System.ComponentModel.Description("Default")]
    Default = 268435457
}
