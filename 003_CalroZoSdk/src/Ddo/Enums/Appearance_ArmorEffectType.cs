/*
 * Names the armor visual effect values as a uint enum, with Description text matching each member
 * name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(0x230002F2u)]
    public enum Appearance_ArmorEffectType : uint
    {
        /// <summary>
        /// Zero is Invalid, so a default-initialized field reads as Invalid.
        /// </summary>
        [Description("Invalid")]
        Invalid = 0u,

        [Description("ShadowArmorEffect")]
        ShadowArmorEffect = 1u,

        [Description("NoArmorEffect")]
        NoArmorEffect = 2u
    }
}
