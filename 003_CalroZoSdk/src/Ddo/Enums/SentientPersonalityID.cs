/*
 * Names fifteen sentient personality kinds as uint values 0 through 14, with no gaps, each
 * carrying a Description identical to its member name.
 */
#nullable disable
using System.ComponentModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203356u)]
public enum SentientPersonalityID : uint
{
    /// <summary>
    /// Undef is 0, the type's default, so an unset field or a zero read from data lands here rather
    /// than on a real personality.
    /// </summary>
    [Description("Undef")]
    Undef = 0u,
    [Description("Adventurous")]
    Adventurous = 1u,
    [Description("Sarcastic")]
    Sarcastic = 2u,
    [Description("Decisive")]
    Decisive = 3u,
    [Description("Sinister")]
    Sinister = 4u,
    [Description("Boisterous")]
    Boisterous = 5u,
    [Description("Cowardly")]
    Cowardly = 6u,
    [Description("Kobold")]
    Kobold = 7u,
    [Description("Blackrazor")]
    Blackrazor = 8u,
    [Description("Wave")]
    Wave = 9u,
    [Description("Whelm")]
    Whelm = 10u,
    [Description("Dragon")]
    Dragon = 11u,
    [Description("Lizardfolk")]
    Lizardfolk = 12u,
    [Description("BlackAbbot")]
    BlackAbbot = 13u,
    [Description("Assistant")]
    Assistant = 14u
}
