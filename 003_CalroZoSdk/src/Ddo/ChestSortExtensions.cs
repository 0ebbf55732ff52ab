/*
 * Sorts chest items for display. A comparer orders entities by renter, then by combat style, then
 * by name. An extension method copies any sequence into a list and sorts it with that comparer.
 * Renter id and name are read from the rental-list array in the item's instance properties; a
 * missing list or value becomes 0 or an empty string.
 */
using System.Collections.Generic;
using System.Linq;
using CalroZo.Sdk;
using CalroZo.Sdk.Client;
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Dat;
using CalroZo.Sdk.Properties;
using CalroZo.Sdk.Properties.PortalProperties;

namespace CalroZo.Sdk.Ddo
{
    /// <summary>
    /// Compares chest items: the player's own rentals first, then other renters by name,
    /// unrented items last, then by combat style and item name.
    /// </summary>
    public sealed class ChestItemComparer : IComparer<IEntity>
    {
        private readonly ulong playerId;

        public ChestItemComparer(ulong playerId)
        {
            this.playerId = playerId;
        }

        public int Compare(IEntity? x, IEntity? y)
        {
            // Identical references, including two nulls, are equal; a null sorts after any item.
            if (ReferenceEquals(x, y)) return 0;
            if (x is null) return 1;
            if (y is null) return -1;

            var xCharacter = GetCharacter(x);
            var yCharacter = GetCharacter(y);
            if (xCharacter != yCharacter)
            {
                // The player's rentals come first and renter 0 (unrented) comes last; if playerId
                // is 0, unrented items match it and sort first instead.
                if (xCharacter == playerId) return -1;
                if (yCharacter == playerId) return 1;
                if (xCharacter == 0) return 1;
                if (yCharacter == 0) return -1;

                var xName = GetCharacterName(x);
                var yName = GetCharacterName(y);
                // Two different renters with the same name return 0 here, without reaching the
                // combat-style and name keys.
                return string.CompareOrdinal(xName, yName);
            }

            // A missing combat style counts as 0, so such items sort before items that have a
            // style.
            var xWeaponSlot = x.GetEnumProperty(PropertyInt.DefaultCombatStyle)?.UInt32Value ?? 0;
            var yWeaponSlot = y.GetEnumProperty(PropertyInt.DefaultCombatStyle)?.UInt32Value ?? 0;
            if (xWeaponSlot != yWeaponSlot)
            {
                return xWeaponSlot.CompareTo(yWeaponSlot);
            }

            return string.CompareOrdinal(GetName(x), GetName(y));
        }

        private static IArrayProperty? GetRentalItemList(IEntity item)
        {
            return item.InstanceProperties?.GetArrayProperty((uint)ArrayInstanceType.EntryRentalItemList);
        }

        private static ulong GetCharacter(IEntity item)
        {
            return (ulong)(GetRentalItemList(item)?.GetInt64PropertyValue((uint)KeyInt.EntryRentalItemListRenterId) ?? 0);
        }

        private static string GetCharacterName(IEntity item)
        {
            return (GetRentalItemList(item)?.GetProperty((uint)KeyString.EntryRentalItemListRenterName) as IStringInfoProperty)?.Text ?? string.Empty;
        }

        private static string GetName(IEntity item)
        {
            // The Name string property is used first, then the entity's Name, then an empty
            // string.
            return item.GetStringInfoProperty(PropertyString.Name)?.Text ?? item.Name ?? string.Empty;
        }
    }

    /// <summary>
    /// Provides LINQ-friendly sorting for chest item collections.
    /// </summary>
    public static class ChestSortExtensions
    {
        public static IList<IEntity> ChestSort(this IEnumerable<IEntity>? items, ulong playerId)
        {
            // A null input gives an empty list. The source sequence is copied and never reordered;
            // List.Sort is unstable, so equal items may change order.
            var sorted = items?.ToList() ?? new List<IEntity>();
            sorted.Sort(new ChestItemComparer(playerId));
            return sorted;
        }
    }
}
