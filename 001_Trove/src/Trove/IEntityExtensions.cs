/*
 * Reads an entity's property collection to tell where an item sits (vault, backpack or equipped)
 * and whether it is a container, and turns a container's entries into Item models. The location
 * checks share property 1991, a bit field of container-slot flags.
 */
using System;
using System.Collections.Generic;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk.Properties;
using CalroZo.Trove.Common.Models;

namespace Trove;

internal static class IEntityExtensions
{
	private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("Trove-IEntityExtensions");

	public static bool IsInVault(this IEntity entity)
	{
		// A missing bit-field property gives false through the null-coalesce instead of throwing.
		return entity.InstanceProperties.GetBitFieldProperty(1991u)?.HasEnumFlag((uint)ContainerSlot.Bank) ?? false;
	}

	public static bool IsInInventory(this IPropertyCollection properties)
	{
		return properties.GetBitFieldProperty(1991u)?.HasEnumFlag((uint)ContainerSlot.Backpack) ?? false;
	}

	public static bool IsEquipped(this IPropertyCollection properties)
	{
		// True if the Equipment flag is set or either byte property equals exactly 1.
		if (!(properties.GetBitFieldProperty(1991u)?.HasEnumFlag((uint)ContainerSlot.Equipment) ?? false) && properties.GetBytePropertyValue(268456407u) != 1)
		{
			return properties.GetBytePropertyValue(268442161u) == 1;
		}
		return true;
	}

	public static bool IsContainer(this IEntity entity)
	{
		return entity.InstanceProperties.GetArrayProperty(268449078u) != null;
	}

	public static int? GetPrimaryInt32(this IPropertyCollection properties)
	{
		// Returns the first of the three int properties that has a value, checked in this order,
		// or null if none do.
		return properties.GetInt32PropertyValue(268435791u) ?? properties.GetInt32PropertyValue(268478161u) ?? properties.GetInt32PropertyValue(268478336u);
	}

	public static List<Item> GetBagItems(this IEntity entity, IDdoGameDataProvider gameData, string owner, BankType? bankType, ItemTab tab)
	{
		// A non-container returns null, not an empty list, so callers must check for both.
		if (!entity.IsContainer())
		{
			return null;
		}
		List<Item> list = new List<Item>();
		IArrayProperty arrayProperty = entity.InstanceProperties.GetArrayProperty(268449078u);
		if (arrayProperty != null && arrayProperty.Properties != null)
		{
			foreach (IProperty property in arrayProperty.Properties)
			{
				// Each entry is cast to an array property that holds one contained item's own
				// properties.
				IArrayProperty itemProperties = (IArrayProperty)property;
				try
				{
					Item item = global::Trove.Items.ItemConverter.FromContainedEntity(entity, itemProperties, gameData, owner, bankType, tab);
					list.Add(item);
				}
				catch (Exception value)
				{
					// A failed conversion is logged and skipped, so the list can hold fewer items
					// than there are entries.
					Log.Warn("Error getting bag items", value);
				}
			}
		}
		return list;
	}

	public static IProperty GetPropertyWithFallback(this IEntity entity, uint propertyId, IPropertyCollection fallback)
	{
		// Looks on the entity first. If the entity is null or lacks the property, it uses the
		// fallback collection, and gives null if that is null too.
		return ((entity != null) ? entity.GetProperty(propertyId) : null) ?? fallback?.GetProperty(propertyId);
	}
}
