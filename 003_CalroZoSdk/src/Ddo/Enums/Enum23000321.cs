/*
 * Five consecutive uint values, Undef at 0 then Forward, Right, Left and Back at 1 to 4; Left
 * follows Right, so adding one does not step around in a circle.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587203361u)]
    public enum Enum23000321: uint
    {
        [Description("Undef")]
        Undef = 0u,
        [Description("Forward")]
        Forward = 1u,
        [Description("Right")]
        Right = 2u,
        [Description("Left")]
        Left = 3u,
        [Description("Back")]
        Back = 4u,
    }
}
