/*
 * One item stored in a bank, linked to its tab by TabIid, with quantity, level, an optional date
 * added and properties.
 */
#region Using Directives

using System;
using CalroZo.Sdk.Properties;

#endregion

namespace CalroZo.Sdk.Ddo;

public interface IBankItem
{
    int Index { get; }

    long Id { get; }

    long TabIid { get; }

    int Quantity { get; }

    int MinLevel { get; }

    DateTime? DateAdded { get; }

    IPropertyCollection Properties { get; }
}
