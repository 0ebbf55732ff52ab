/*
 * Names the axis a rotation effect turns about, as uint values 1 to 9 that interleave local, world
 * and custom axes rather than grouping them.
 */
namespace CalroZo.Sdk.Ddo.Enums
{
    [Properties.EnumSource(587202993)]
    public enum EntityVFXRotationAxis : uint
    {
        [System.ComponentModel.Description("CustomLocalAxis")]
        CustomLocalAxis = 0x1,
        [System.ComponentModel.Description("LocalX")]
        LocalX = 0x2,
        [System.ComponentModel.Description("LocalY")]
        LocalY = 0x3,
        [System.ComponentModel.Description("WorldX")]
        WorldX = 0x4,
        [System.ComponentModel.Description("LocalZ")]
        LocalZ = 0x5,
        [System.ComponentModel.Description("WorldY")]
        WorldY = 0x6,
        [System.ComponentModel.Description("WorldZ")]
        WorldZ = 0x7,
        [System.ComponentModel.Description("CustomWorldAxis")]
        CustomWorldAxis = 0x8,
        /// <summary>
        /// Invalid is 0x9, not 0; default(EntityVFXRotationAxis) is 0, which matches no member, so
        /// a comparison with Invalid does not catch an unset value.
        /// </summary>
        [System.ComponentModel.Description("Invalid")]
        Invalid = 0x9
    }
}
