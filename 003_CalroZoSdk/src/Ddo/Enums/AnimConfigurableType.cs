/*
 * Names the animation-configurable categories as contiguous uint values 0 to 7, each with a
 * Description equal to its name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x2300018fU)]
public enum AnimConfigurableType : uint
{
    /// <summary>
    /// Invalid is 0, so an unset or default value reads as Invalid rather than as a real category.
    /// </summary>
    [Description("Invalid")]
    Invalid = 0U,
    [Description("GearSet")]
    GearSet = 1U,
    [Description("Helmet")]
    Helmet = 2U,
    [Description("BaseBody")]
    BaseBody = 3U,
    [Description("AnimationMode")]
    AnimationMode = 4U,
    [Description("ShieldHoldingLocation")]
    ShieldHoldingLocation = 5U,
    [Description("RightHandHoldingLocation")]
    RightHandHoldingLocation = 6U,
    [Description("LeftHandHoldingLocation")]
    LeftHandHoldingLocation = 7U,
}
