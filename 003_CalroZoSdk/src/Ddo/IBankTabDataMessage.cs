namespace CalroZo.Sdk.Ddo;

using System.Collections.Generic;
using CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Header describing the tab layout of a bank, sent before tab contents.
/// </summary>
public interface IBankTabDataMessage : ICloneable
{
    /// <summary>
    /// TabCount is sent alongside Tabs and need not be assumed equal to the collection size.
    /// </summary>
    BankType BankType { get; }
    int TabCount { get; }
    IReadOnlyCollection<IBankTab> Tabs { get; }
}
