/*
 * Gives camera controller names consecutive uint values 0 to 4. Invalid is 0 and is therefore what
 * default(CameraController) holds.
 */
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202673)]
public enum CameraController : uint
{
    [System.ComponentModel.Description("Invalid")]
    Invalid = 0,

    [System.ComponentModel.Description("Cinematic")]
    Cinematic = 1,

    [System.ComponentModel.Description("FirstPerson")]
    FirstPerson = 2,

    [System.ComponentModel.Description("ThirdPerson")]
    ThirdPerson = 3,

    [System.ComponentModel.Description("Flight")]
    Flight = 4
}
