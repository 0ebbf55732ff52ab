/*
 * Two uint values, Invalid at 0 and TestArtAssetMapping at 1, each described by its name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587203058u)]
    public enum Enum230001F2: uint
    {
        [Description("Invalid")]
        Invalid = 0u,
        [Description("TestArtAssetMapping")]
        TestArtAssetMapping = 1u,
    }
}
