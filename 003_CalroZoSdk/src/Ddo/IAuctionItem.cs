/*
 * Read-only view of one auction listing, with ids, prices, binding, timing and the item's
 * properties. Prices and type codes are nullable ints, so a missing value is null rather than
 * zero.
 */
#region Using Directives

using System;
using CalroZo.Sdk.Properties;

#endregion

namespace CalroZo.Sdk.Ddo;

/// <summary>
/// Auction item in DDO.
/// </summary>
public interface IAuctionItem
{
    long AuctionId { get; }
    int? InitialPrice { get; }
    int? CurrentBid { get; }
    int? AuctionType { get; }
    int? CurrencyType { get; }
    int? BuyoutPrice { get; }
    byte? IsBound { get; }
    long ItemId { get; }
    int? Duration { get; }
    DateTime CreatedUtc { get; }
    DateTime ExpirationUtc { get; }
    IPropertyCollection ItemProperties { get; }
    string ItemName { get; }
}
