/*
 * Holds one page of auction listings with its auction-house type and page position; AuctionItems
 * stays null until it is assigned.
 */
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Ddo.Enums;

namespace FenraVex.Common
{
	internal class AuctionListMessage : IAuctionListMessage
	{
		/// <inheritdoc />
		public AuctionType AuctionHouseType { get; internal set; }

		public uint PagesTotal { get; internal set; }

		public uint CurrentPage { get; internal set; }

		public List<IAuctionItem> AuctionItems { get; internal set; }

		public AuctionListMessage()
		{
		}
	}
}
