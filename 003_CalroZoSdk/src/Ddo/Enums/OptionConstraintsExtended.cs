/*
 * Lists alignment and gender constraints from 0 to 12 with no gaps. Each Not alignment member is 5
 * above its Only partner, as with OnlyGood 1 and NotGood 6, or OnlyChaotic 5 and NotChaotic 10.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203348U)]
public enum OptionConstraintsExtended : uint
{
    [Description("Invalid")]
    Invalid,
    [Description("OnlyGood")]
    OnlyGood = 1u,
    [Description("OnlyNeutral")]
    OnlyNeutral = 2u,
    [Description("OnlyEvil")]
    OnlyEvil = 3u,
    [Description("OnlyLawful")]
    OnlyLawful = 4u,
    [Description("OnlyChaotic")]
    OnlyChaotic = 5u,
    [Description("NotGood")]
    NotGood = 6u,
    [Description("NotNeutral")]
    NotNeutral = 7u,
    [Description("NotEvil")]
    NotEvil = 8u,
    [Description("NotLawful")]
    NotLawful = 9u,
    [Description("NotChaotic")]
    NotChaotic = 0xAu,
    /// <summary>
    /// OnlyMale (0xB, 11) and OnlyFemale (0xC, 12) have no Not partners.
    /// </summary>
    [Description("OnlyMale")]
    OnlyMale = 0xBu,
    [Description("OnlyFemale")]
    OnlyFemale = 0xCu
}
