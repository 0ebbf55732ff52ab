/*
 * Turns an auction search request, given as a property collection, into typed filter values. The
 * second constructor stores the sort id and the properties and then runs ParseSearch, which fills
 * every other property. The parameterless constructor runs no parsing, so SearchTypes and the
 * other properties keep their default values. GetType maps the four single-filter property ids to
 * their enum types and returns null for any other id.
 */
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk.Enums;
using CalroZo.Sdk.Properties;

namespace FenraVex.Common
{
	internal class AuctionSearch : IAuctionSearch
	{
		public AuctionSearch()
		{
		}

		public AuctionSearch(uint objectClass, IPropertyCollection searchProperties)
		{
			SortPropertyId = objectClass;
			SearchProperties = searchProperties;
			ParseSearch();
		}

		/// <inheritdoc />
		public string SearchString { get; internal set; }

		/// <inheritdoc />
		public uint AuctionType { get; internal set; }

		/// <inheritdoc />
		public bool BuyoutOnly { get; internal set; }

		/// <inheritdoc />
		public uint SortPropertyId { get; internal set; }

		/// <inheritdoc />
		public int MinLevel { get; internal set; }

		/// <inheritdoc />
		public int MaxLevel { get; internal set; }

		/// <inheritdoc />
		public string SearchablePropertyName { get; internal set; }

		/// <inheritdoc />
		public bool MatchPhrase { get; internal set; }

		/// <inheritdoc />
		public IPropertyCollection SearchProperties { get; internal set; }

		public List<uint> SearchTypes { get; internal set; }

		public Type BackingType { get; internal set; }

		private void ParseSearch()
		{
			// AuctionType is 0 when the property is absent; BuyoutOnly is true only when the byte
			// is exactly 1.
			AuctionType = SearchProperties.GetEnumProperty(0x10007A29)?.UInt32Value ?? 0;
			BuyoutOnly = SearchProperties.GetBytePropertyValue(0x10003735) == 1;
			// The search text comes in one of two layouts. In the nested layout MatchPhrase is
			// false even when no text is found. In the direct layout MatchPhrase is true. If
			// neither array exists, MatchPhrase stays false.
			var containerArray = SearchProperties.GetArrayProperty(0x1000517C);
			if (containerArray != null)
			{
				var containerIdProp = containerArray.GetProperty<PropertyGroup>(0x10005124);
				if (containerIdProp != null)
				{
					var searchBox = containerIdProp.GetStringInfoProperty(0x10002FA2);
					if (searchBox != null)
					{
						SearchString = searchBox.Text;
					}
				}

				MatchPhrase = false;
			}
			else
			{
				var properties = SearchProperties.GetArrayProperty(0x10005124);
				if (properties != null)
				{
					var searchBox = properties.GetStringInfoProperty(0x10002FA2);
					if (searchBox != null)
					{
						SearchString = searchBox.Text;
					}

					MatchPhrase = true;
				}
			}

			// Once the level array is present, both bounds must be in it or .Value throws; without
			// the array both levels stay 0.
			var levelProp = SearchProperties.GetArrayProperty(0x100036AC);
			if (levelProp != null)
			{
				var minLevel = levelProp.GetInt32PropertyValue(0x100036AD);
				MinLevel = minLevel.Value;
				var maxLevel = levelProp.GetInt32PropertyValue(0x100036AA);
				MaxLevel = maxLevel.Value;
			}

			// A new list is created on every parse, so SearchTypes is non-null after the parsing
			// constructor even when no filter matches.
			SearchTypes = new List<uint>();
			var multiSearch = SearchProperties.GetProperty<PropertyGroup>(0x100050C9);
			if (multiSearch != null)
			{
				// The searched property id sets both BackingType and the DdoProperty name. Either
				// one is null when the id is not among GetType's cases or not defined in the enum.
				var srchType = multiSearch.GetPropertyIdProperty(0x100050CB);
				if (srchType != null)
				{
					var idVal = srchType.UInt32Value;
					if (idVal != null)
					{
						BackingType = GetType(idVal.Value);
						SearchablePropertyName = Enum.GetName(typeof(DdoProperty), idVal.Value);
					}
				}

				var types = multiSearch.GetArrayProperty(0x100050CC);
				if (types != null)
				{
					// Every element must be an IEnumProperty with a value, or the cast or .Value
					// throws.
					foreach (IEnumProperty enm in types.Properties)
					{
						SearchTypes.Add(enm.UInt32Value!.Value);
					}
				}
			}
			else
			{
				// The four filters are checked in a fixed order, and each one that is present adds
				// its value. BackingType ends as the last one found; for example, an armor filter
				// and a weapon filter together give two SearchTypes and WeaponType.
				var weenieType = SearchProperties.GetEnumProperty(0x11F);
				if (weenieType != null)
				{
					SearchTypes.Add(weenieType.UInt32Value!.Value);
					BackingType = GetType(0x11F);
				}

				var containerSlot = SearchProperties.GetEnumProperty(0x100036A9);
				if (containerSlot != null)
				{
					SearchTypes.Add(containerSlot.UInt32Value!.Value);
					BackingType = GetType(0x100036A9);
				}

				var armorType = SearchProperties.GetEnumProperty(0x10000C20);
				if (armorType != null)
				{
					SearchTypes.Add(armorType.UInt32Value!.Value);
					BackingType = GetType(0x10000C20);
				}

				var weaponType = SearchProperties.GetEnumProperty(0x10000A23);
				if (weaponType != null)
				{
					SearchTypes.Add(weaponType.UInt32Value!.Value);
					BackingType = GetType(0x10000A23);
				}

				// Stays null if no single filter was present, since BackingType is then null.
				SearchablePropertyName = BackingType?.Name;
			}
		}

		private Type GetType(uint typeId)
		{
			switch (typeId)
			{
				case 0x100036A9:
					return typeof(ContainerSlot);
				case 0x10000C20:
					return typeof(ArmorType);
				case 0x10000A23:
					return typeof(WeaponType);
				case 0x11F:
					return typeof(WeenieType);
			}

			return null;
		}
	}
}
