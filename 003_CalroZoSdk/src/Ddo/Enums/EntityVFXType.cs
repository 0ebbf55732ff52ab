/*
 * Names the kinds of entity visual effect as contiguous uint values 1 to 6. There is no Invalid
 * member, and 0, the default value, has no name.
 */
namespace CalroZo.Sdk.Ddo.Enums
{
    [Properties.EnumSource(587202865)]
    public enum EntityVFXType : uint
    {
        [System.ComponentModel.Description("OpacityModify")]
        OpacityModify = 0x1,
        [System.ComponentModel.Description("ToonSilhouette")]
        ToonSilhouette = 0x2,
        [System.ComponentModel.Description("AmbientLightBoost")]
        AmbientLightBoost = 0x3,
        [System.ComponentModel.Description("ColorModify")]
        ColorModify = 0x4,
        [System.ComponentModel.Description("Rotate")]
        Rotate = 0x5,
        [System.ComponentModel.Description("LightShaft")]
        LightShaft = 0x6
    }
}
