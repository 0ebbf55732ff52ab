/*
 * Read-only bank contents for one tab page, with capacity and paging counts; through ICloneable a
 * caller can get a copy.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using CalroZo.Sdk.Ddo.Enums;

#endregion

namespace CalroZo.Sdk.Ddo;

public interface IBankDataMessage : ICloneable
{
    int Capacity { get; }

    int ItemsInTab { get; }

    int TabPages { get; }

    int CurrentTabPage { get; }

    BankType BankType { get; }

    int TotalItems { get; }

    IReadOnlyCollection<IBankItem> Items { get; }
}
