/*
 * Names four visibility levels for an enemy target as consecutive uint values 0 to 3, with 0
 * reserved for Invalid, which is also the default value.
 */
namespace CalroZo.Sdk.Ddo.Enums
{
    [Properties.EnumSource(587202991)]
    public enum EnemyTargetVisibility : uint
    {
        [System.ComponentModel.Description("Invalid")]
        Invalid = 0x0,
        [System.ComponentModel.Description("Invisible")]
        Invisible = 0x1,
        [System.ComponentModel.Description("Concealed")]
        Concealed = 0x2,
        [System.ComponentModel.Description("Visible")]
        Visible = 0x3
    }
}
