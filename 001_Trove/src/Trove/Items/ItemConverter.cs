/*
 * Builds Trove item models from game-client data: live entities, bank entries, items inside
 * containers, and raw property collections. Each public entry point gathers a property collection,
 * merging extra sources such as detailed, instance or weenie properties. It then calls
 * PopulateItem and fills in identity, location, container and icon data from the original source.
 * Private helpers each read one group of numeric property ids into a detail object on the item,
 * and most of them leave it untouched when none of their ids are present. Set-bonus lookups rely
 * on one shared SetMaster that EnsureSetMaster creates lazily.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk.Enums;
using Trove.Common;
using CalroZo.Sdk.Properties;
using CalroZo.Trove.Common.Models;
using Item = CalroZo.Trove.Common.Models.Item;
using Effect = CalroZo.Trove.Common.Models.Effect;
using Container = CalroZo.Trove.Common.Models.Container;

namespace Trove.Items
{
    public static partial class ItemConverter
    {
        /// <summary>
        /// Shared, lazily built set catalogue. EnsureSetMaster creates it once from the first
        /// provider passed in; later providers do not replace it. TryGetSetBonus reads it.
        /// </summary>
        private static SetMaster setMaster;

        /// <summary>
        /// Guards the one-time creation of setMaster so concurrent first calls build it only once.
        /// </summary>
        private static readonly object setMasterLock = new object();

        /// <summary>
        /// Converts a live entity. When existing is given, that item is updated in place and
        /// returned, so earlier values survive wherever this method only fills gaps (Name,
        /// WeenieId, OwnerId, icon layers).
        /// </summary>
        public static Item FromEntity(
            IEntity entity,
            IDdoGameDataProvider provider,
            string sourceName,
            Item existing = null)
        {
            // Called first so set-bonus lookups have a catalogue to read from.
            EnsureSetMaster(provider);
            Item item;
            if (existing != null)
                item = existing;
            else
                item = new Item();
            // Starts from the combined collection. Instance and detailed properties are merged in
            // only when the detailed set actually contains properties.
            IPropertyCollection properties = entity.GetCombinedPropertyCollection();
            IPropertyCollection detailedProperties = entity.DetailedProperties;
            if (detailedProperties != null)
            {
                IReadOnlyList<IProperty> detailed = detailedProperties.Properties;
                bool hasDetails = detailed != null && detailed.Any();
                if (hasDetails)
                {
                    IPropertyMaster propertyMaster = provider.PropertyMaster;
                    // The instance properties are merged with the detailed ones first, and that
                    // result is then merged with the combined collection, using the provider's
                    // property master.
                    properties = UtilityHelper.MergeProperties(UtilityHelper.MergeProperties(entity.InstanceProperties, detailedProperties, propertyMaster), properties, propertyMaster);
                }
            }
            PopulateItem(item, properties, provider, sourceName, false, false);
            // Entity name is only a fallback when PopulateItem left Name null.
            if (item.Name == null)
                item.Name = entity.Name;
            ulong? ownerId = entity?.OwnerId;
            // An owner id of zero or null is treated as absent, so an existing item keeps its
            // previous OwnerId.
            if (ownerId.GetValueOrDefault() != 0UL)
                item.OwnerId = entity.OwnerId.GetValueOrDefault();
            item.ItemId = entity.InstanceId;
            if (!item.WeenieId.HasValue)
                item.WeenieId = entity?.WeenieId;
            // SetIconLayers ignores a null or empty list, so an existing item keeps its icons when
            // none are found.
            SetIconLayers(item, IconLayerReader.Read(properties));
            return item;
        }

        /// <summary>
        /// Re-applies a property update to an existing item. It does nothing when either argument
        /// is null.
        /// </summary>
        public static void ApplyProperties(
            Item item,
            IPropertyCollection properties,
            IDdoGameDataProvider provider,
            string sourceName)
        {
            if (item == null || properties == null)
                return;
            // Passes true as the last flag, unlike FromEntity, which passes false for both flags.
            PopulateItem(item, properties, provider, sourceName, false, true);
            List<uint> iconLayers = IconLayerReader.Read(properties);
            // Icon layers are replaced only when the update carries some. A null read leaves the
            // current icons in place.
            if (iconLayers == null)
                return;
            SetIconLayers(item, iconLayers);
        }

        /// <summary>
        /// Converts an entry from a bank tab. Position, container, quantity and id are set after
        /// PopulateItem, so these bank values are the ones the item ends up with.
        /// </summary>
        public static Item FromBankItem(
            IBankItem bankItem,
            IDdoGameDataProvider provider,
            string sourceName,
            BankType? bankType,
            ItemTab tab)
        {
            EnsureSetMaster(provider);
            Item item = new Item()
            {
                Effects = new List<TroveItemEffect>()
            };
            IPropertyCollection properties = bankItem.Properties;
            // The weenie id comes from the first of two properties that has a value, trying 1271
            // before 268452537.
            int? weenieId = properties.GetInt32PropertyValue(1271U) ?? properties.GetInt32PropertyValue(268452537U);
            item.WeenieId = weenieId.HasValue ? new uint?((uint)weenieId.Value) : new uint?();
            if (item.WeenieId.HasValue)
            {
                IPropertyMaster propertyMaster = provider.PropertyMaster;
                // The weenie's own property collection is fetched under the weenie id ORed with a
                // fixed constant. It supplies name, description and extra properties missing from
                // the bank entry.
                IPropertyCollection weenieProperties = propertyMaster.GetPropertyCollection(item.WeenieId.Value | 150994944U);
                if (string.IsNullOrWhiteSpace(item.Name))
                {
                    // Name fallback chain: property 284, then 268441770, then the literal
                    // "<unnamed>". IsUsableName later rejects that literal.
                    string name = weenieProperties.GetStringInfoProperty(284U)?.Text;
                    if (name == null)
                        name = weenieProperties.GetStringInfoProperty(268441770U)?.Text ?? "<unnamed>";
                    item.Name = name;
                }
                if (string.IsNullOrWhiteSpace(item.Description))
                    item.Description = weenieProperties.GetStringInfoProperty(268435471U)?.Text;
                // The bank entry's properties are merged with the weenie's collection, so
                // PopulateItem sees both.
                properties = UtilityHelper.MergeProperties(properties, weenieProperties, provider.PropertyMaster);
            }
            PopulateItem(item, properties, provider, sourceName, false, true);
            SetBankPosition(item, bankItem, tab);
            item.Container = GetContainer(properties, bankType);
            item.Quantity = new uint?((uint)bankItem.Quantity);
            item.ItemId = (ulong)bankItem.Id;
            // Icons read from the merged properties are used only when PopulateItem did not
            // already set layers.
            if (!item.HasIconLayers)
                SetIconLayers(item, IconLayerReader.Read(properties));
            return item;
        }

        /// <summary>
        /// Converts an item held in a container, taking its properties separately from the entity.
        /// Unlike FromEntity and FromBankItem, it calls PopulateItem last, after container, bag
        /// name and inventory position are set.
        /// </summary>
        public static Item FromContainedEntity(
            IEntity entity,
            IPropertyCollection properties,
            IDdoGameDataProvider provider,
            string sourceName,
            BankType? bankType,
            ItemTab tab)
        {
            Item item = new Item()
            {
                Effects = new List<TroveItemEffect>(),
                ItemId = entity.InstanceId
            };
            IPropertyMaster propertyMaster = provider.PropertyMaster;
            IStringInfoProperty nameProperty = properties.GetStringInfoProperty(268457711U);
            // Names are resolved through GetText against the property master and this item's own
            // properties, not through the plain Text value.
            item.Name = nameProperty?.GetText(propertyMaster, new uint?(), properties);
            IStringInfoProperty descriptionProperty = properties.GetStringInfoProperty(268435471U);
            item.Description = descriptionProperty?.GetText(propertyMaster, new uint?(), properties);
            int? quantity = properties.GetInt32PropertyValue(268449080U);
            // Quantity and weenie id are cast from int to uint only when present; otherwise they
            // stay null.
            item.Quantity = quantity.HasValue ? new uint?((uint)quantity.GetValueOrDefault()) : new uint?();
            int? weenieId = properties.GetInt32PropertyValue(268449077U);
            item.WeenieId = weenieId.HasValue ? new uint?((uint)weenieId.GetValueOrDefault()) : new uint?();
            if (item.WeenieId.HasValue)
            {
                IPropertyCollection weenieProperties = propertyMaster.GetPropertyCollection(item.WeenieId.Value | 150994944U);
                // Icons here come from the weenie collection, not from the item's own properties.
                SetIconLayers(item, IconLayerReader.Read(weenieProperties));
                if (string.IsNullOrWhiteSpace(item.Name))
                {
                    string name = weenieProperties.GetStringInfoProperty(284U)?.Text;
                    if (name == null)
                        name = weenieProperties.GetStringInfoProperty(268441770U)?.Text ?? "<unnamed>";
                    item.Name = name;
                }
                if (string.IsNullOrWhiteSpace(item.Description))
                    item.Description = weenieProperties.GetStringInfoProperty(268435471U)?.Text;
                properties = UtilityHelper.MergeProperties(properties, weenieProperties, provider.PropertyMaster);
            }
            // A null owner id becomes zero here, whereas FromEntity leaves OwnerId unset in that
            // case.
            item.OwnerId = entity.OwnerId.GetValueOrDefault();
            item.Container = GetContainer(entity.InstanceProperties, bankType);
            // No extra properties are passed, so GetBagName falls back only on what the entity
            // itself provides.
            item.BagName = GetBagName(entity, null, provider.PropertyMaster);
            SetInventoryPosition(item, entity.InstanceProperties);
            PopulateItem(item, properties, provider, sourceName, true, true);
            return item;
        }

        /// <summary>
        /// Double-checked creation: the unlocked test avoids taking the lock once the catalogue
        /// exists. The second test inside the lock stops a thread that waited from building it
        /// again.
        /// </summary>
        private static void EnsureSetMaster(IGameDataProvider provider)
        {
            if (setMaster != null)
                return;
            lock (setMasterLock)
            {
                if (setMaster != null)
                    return;
                setMaster = SetMaster.CreateSetMaster(provider.PropertyMaster);
            }
        }

        /// <summary>
        /// Setting layers clears IconSource, so the item is drawn from the layers rather than from
        /// a previous source. A null or empty list changes nothing.
        /// </summary>
        private static void SetIconLayers(Item item, List<uint> iconLayers)
        {
            if (iconLayers == null || iconLayers.Count == 0)
                return;
            item.IconLayers = iconLayers;
            item.IconSource = null;
        }

        /// <summary>
        /// Writes a set bonus into the first or second set-bonus fields, chosen by isFirst. The
        /// item is untouched when the property holds no positive set id.
        /// </summary>
        private static void ApplySetBonus(Item item, IPropertyCollection properties, uint propertyId, bool isFirst)
        {
            string name;
            List<string> buffs;
            if (!TryGetSetBonus(properties, propertyId, out name, out buffs))
                return;
            if (isFirst)
            {
                item.SetBonus1Name = name;
                item.SetBonus1Description = buffs;
            }
            else
            {
                item.SetBonus2Name = name;
                item.SetBonus2Description = buffs;
            }
        }

        /// <summary>
        /// The set id comes from an enum property when present, else from an Int32 property, and
        /// only when that value is positive. Example: enum absent and Int32 value 0 gives no id, so
        /// the method returns false with both outputs null.
        /// </summary>
        private static bool TryGetSetBonus(IPropertyCollection properties, uint propertyId, out string name, out List<string> buffs)
        {
            uint? enumValue = properties.GetEnumProperty(propertyId)?.UInt32Value;
            int? int32Value = properties.GetInt32PropertyValue(propertyId);
            uint? setId;
            if (!enumValue.HasValue)
            {
                if (!int32Value.HasValue || int32Value.GetValueOrDefault() <= 0)
                    setId = new uint?();
                else
                    setId = new uint?((uint)int32Value.Value);
            }
            else
                setId = enumValue;
            if (!setId.HasValue || setId.GetValueOrDefault() <= 0U)
            {
                name = null;
                buffs = null;
                return false;
            }
            // Relies on setMaster having been created by EnsureSetMaster before this point.
            CalroZo.Sdk.Ddo.SetBonus setBonus = setMaster.Sets[setId.Value];
            // A positive id with no catalogue entry still counts as a bonus. The name becomes
            // "<Missing set information>" and buffs stay null.
            name = setBonus?.Name ?? "<Missing set information>";
            buffs = setBonus?.Buffs;
            return true;
        }

        private static string StripSentientFiligreePrefix(string description)
        {
            // Removes the fixed filigree lead-in, matched case-insensitively, from the start of a
            // description. Null input and descriptions without the prefix come back unchanged.
            return description?.StartsWith("Sentient Filigree: Slot into a sentient item. ", StringComparison.OrdinalIgnoreCase) != true ? description : description.Substring("Sentient Filigree: Slot into a sentient item. ".Length);
        }

        /// <summary>
        /// Fills material, durability, hardness and weight. It returns before touching the item
        /// when all five properties are absent, so an earlier PhysicalDetails survives in that
        /// case.
        /// </summary>
        private static void ApplyPhysicalDetails(
            Item item,
            IPropertyCollection properties,
            IDdoGameDataProvider provider)
        {
            int? materialId = properties.GetInt32PropertyValue(268440464U);
            int? currentDurability = properties.GetInt32PropertyValue(268440461U);
            int? maximumDurability = properties.GetInt32PropertyValue(268440463U);
            int? hardness = properties.GetInt32PropertyValue(268440475U);
            int? weight = properties.GetInt32PropertyValue(268436828U);
            if (!materialId.HasValue && !currentDurability.HasValue && !maximumDurability.HasValue && !hardness.HasValue && !weight.HasValue)
                return;
            if (item.PhysicalDetails == null)
                item.PhysicalDetails = new ItemPhysicalDetails();
            // Once any value is present, every field is overwritten, including with null for
            // values that are missing this time.
            item.PhysicalDetails.MaterialId = materialId.HasValue ? new uint?((uint)materialId.Value) : new uint?();
            // The material name is the Name of the property collection whose id is the material
            // id.
            item.PhysicalDetails.MaterialName = !materialId.HasValue ? null : provider.PropertyMaster.GetPropertyCollection((uint)materialId.Value)?.Name;
            item.PhysicalDetails.CurrentDurability = currentDurability.HasValue ? new uint?((uint)currentDurability.Value) : new uint?();
            item.PhysicalDetails.MaximumDurability = maximumDurability.HasValue ? new uint?((uint)maximumDurability.Value) : new uint?();
            item.PhysicalDetails.Hardness = hardness;
            // The top-level Durability and Hardness copies are kept equal to the detail object's
            // values.
            item.Durability = item.PhysicalDetails.CurrentDurability;
            item.Hardness = item.PhysicalDetails.Hardness;
            if (!weight.HasValue)
                return;
            // Weight is stored in hundredths: a raw value of 250 becomes 2.5. An absent weight
            // leaves the previous Weight in place.
            item.Weight = new float?(weight.Value / 100f);
        }

        /// <summary>
        /// Runs only when ItemType is "Armor" or "Shield", ignoring case, so ItemType must already
        /// be set. Like the other detail helpers, it keeps earlier details when none of its
        /// properties are present.
        /// </summary>
        private static void ApplyArmorDetails(Item item, IPropertyCollection properties)
        {
            if (!string.Equals(item.ItemType, "Armor", StringComparison.OrdinalIgnoreCase) && !string.Equals(item.ItemType, "Shield", StringComparison.OrdinalIgnoreCase))
                return;
            int? armorBonus = properties.GetInt32PropertyValue(268437357U);
            int? enhancementBonus = properties.GetInt32PropertyValue(268438075U);
            int? maxDexBonus = properties.GetInt32PropertyValue(268437360U);
            int? armorCheckPenalty = properties.GetInt32PropertyValue(268437361U);
            float? spellFailureChance = properties.GetFloatPropertyValue(268438672U);
            if (!armorBonus.HasValue && !enhancementBonus.HasValue && !maxDexBonus.HasValue && !armorCheckPenalty.HasValue && !spellFailureChance.HasValue)
                return;
            if (item.ArmorDetails == null)
                item.ArmorDetails = new ItemArmorDetails();
            item.ArmorDetails.ArmorBonus = armorBonus;
            item.ArmorDetails.EnhancementBonus = enhancementBonus;
            item.ArmorDetails.MaxDexBonus = maxDexBonus;
            item.ArmorDetails.ArmorCheckPenalty = armorCheckPenalty;
            item.ArmorDetails.SpellFailureChance = spellFailureChance;
        }

        /// <summary>
        /// Runs only when ItemType is "Weapon", ignoring case. It collects damage, critical, attack
        /// and ability data, and returns without changes when all ten values are absent.
        /// </summary>
        private static void ApplyWeaponDetails(Item item, IPropertyCollection properties)
        {
            if (!string.Equals(item.ItemType, "Weapon", StringComparison.OrdinalIgnoreCase))
                return;
            float? baseDamageDiceMultiplier = properties.GetFloatPropertyValue(268458360U);
            string rawDamageExpression = properties.GetStringProperty(268437508U)?.StringValue;
            // Main-hand and off-hand dice are read with the same helper. Hands with no dice data
            // are dropped, so the list holds zero, one or two entries.
            List<ItemDamageDice> damageDice = new ItemDamageDice[2]
            {
                ReadDamageDice(properties, DdoProperty.MainHandWeaponDamageNumberDice, DdoProperty.MainHandWeaponDamageNumberSides, DdoProperty.MainHandWeaponDamageNumberConstant),
                ReadDamageDice(properties, DdoProperty.OffHandWeaponDamageNumberDice, DdoProperty.OffHandWeaponDamageNumberSides, DdoProperty.OffHandWeaponDamageNumberConstant)
            }.Where(dice => dice != null).ToList();
            int? enhancementBonus = properties.GetInt32PropertyValue(268438075U);
            // Bit-field properties are turned into lists of their set value names. A missing
            // property gives null, not an empty list.
            List<string> damageTypes = properties.GetBitFieldProperty(268437646U)?.Values?.ToList();
            int? criticalThreatRange = properties.GetInt32PropertyValue(268438776U);
            int? criticalMultiplier = properties.GetInt32PropertyValue(268437501U);
            List<string> attackTypes = properties.GetBitFieldProperty(268437635U)?.Values?.ToList();
            List<string> attackAbilities = properties.GetBitFieldProperty(268457877U)?.Values?.ToList();
            List<string> damageAbilities = properties.GetBitFieldProperty(268457876U)?.Values?.ToList();
            if (!baseDamageDiceMultiplier.HasValue && rawDamageExpression == null && damageDice.Count == 0 && !enhancementBonus.HasValue && damageTypes == null && !criticalThreatRange.HasValue && !criticalMultiplier.HasValue && attackTypes == null && attackAbilities == null && damageAbilities == null)
                return;
            if (item.WeaponDetails == null)
                item.WeaponDetails = new ItemWeaponDetails();
            item.WeaponDetails.BaseDamageDiceMultiplier = baseDamageDiceMultiplier;
            item.WeaponDetails.RawDamageExpression = rawDamageExpression;
            // An empty dice list is stored as null, so an empty DamageDice list never reaches the
            // weapon details.
            item.WeaponDetails.DamageDice = damageDice.Count == 0 ? null : damageDice;
            item.WeaponDetails.EnhancementBonus = enhancementBonus;
            item.WeaponDetails.DamageTypes = damageTypes;
            item.WeaponDetails.CriticalThreatRange = criticalThreatRange;
            item.WeaponDetails.CriticalMultiplier = criticalMultiplier;
            item.WeaponDetails.AttackTypes = attackTypes;
            item.WeaponDetails.AttackAbilities = attackAbilities;
            item.WeaponDetails.DamageAbilities = damageAbilities;
        }

        /// <summary>
        /// Returns null only when count, sides and constant are all absent. A partial set, such as
        /// sides without a count, still yields an entry with the missing parts null.
        /// </summary>
        private static ItemDamageDice ReadDamageDice(
            IPropertyCollection properties,
            DdoProperty dieCountProperty,
            DdoProperty dieSidesProperty,
            DdoProperty bonusConstantProperty)
        {
            int? dieCount = properties.GetInt32PropertyValue((uint)dieCountProperty);
            int? dieSides = properties.GetInt32PropertyValue((uint)dieSidesProperty);
            int? bonusConstant = properties.GetInt32PropertyValue((uint)bonusConstantProperty);
            if (!dieCount.HasValue && !dieSides.HasValue && !bonusConstant.HasValue)
                return null;
            return new ItemDamageDice()
            {
                DieCount = dieCount,
                DieSides = dieSides,
                BonusConstant = bonusConstant
            };
        }

        /// <summary>
        /// Byte flags count as true only when equal to 1. Any other stored value reads as false,
        /// and an absent one stays null.
        /// </summary>
        private static void ApplyBindingDetails(Item item, IPropertyCollection properties)
        {
            byte? bound = properties.GetBytePropertyValue(268442427U);
            byte? bindsOnEquip = properties.GetBytePropertyValue(268442426U);
            byte? boundToAccount = properties.GetBytePropertyValue(268452037U);
            if (!bound.HasValue && !bindsOnEquip.HasValue && !boundToAccount.HasValue)
                return;
            if (item.BindingDetails == null)
                item.BindingDetails = new ItemBindingDetails();
            // BindsOnAcquire and IsBound both come from the same property, 268442427, so they
            // always agree.
            item.BindingDetails.BindsOnAcquire = bound.HasValue ? new bool?(bound.Value == 1) : new bool?();
            item.BindingDetails.BindsOnEquip = bindsOnEquip.HasValue ? new bool?(bindsOnEquip.Value == 1) : new bool?();
            item.BindingDetails.IsBound = bound.HasValue ? new bool?(bound.Value == 1) : new bool?();
            item.BindingDetails.BoundToAccount = boundToAccount.HasValue ? new bool?(boundToAccount.Value == 1) : new bool?();
            // Binding is derived only when it is not already set. Bound with account flag 1 gives
            // bound-on-pickup. Bound with no account flag gives bound-on-pickup only if
            // binds-on-equip is explicitly false, otherwise bound-on-equip. Bound with account
            // flag other than 1 gives bound-on-equip. Unbound gives NotBound.
            if (!item.Binding.HasValue)
            {
                if (item.BindingDetails.IsBound.GetValueOrDefault() && item.BindingDetails.BoundToAccount.GetValueOrDefault())
                {
                    item.Binding = new BindingStatus?(BindingStatus.CharacterBoundOnPickup);
                }
                else if (item.BindingDetails.IsBound.GetValueOrDefault() && !item.BindingDetails.BoundToAccount.HasValue)
                {
                    bool? equipBinding = item.BindingDetails.BindsOnEquip;
                    item.Binding = new BindingStatus?(equipBinding == false ? BindingStatus.CharacterBoundOnPickup : BindingStatus.CharacterBoundOnEquip);
                }
                else if (item.BindingDetails.IsBound.GetValueOrDefault())
                    item.Binding = new BindingStatus?(BindingStatus.CharacterBoundOnEquip);
                else
                    item.Binding = new BindingStatus?(BindingStatus.NotBound);
            }
            // Status always mirrors the item's Binding, whether it was just derived or already
            // present.
            item.BindingDetails.Status = item.Binding;
        }

        /// <summary>
        /// Fills sentience data. A minor artifact gets a SentienceDetails object even when none of
        /// the four sentience properties exist.
        /// </summary>
        private static void ApplySentienceDetails(Item item, IPropertyCollection properties)
        {
            byte? acceptsSentience = properties.GetBytePropertyValue(268480836U);
            int? experience = properties.GetInt32Property(268481139U)?.Int32Value;
            int? jewelDid = properties.GetInt32PropertyValue(268481137U);
            string personalityName = properties.GetStringInfoProperty(268481165U)?.Text;
            if (!acceptsSentience.HasValue && !experience.HasValue && !jewelDid.HasValue && string.IsNullOrWhiteSpace(personalityName))
            {
                if (!item.IsMinorArtifact.GetValueOrDefault())
                    return;
            }
            if (item.SentienceDetails == null)
                item.SentienceDetails = new ItemSentienceDetails();
            item.SentienceDetails.AcceptsSentience = acceptsSentience.HasValue ? new bool?(acceptsSentience.Value == 1) : new bool?();
            item.SentienceDetails.Experience = experience;
            // Only positive jewel ids are kept. Zero or negative ids are stored as null.
            item.SentienceDetails.JewelDid = !jewelDid.HasValue || jewelDid.GetValueOrDefault() <= 0 ? new uint?() : new uint?((uint)jewelDid.Value);
            item.SentienceDetails.PersonalityName = personalityName;
            if (!AcceptsSentience(item))
                return;
            // When the item accepts sentience, a missing experience value is recorded as 0 XP
            // rather than null.
            item.SentientXp = new int?(experience.GetValueOrDefault());
        }

        private static bool AcceptsSentience(Item item)
        {
            // An explicit accepts-sentience flag wins. Without it, only minor artifacts qualify.
            if (item.SentienceDetails?.AcceptsSentience.GetValueOrDefault() != true)
                return item.IsMinorArtifact.GetValueOrDefault();
            return true;
        }

        /// <summary>
        /// Removes {{...}} and [...] markup, then collapses whitespace. Example: "Large {{tag}} Bag
        /// [2]" becomes "Large Bag". Blank input returns null.
        /// </summary>
        private static string CleanName(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                return null;
            name = Regex.Replace(name, "\\{\\{[^}]+\\}\\}", "");
            name = Regex.Replace(name, "\\[[^]]+\\]", "");
            name = Regex.Replace(name, "\\s+", " ");
            return name.Trim();
        }

        /// <summary>
        /// Rejects blank names, names still holding unresolved {{ or }} markup, and the
        /// "&lt;unnamed&gt;" placeholder.
        /// </summary>
        private static bool IsUsableName(string name)
        {
            return !string.IsNullOrWhiteSpace(name) && !name.Contains("{{") && !name.Contains("}}") && name != "<unnamed>";
        }

        /// <summary>
        /// Removes a leading number such as "1,000 " when, with commas removed, it equals the
        /// quantity, or when the quantity is above 1. Example: "1,000 Shards" with quantity 1000
        /// becomes "Shards". "5 Arrows" with quantity 1 or null stays as is. "5 Arrows" with
        /// quantity 3 is still stripped.
        /// </summary>
        private static string StripQuantityPrefix(string text, uint? quantity)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            Match match = Regex.Match(text, "^(\\d[\\d,]*) ");
            if (!match.Success)
                return text;
            if (match.Groups[1].Value.Replace(",", "") == (quantity.HasValue ? quantity.GetValueOrDefault().ToString() : null) || quantity.GetValueOrDefault(1U) > 1U)
                return text.Substring(match.Length);
            return text;
        }

        /// <summary>
        /// Builds augment-slot entries from the slot array. Entries that are not arrays or have no
        /// resolvable name are skipped, and an empty result is returned as null.
        /// </summary>
        private static List<Slot> GetSlots(
            IPropertyCollection properties,
            IDdoGameDataProvider provider)
        {
            IArrayProperty slotProperties = properties.GetArrayProperty(268478348U);
            IArrayProperty slotEffects = properties.GetArrayProperty(268478419U);
            List<Slot> slots = slotProperties?.Properties?
                .OfType<IArrayProperty>()
                .Select(slot => new SlotEntry { Property = slot, Name = GetSlotName(slot, provider) })
                .Where(entry => !string.IsNullOrWhiteSpace(entry.Name))
                .Select(entry => CreateSlot(entry, slotEffects, provider))
                .ToList();
            if (slots == null || slots.Count <= 0)
                return null;
            return slots;
        }

        private static Slot CreateSlot(SlotEntry entry, IArrayProperty slotEffects, IDdoGameDataProvider provider)
        {
            IArrayProperty slot = entry.Property;
            string name = entry.Name;
            int? slotId = slot.GetInt32PropertyValue(268478418U);
            // A slot's effect is the first effect entry whose slot id (268478418) equals this
            // slot's id. Cast, unlike OfType in GetSlots, expects every entry to be an
            // IArrayProperty.
            IArrayProperty slotEffect = slotEffects?.Properties?
                .Cast<IArrayProperty>()
                .Where(candidate => candidate.GetInt32PropertyValue(268478418U) == slotId)
                .FirstOrDefault();
            Effect effect = null;
            if (slotEffect != null)
            {
                int? effectId = slotEffect.GetInt32PropertyValue(268478416U);
                // A matched effect entry is expected to carry an effect id, since .Value is read
                // directly.
                IPropertyCollection effectProperties = provider.PropertyMaster.GetPropertyCollection((uint)effectId.Value);
                string effectName = effectProperties?.Name;
                string effectDescription = effectProperties?.GetStringInfoProperty(268435471U)?.Text;
                // An effect whose collection has a blank name is dropped, leaving the slot with no
                // effect.
                if (!string.IsNullOrWhiteSpace(effectName))
                    effect = new Effect() { Name = effectName, Description = effectDescription };
            }
            return new Slot()
            {
                Name = name,
                Effect = effect,
                Color = name?.Split(" ", StringSplitOptions.None)[0] ?? ""
            };
        }

        /// <summary>
        /// Prefers the plain Text of the name property, and otherwise resolves it through GetText.
        /// A failure while resolving gives null, which makes GetSlots drop the slot.
        /// </summary>
        private static string GetSlotName(IArrayProperty slot, IDdoGameDataProvider provider)
        {
            IStringInfoProperty stringInfoProperty = slot.GetStringInfoProperty(268478421U);
            if (stringInfoProperty == null)
                return null;
            if (!string.IsNullOrWhiteSpace(stringInfoProperty.Text))
                return stringInfoProperty.Text;
            try
            {
                return stringInfoProperty.GetText(provider.PropertyMaster, new uint?(), null);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null when there is no effect array, unless alwaysCreate is true or property
        /// 268449730 is present, in which case it returns an empty list. Effects without a name are
        /// left out.
        /// </summary>
        private static List<TroveItemEffect> GetEffects(
            IPropertyCollection properties,
            IDdoGameDataProvider provider,
            bool alwaysCreate = false)
        {
            List<TroveItemEffect> effects = properties?.GetArrayProperty(268442989U)?.Properties?
                .Cast<IArrayProperty>()
                .Select(effect => CreateEffect(effect, provider))
                .Where(effect => effect.Name != null)
                .ToList();
            // properties is dereferenced here without a null check, unlike the first lookup above.
            if (effects == null && (alwaysCreate || properties.GetInt32PropertyValue(268449730U).HasValue))
                effects = new List<TroveItemEffect>();
            return effects;
        }

        /// <summary>
        /// Entry-level name and description take priority. Otherwise both fall back to the
        /// collection for the effect id: its Name for the name, property 268436622 for the
        /// description. The effect id must be present.
        /// </summary>
        private static TroveItemEffect CreateEffect(IArrayProperty effect, IDdoGameDataProvider provider)
        {
            int effectId = effect.GetInt32PropertyValue(268442990U).Value;
            IPropertyMaster propertyMaster = provider.PropertyMaster;
            string name = effect.GetStringInfoProperty(268478642U)?.Text ?? propertyMaster.GetPropertyCollection((uint)effectId)?.Name;
            string description = effect.GetStringInfoProperty(268478535U)?.Text;
            if (description == null)
                description = propertyMaster.GetPropertyCollection((uint)effectId)?.GetStringInfoProperty(268436622U)?.Text;
            return new TroveItemEffect()
            {
                Name = StripEmptyParentheses(name),
                Description = StripEmptyParentheses(description)
            };
        }

        private static string StripEmptyParentheses(string text)
        {
            // Removes every "()" along with any whitespace before it, then trims. Example: "Sword
            // ()" becomes "Sword". Blank text is returned as is.
            return string.IsNullOrWhiteSpace(text) ? text : Regex.Replace(text, "\\s*\\(\\)", string.Empty).Trim();
        }

        private static IStringInfoProperty GetStringInfo(
            IDdoGameDataProvider provider,
            uint collectionId,
            DdoProperty property)
        {
            // Convenience overload that converts the enum to its numeric id and treats the
            // collection id as present.
            return GetStringInfo(provider.PropertyMaster, new uint?(collectionId), (uint)property);
        }

        private static IStringInfoProperty GetStringInfo(
            IPropertyMaster propertyMaster,
            uint? collectionId,
            uint propertyId)
        {
            // A null or zero collection id returns null without a lookup.
            if (!collectionId.HasValue || collectionId.GetValueOrDefault() == 0U)
                return null;
            return propertyMaster.GetPropertyCollection(collectionId.Value)?.GetStringInfoProperty(propertyId);
        }

        private static void SetBankPosition(Item item, IBankItem bankItem, ItemTab tab)
        {
            // A bank entry's index becomes its row within the tab.
            SetTabPosition(item, tab, (uint)bankItem.Index);
        }

        private static void SetInventoryPosition(Item item, IPropertyCollection properties)
        {
            // Property 1991 packs the inventory slot. Only its low 28 bits are kept as the 1-based
            // slot number.
            long? rawValue = properties.GetBitFieldProperty(1991U)?.RawValue;
            uint? rawPosition = rawValue.HasValue ? new uint?((uint)rawValue.GetValueOrDefault()) : new uint?();
            uint? position = rawPosition.HasValue ? new uint?(rawPosition.GetValueOrDefault() & 268435455U) : new uint?();
            if (!position.HasValue)
                return;
            uint slot = position.Value;
            // Twenty slots per tab in five columns. Example: slot 27 gives tab 2 and slot 7 within
            // the tab, which is row 2, column 2.
            item.Tab = 1U + (slot - 1U) / 20U;
            uint slotInTab = 1U + (slot - 1U) % 20U;
            item.Row = 1U + (slotInTab - 1U) / 5U;
            item.Column = 1U + (slotInTab - 1U) % 5U;
        }

        /// <summary>
        /// Named bank types are matched by their enum name strings, "Filigree" and "Boss". Account
        /// maps to SharedBank. Anything else is classed as Vault or Inventory by the Bank flag in
        /// property 1991.
        /// </summary>
        private static Container GetContainer(IPropertyCollection properties, BankType? bankType)
        {
            if (bankType?.ToString() == "Filigree")
                return Container.FiligreeBank;
            if (bankType?.ToString() == "Boss")
                return Container.BossBank;
            if (bankType.GetValueOrDefault() == BankType.Account)
                return Container.SharedBank;
            return (properties.GetBitFieldProperty(1991U)?.HasEnumFlag((uint)ContainerSlot.Bank) ?? false) ? Container.Vault : Container.Inventory;
        }

        /// <summary>
        /// Uses the entity's own name when it is not blank. Otherwise it resolves property
        /// 268441770 with fallback, first through GetText with the entity's weenie id, then through
        /// the raw value. The result always passes through CleanName, so a blank result becomes
        /// null.
        /// </summary>
        private static string GetBagName(
            IEntity entity,
            IPropertyCollection properties,
            IPropertyMaster propertyMaster)
        {
            string name;
            if (!string.IsNullOrWhiteSpace(entity != null ? entity.Name : null))
            {
                name = entity.Name;
            }
            else
            {
                IStringInfoProperty nameProperty = global::Trove.IEntityExtensions.GetPropertyWithFallback(entity, 268441770U, properties) as IStringInfoProperty;
                name = nameProperty?.GetText(propertyMaster, entity?.WeenieId, entity?.InstanceProperties);
                if (name == null)
                    name = (string)nameProperty?.Value;
            }
            name = CleanName(name);
            return name;
        }

        /// <summary>
        /// Tab fields are all null when tab is null, and Tab alone is null for a negative TabIndex.
        /// Column is always 0 for tab placement, and row is taken as given.
        /// </summary>
        public static void SetTabPosition(Item item, ItemTab tab, uint row)
        {
            item.TabIId = tab != null ? tab.Iid.ToString() : null;
            item.Tab = tab == null || tab.TabIndex < 0 ? new uint?() : new uint?((uint)tab.TabIndex);
            item.TabName = tab?.Name;
            item.Row = new uint?(row);
            item.Column = new uint?(0U);
        }

        public static Container ContainerFor(BankType? bankType)
        {
            // Delegates the bank-type-to-container mapping to BankCache.
            return BankCache.ContainerFor(bankType);
        }

        /// <summary>
        /// Returns the same low-28-bit slot number that SetInventoryPosition decodes, without
        /// splitting it into tab, row and column. It returns null when property 1991 is absent.
        /// </summary>
        public static uint? GetInventoryPosition(IPropertyCollection properties)
        {
            long? rawValue = properties.GetBitFieldProperty(1991U)?.RawValue;
            uint? position = rawValue.HasValue ? new uint?((uint)rawValue.GetValueOrDefault()) : new uint?();
            if (!position.HasValue)
                return new uint?();
            return new uint?(position.GetValueOrDefault() & 268435455U);
        }

        /// <summary>
        /// Pairs a slot's array property with its resolved name, so GetSlots can filter by name
        /// without resolving it a second time.
        /// </summary>
        private sealed class SlotEntry
        {
            public IArrayProperty Property { get; set; }

            public string Name { get; set; }
        }
    }
}
