/*
 * One page of auction listings for an auction house type, with the current page and the total page
 * count.
 */
#region Using Directives

using System.Collections.Generic;
using CalroZo.Sdk.Ddo.Enums;

#endregion

namespace CalroZo.Sdk.Ddo;

public interface IAuctionListMessage
{
    AuctionType AuctionHouseType { get; }
    uint PagesTotal { get; }
    uint CurrentPage { get; }
    List<IAuctionItem> AuctionItems { get; }
}
