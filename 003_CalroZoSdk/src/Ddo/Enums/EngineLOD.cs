/*
 * Names engine detail levels as consecutive uint values 0 to 3; 0 is Invalid, so a
 * default-initialized field reads as Invalid rather than Far.
 */
namespace CalroZo.Sdk.Ddo.Enums
{
    [Properties.EnumSource(587202677)]
    public enum EngineLOD : uint
    {
        [System.ComponentModel.Description("Invalid")]
        Invalid = 0x0,
        [System.ComponentModel.Description("Far")]
        Far = 0x1,
        [System.ComponentModel.Description("Minimal")]
        Minimal = 0x2,
        [System.ComponentModel.Description("Near")]
        Near = 0x3
    }
}
