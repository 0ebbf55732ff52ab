/*
 * Lists seven sort orders as consecutive uint codes 0 to 6, each with a Description equal to its
 * member name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203362)]
public enum CharGenSort : uint
{
    [Description("Alphabetical")]
    Alphabetical = 0,
    /// <summary>
    /// Each reversed order follows its forward order by one: Alphabetical 0 and ReverseAlphabetical
    /// 1, Class 5 and ReverseClass 6.
    /// </summary>
    [Description("ReverseAlphabetical")]
    ReverseAlphabetical = 1,
    [Description("MaxLevel")]
    MaxLevel = 2,
    [Description("MinLevel")]
    MinLevel = 3,
    [Description("LastLogin")]
    LastLogin = 4,
    [Description("Class")]
    Class = 5,
    [Description("ReverseClass")]
    ReverseClass = 6
}
