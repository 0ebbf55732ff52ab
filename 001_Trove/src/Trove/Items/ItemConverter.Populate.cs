using System.Collections.Generic;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Properties;
using CalroZo.Trove.Common.Models;
using Item = CalroZo.Trove.Common.Models.Item;
using Container = CalroZo.Trove.Common.Models.Container;

namespace Trove.Items
{
    public static partial class ItemConverter
    {
        /// <summary>
        /// Fills an item from its property collection: name, description, type, quantity, weenie,
        /// effects, augment slots, physical, armor, weapon, binding and sentience details, and the
        /// hover text. A contained item keeps the name and quantity its container gave it; with
        /// alwaysCreateEffects an item gets an effect list even when it has no effects, which
        /// marks it as examined.
        /// </summary>
        private static void PopulateItem(
            Item item,
            IPropertyCollection properties,
            IDdoGameDataProvider provider,
            string sourceName,
            bool contained,
            bool alwaysCreateEffects)
        {
            if (item == null || properties == null)
                return;

            IPropertyMaster propertyMaster = provider.PropertyMaster;
            if (!string.IsNullOrWhiteSpace(sourceName))
                item.CharacterName = sourceName;

            if (!item.WeenieId.HasValue)
            {
                int? weenieId = properties.GetInt32PropertyValue(1271U) ?? properties.GetInt32PropertyValue(268452537U);
                item.WeenieId = weenieId.HasValue ? new uint?((uint)weenieId.Value) : new uint?();
            }

            if (!contained)
            {
                int? quantity = properties.GetInt32PropertyValue(268449080U);
                if (quantity.HasValue)
                    item.Quantity = new uint?((uint)quantity.Value);
            }

            if (!contained || !IsUsableName(item.Name))
            {
                string name = CleanName(properties.GetStringInfoProperty(268457711U)?.GetText(propertyMaster, item.WeenieId, properties)
                    ?? properties.GetStringInfoProperty(284U)?.Text
                    ?? properties.GetStringInfoProperty(268441770U)?.Text);
                if (IsUsableName(name))
                    item.Name = StripQuantityPrefix(name, item.Quantity);
            }

            // Where the item is comes from the container-slot flags: worn, in the vault, or carried.
            if (!contained && properties.GetBitFieldProperty(1991U) != null)
            {
                item.Container = properties.IsEquipped() ? Container.Equipped : GetContainer(properties, null);
                if (item.Container == Container.Inventory)
                    SetInventoryPosition(item, properties);
            }

            string description = properties.GetStringInfoProperty(268435471U)?.Text;
            if (!string.IsNullOrWhiteSpace(description))
                item.Description = description;

            string itemType = properties.GetEnumProperty(287U)?.EnumString;
            if (!string.IsNullOrWhiteSpace(itemType))
                item.ItemType = itemType;

            List<TroveItemEffect> effects = GetEffects(properties, provider, alwaysCreateEffects);
            if (effects != null)
                item.Effects = effects;

            List<Slot> slots = GetSlots(properties, provider);
            if (slots != null)
                item.AugmentSlots = slots;

            ApplyPhysicalDetails(item, properties, provider);
            ApplyArmorDetails(item, properties);
            ApplyWeaponDetails(item, properties);
            ApplyBindingDetails(item, properties);
            ApplySentienceDetails(item, properties);
            item.Hover = ItemTextHoverFormatter.Format(item);
        }
    }

    /// <summary>
    /// Reads the icon layers of an item, bottom first: base icon, icon, icon overlay, overlay and
    /// effect. Null when none is set.
    /// </summary>
    internal static class IconLayerReader
    {
        private static readonly uint[][] LayerProperties =
        {
            new[] { 268450334U },
            new[] { 268450333U, 268442916U },
            new[] { 268442915U },
            new[] { 268442934U, 268442933U },
            new[] { 268435470U, 268442918U },
        };

        public static List<uint> Read(IPropertyCollection properties)
        {
            if (properties == null)
                return null;

            var layers = new List<uint>();
            foreach (var candidates in LayerProperties)
            {
                foreach (var propertyId in candidates)
                {
                    int? value = properties.GetInt32PropertyValue(propertyId);
                    if (value.GetValueOrDefault() != 0)
                    {
                        layers.Add((uint)value.Value);
                        break;
                    }
                }
            }

            return layers.Count == 0 ? null : layers;
        }
    }
}
