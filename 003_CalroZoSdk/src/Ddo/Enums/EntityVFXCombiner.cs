/*
 * Names the ways a visual effect value is combined, as contiguous uint values 1 to 7. No member
 * has value 0, so default(EntityVFXCombiner) is an unnamed value rather than any of these
 * operations.
 */
namespace CalroZo.Sdk.Ddo.Enums
{
    [Properties.EnumSource(587202866)]
    public enum EntityVFXCombiner : uint
    {
        [System.ComponentModel.Description("ReverseSubtract")]
        ReverseSubtract = 0x1,
        [System.ComponentModel.Description("Subtract")]
        Subtract = 0x2,
        [System.ComponentModel.Description("Max")]
        Max = 0x3,
        [System.ComponentModel.Description("Add")]
        Add = 0x4,
        [System.ComponentModel.Description("Multiply")]
        Multiply = 0x5,
        [System.ComponentModel.Description("Min")]
        Min = 0x6,
        [System.ComponentModel.Description("Replace")]
        Replace = 0x7
    }
}
