/*
 * A bank of a given BankType, shown as a read-only collection of tabs.
 */
#region Using Directives

using System.Collections.Generic;
using CalroZo.Sdk.Ddo.Enums;

#endregion

namespace CalroZo.Sdk.Ddo;

public interface IBank
{
    BankType BankType { get; }

    IReadOnlyCollection<IBankTab> Tabs { get; }
}
