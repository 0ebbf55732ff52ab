/*
 * Builds one auction listing from two raw property lists. The constructor wraps the lists in named
 * collections, picks the item's MelKey and then reads the auction fields. AdjustTimeLeft is a
 * separate step that must run before CreatedUtc and ExpirationUtc hold real times; until then they
 * keep their default value.
 */
using FenraVex.Common.Extensions;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Properties;
using PropertyCollection = 죮.PropertyCollection;

namespace FenraVex.Common
{
	internal class AuctionItem : IAuctionItem
	{
		/// <inheritdoc />
		public string ItemName { get; internal set; }

		/// <inheritdoc />
		public long AuctionId { get; internal set; }

		/// <inheritdoc />
		public int? AuctionType { get; internal set; }

		/// <summary>
		/// Maps AuctionType 1 to 5 and 2 to 3; any other value, including null, gives 0.
		/// </summary>
		public int? CurrencyType => AuctionType switch
		{
			1 => 5,
			2 => 3,
			_ => 0
		};

		/// <inheritdoc />
		public long ItemId { get; internal set; }

		/// <inheritdoc />
		public int? Duration { get; internal set; }

		/// <inheritdoc />
		public DateTime CreatedUtc { get; internal set; }

		/// <inheritdoc />
		public DateTime ExpirationUtc { get; internal set; }

		/// <inheritdoc />
		public int? InitialPrice { get; internal set; }

		/// <inheritdoc />
		public int? CurrentBid { get; internal set; }

		/// <inheritdoc />
		public int? BuyoutPrice { get; internal set; }

		/// <inheritdoc />
		public byte? IsBound { get; internal set; }

		/// <inheritdoc />
		public uint? MelKey { get; internal set; }

		/// <inheritdoc />
		public IPropertyCollection ItemProperties { get; internal set; }

		/// <inheritdoc />
		public IPropertyCollection AuctionProperties { get; set; }

		public AuctionItem(List<IProperty> auctionProperties, List<IProperty>? itemProperties)
		{
			AuctionProperties = new PropertyCollection("Auction Properties", auctionProperties);
			ItemProperties = new PropertyCollection("Item Properties", itemProperties);
			// The property 268449730 wins whenever it has a value. Property 1271 is used only when
			// it is greater than zero, so a null or non-positive fallback leaves MelKey null.
			if (itemProperties != null)
			{
				var melKey = ItemProperties.GetInt32PropertyValue(268449730);
				if (melKey.HasValue)
				{
					MelKey = Convert.ToUInt32(melKey);
				}
				else
				{
					melKey = ItemProperties.GetInt32PropertyValue(1271);
					if (melKey > 0)
					{
						MelKey = Convert.ToUInt32(melKey);
					}
				}
			}

			// AuctionType stays null when the enum property is absent.
			var auctionType = AuctionProperties.GetEnumProperty(268466729)?.UInt32Value;
			if (auctionType != null)
			{
				AuctionType = (int)auctionType.Value;
			}

			// These reads call .Value on nullable results, so construction throws if any of these
			// auction properties is missing. Duration on the last line is the only optional one.
			AuctionId = AuctionProperties.GetInt64PropertyValue(268450332)!.Value;
			var leftProp = AuctionProperties.GetInt32PropertyValue(268447153)!;
			InitialPrice = leftProp.Value;
			var rightProp = AuctionProperties.GetInt32PropertyValue(268447245)!;
			CurrentBid = rightProp.Value;
			var boProp = AuctionProperties.GetInt32PropertyValue(268447154)!;
			BuyoutPrice = boProp.Value;
			IsBound = AuctionProperties.GetBytePropertyValue(268466790)!.Value;
			ItemId = AuctionProperties.GetInt64PropertyValue(268447155)!.Value;
			ItemName = ItemProperties.GetStringInfoProperty(268441770)!.Text;
			Duration = AuctionProperties.GetInt32PropertyValue(268447122);
		}

		/// <summary>
		/// Treats msconfigvalue and the auction's stored double as times in seconds and dates
		/// creation back by their difference. For example, 1000 and 400 give 600, so CreatedUtc is
		/// 600 seconds before now. ExpirationUtc is then CreatedUtc plus the duration property,
		/// which must be present here even though Duration itself may be null.
		/// </summary>
		public void AdjustTimeLeft(double msconfigvalue)
		{
			double temp = AuctionProperties.GetDoublePropertyValue(0x10002E01)!.Value;
			double tempAdjust = msconfigvalue - temp;
			CreatedUtc = DateTime.UtcNow.AddSeconds(tempAdjust * -1);
			ExpirationUtc = CreatedUtc.AddSeconds(AuctionProperties.GetInt32PropertyValue(268447122)!.Value);
		}

		/// <inheritdoc />
		public override string ToString()
		{
			return ItemName;
		}
	}
}
