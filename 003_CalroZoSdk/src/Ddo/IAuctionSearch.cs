/*
 * Holds the criteria of an auction search as read-only values, mixing text, level, type and
 * property filters; AuctionType here is a uint, not the enum that IAuctionListMessage uses.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Properties;

#endregion

namespace CalroZo.Sdk.Ddo;

public interface IAuctionSearch
{
    string SearchString { get; }

    int MinLevel { get; }

    int MaxLevel { get; }

    uint SortPropertyId { get; }

    bool BuyoutOnly { get; }

    uint AuctionType { get; }
    string SearchablePropertyName { get; }

    bool MatchPhrase { get; }
    IPropertyCollection SearchProperties { get; }
    List<uint> SearchTypes { get; }
    Type BackingType { get; }
}
