/*
 * Names server event kinds as uint values, each with a Description identical to its member name,
 * and tags the enum with its own EnumSource number.
 */
#nullable disable
using System.ComponentModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203381u)]
public enum ServerEventType : uint
{
    [Description("Undef")]
    Undef = 0u,
    [Description("All")]
    All = 1u,
    [Description("ServerStartup")]
    ServerStartup = 2u,
    [Description("ServerShutdown")]
    ServerShutdown = 3u,
    [Description("ServerShutdownError")]
    ServerShutdownError = 4u,
    [Description("WSLContextCrash")]
    WSLContextCrash = 5u,
    [Description("ServerRestart")]
    ServerRestart = 6u,
    [Description("WorldPropertyChange")]
    WorldPropertyChange = 7u,
    /// <summary>
    /// No member holds 8, so casting 8 to this type gives an unnamed value whose ToString is "8".
    /// </summary>
    [Description("PerformanceReport")]
    PerformanceReport = 9u
}
