/*
 * Holds a property and its test values, which code in the same assembly sets.
 */
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Common;

public class WhenTestData
{
    public IProperty? WhenProperty { get; internal set; } = null;

    public IReadOnlyList<uint> WhenData { get; internal set; } = null!;
}
