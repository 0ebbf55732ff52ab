/*
 * Names environment types. Wet and Dusty take 1 and 2, then thirteen Plane_ members follow, and
 * each Description repeats its member name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202897)]
public enum Effect_Environment_Type : uint
{
    [Description("Invalid")]
    Invalid = 0,
    [Description("Wet")]
    Wet = 1,
    [Description("Dusty")]
    Dusty = 2,
    /// <summary>
    /// Every value from 3 to 15 is a Plane_ member, and 15 is the highest value.
    /// </summary>
    [Description("Plane_Dolurrh")]
    Plane_Dolurrh = 3,
    [Description("Plane_Mabar")]
    Plane_Mabar = 4,
    [Description("Plane_Risia")]
    Plane_Risia = 5,
    [Description("Plane_Daanvi")]
    Plane_Daanvi = 6,
    [Description("Plane_Fernia")]
    Plane_Fernia = 7,
    [Description("Plane_Xoriat")]
    Plane_Xoriat = 8,
    [Description("Plane_Syrania")]
    Plane_Syrania = 9,
    [Description("Plane_DalQuor")]
    Plane_DalQuor = 10,
    [Description("Plane_Shavarath")]
    Plane_Shavarath = 11,
    [Description("Plane_Thelanis")]
    Plane_Thelanis = 12,
    [Description("Plane_Lamannia")]
    Plane_Lamannia = 13,
    [Description("Plane_Irian")]
    Plane_Irian = 14,
    [Description("Plane_Kythri")]
    Plane_Kythri = 15
}
