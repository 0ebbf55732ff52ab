/*
 * Names the ways an entity can be created as uint values with 0 as Invalid. Each other member name
 * combines Unique or Shared, a Dynamic, Static or ClientOnly part, and Mobile, Immobile or Rigid.
 */
namespace CalroZo.Sdk.Ddo.Enums
{
    [Properties.EnumSource(587202752)]
    public enum EntityCreationType : uint
    {
        [System.ComponentModel.Description("Invalid")]
        Invalid = 0x0,
        [System.ComponentModel.Description("UniqueDynamicMobile")]
        UniqueDynamicMobile = 0x1,
        [System.ComponentModel.Description("UniqueClientOnlyMobile")]
        UniqueClientOnlyMobile = 0x2,
        [System.ComponentModel.Description("SharedClientOnlyImmobile")]
        SharedClientOnlyImmobile = 0x3,
        [System.ComponentModel.Description("UniqueClientOnlyRigid")]
        UniqueClientOnlyRigid = 0x4,
        [System.ComponentModel.Description("SharedStaticImmobile")]
        SharedStaticImmobile = 0x5,
        /// <summary>
        /// Value 6 is skipped between SharedStaticImmobile and UniqueClientOnlyImmobile, so the
        /// members are not contiguous and a cast of 6 yields an unnamed value.
        /// </summary>
        [System.ComponentModel.Description("UniqueClientOnlyImmobile")]
        UniqueClientOnlyImmobile = 0x7,
        [System.ComponentModel.Description("UniqueStaticImmobile")]
        UniqueStaticImmobile = 0x8,
        [System.ComponentModel.Description("SharedClientOnlyRigid")]
        SharedClientOnlyRigid = 0x9,
        [System.ComponentModel.Description("UniqueDynamicImmobile")]
        UniqueDynamicImmobile = 0xA
    }
}
