/*
 * Defines one screen type, PlayerVitals, with a fixed uint code and a matching Description.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums
{
    [CalroZo.Sdk.Properties.EnumSource(587203070)]
    public enum UILCD_ScreenType : uint
    {
        [Description("PlayerVitals")] PlayerVitals = 268435457u,
    }
}
