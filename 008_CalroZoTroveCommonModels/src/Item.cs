/*
 * A JSON-serializable record of one inventory item: its owner and character, its place in a
 * container (bag, tab, row, column) and its game attributes. Several properties are computed, not
 * stored: the slot Index comes from Tab, Row and Column, the coin denominations from
 * BaseValueCopper, and ItemSubType from ItemType. Backing fields hold marker values (level 0,
 * durability uint.MaxValue, binding Unknown, quantity not yet set) that the getters report as
 * null, so NullValueHandling.Ignore leaves them out of the JSON. Items sort by Name and then by
 * ItemId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using CalroZo.Sdk.Ddo.Enums;

namespace CalroZo.Trove.Common.Models;

public class Item : IComparable<Item>
{
    /// <summary>
    /// Quantity reads this flag: until a non-null value is assigned, the getter returns null, so
    /// the initial 1 in _quantity is never read back.
    /// </summary>
    private bool _quantitySpecified = false;
    private uint? _quantity = 1;
    private uint? _durability;
    private BindingStatus _bindingStatus = BindingStatus.Unknown;
    /// <summary>
    /// 0 means no level requirement. MinimumLevel reports it as null, which is also the state of a
    /// new item.
    /// </summary>
    private int? _minLevel = 0;

    #region Live Source Fields
    [JsonProperty("OwnerId")] public ulong OwnerId { get; set; }
    [JsonProperty("CharacterName")] public string CharacterName { get; set; }
    /// <summary>
    /// Excluded from JSON, so it exists only on the in-memory object.
    /// </summary>
    [JsonIgnore]
    public string AccountDisplayName { get; set; }

    [JsonProperty("ItemId")] public ulong ItemId { get; set; }
    [JsonProperty("Container")] public Container Container { get; set; }
    [JsonProperty("BagName", NullValueHandling = NullValueHandling.Ignore)]
    public string BagName { get; set; }

    /// <summary>
    /// Turns the 1-based Tab, Row and Column into a 0-based slot number with 20 slots per tab and 5
    /// per row. For example, Tab 2, Row 3, Column 4 gives 20*1 + 5*2 + 3 = 33. A missing coordinate
    /// gives null. A row above 4 or a column above 5 would produce the same number as a slot in a
    /// later row or tab. The setter discards its value, so the index is always recomputed from the
    /// three coordinates.
    /// </summary>
    [JsonIgnore]
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public uint? Index
    {
        get
        {
            if (Tab is null || Row is null || Column is null) return null;
            return (uint)(20 * (int)(Tab - 1) + 5 * (int)(Row - 1) + (int)(Column - 1));
        }
        set { }
    }

    [JsonProperty("Tab", NullValueHandling = NullValueHandling.Ignore)]
    public uint? Tab { get; set; }
    [JsonProperty("TabName", NullValueHandling = NullValueHandling.Ignore)]
    public string TabName { get; set; }
    [JsonProperty("TabIId", NullValueHandling = NullValueHandling.Ignore)]
    public string TabIId { get; set; }
    [JsonProperty("LastSeenUtc", NullValueHandling = NullValueHandling.Ignore)]
    public DateTime? LastSeenUtc { get; set; }
    [JsonProperty("Row", NullValueHandling = NullValueHandling.Ignore)]
    public uint? Row { get; set; }
    [JsonProperty("Column", NullValueHandling = NullValueHandling.Ignore)]
    public uint? Column { get; set; }

    [JsonProperty("WeenieId", NullValueHandling = NullValueHandling.Ignore)]
    public uint? WeenieId { get; set; }

    /// <summary>
    /// Assigning null clears the flag, so null goes in and null comes out. Any non-null value,
    /// including 0, is reported as given.
    /// </summary>
    [JsonProperty("Quantity", NullValueHandling = NullValueHandling.Ignore)]
    public uint? Quantity
    {
        get { return _quantitySpecified ? _quantity : null; }
        set
        {
            _quantity = value;
            _quantitySpecified = (value != null);
        }
    }

    [JsonProperty("Charges", NullValueHandling = NullValueHandling.Ignore)]
    public uint? Charges { get; set; }
    [JsonProperty("MaxCharges", NullValueHandling = NullValueHandling.Ignore)]
    public uint? MaxCharges { get; set; }
    [JsonProperty("RechargesPerDay", NullValueHandling = NullValueHandling.Ignore)]
    public int? RechargesPerDay { get; set; }
    [JsonProperty("IsExclusive", NullValueHandling = NullValueHandling.Ignore)]
    public bool? IsExclusive { get; set; }

    [JsonConverter(typeof(StringEnumConverter))]
    [JsonProperty("TreasureType")]public TreasureType TreasureType { get; set; }

    [JsonProperty("Name")] public string Name { get; set; }
    [JsonProperty("Description", NullValueHandling = NullValueHandling.Ignore)]
    public string Description { get; set; }

    /// <summary>
    /// A stored 0 reads as null, so it is dropped from JSON just like an unset level. After
    /// assignment, 0 and null cannot be told apart.
    /// </summary>
    [JsonProperty("MinimumLevel", NullValueHandling = NullValueHandling.Ignore)]
    public int? MinimumLevel
    {
        get { return _minLevel == 0 ? null : _minLevel; }
        set { _minLevel = value; }
    }

    [JsonProperty("AugmentLevel", NullValueHandling = NullValueHandling.Ignore)]
    public int? AugmentLevel { get; set; }
    [JsonProperty("Weight", NullValueHandling = NullValueHandling.Ignore)]
    public float? Weight { get; set; }
    /// <summary>
    /// uint.MaxValue is treated as no durability. It reads as null and is therefore left out of
    /// JSON.
    /// </summary>
    [JsonProperty("Durability", NullValueHandling = NullValueHandling.Ignore)]
    public uint? Durability
    {
        get { return _durability == uint.MaxValue ? null : _durability; }
        set { _durability = value; }
    }
    /// <summary>
    /// BindingStatus.Unknown and null map onto each other in both directions: assigning null stores
    /// Unknown, and a stored Unknown reads as null and is omitted. Any other status is written by
    /// its name.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    [JsonProperty("Binding", NullValueHandling = NullValueHandling.Ignore)]
    public BindingStatus? Binding
    {
        get { return _bindingStatus == BindingStatus.Unknown ? null : _bindingStatus; }
        set { _bindingStatus = value ?? BindingStatus.Unknown; }
    }
    [JsonProperty("BindingDetails", NullValueHandling = NullValueHandling.Ignore)]
    public ItemBindingDetails BindingDetails { get; set; }

    [JsonProperty("ItemType", NullValueHandling = NullValueHandling.Ignore)]
    public string ItemType { get; set; }
    /// <summary>
    /// Total value in copper. The four properties below split it into coins worth 1000, 100, 10 and
    /// 1 copper: 12345 gives 12 plat, 3 gold, 4 silver and 5 copper. Any denomination that comes
    /// out as 0 reads as null.
    /// </summary>
    [JsonProperty("BaseValueCopper", NullValueHandling = NullValueHandling.Ignore)]
    public uint BaseValueCopper { get; set; }
    [JsonIgnore]
    public uint? PlatValue
    {
        get
        {
            var plat = BaseValueCopper / 1000;
            return plat == 0 ? null : plat;
        }
    }
    [JsonIgnore]
    public uint? GoldValue
    {
        get
        {
            var gold = BaseValueCopper % 1000 / 100;
            return gold == 0 ? null : gold;
        }
    }
    [JsonIgnore]
    public uint? SilverValue
    {
        get
        {
            var silver = BaseValueCopper % 100 / 10;
            return silver == 0 ? null : silver;
        }
    }
    [JsonIgnore]
    public uint? CopperValue
    {
        get
        {
            var copper = BaseValueCopper % 10;
            return copper == 0 ? null : copper;
        }
    }


    [JsonProperty("Hardness", NullValueHandling = NullValueHandling.Ignore)]
    public int? Hardness { get; set; }

    [JsonProperty("PhysicalDetails", NullValueHandling = NullValueHandling.Ignore)]
    public ItemPhysicalDetails PhysicalDetails { get; set; }

    [JsonProperty("EquipsToFlags", NullValueHandling = NullValueHandling.Ignore)]
    public ContainerSlot? EquipsToFlags { get; set; }
    [JsonProperty("EquipsTo", NullValueHandling = NullValueHandling.Ignore)]
    public List<string> EquipsTo { get; set; }

    [JsonProperty("IconLayers", NullValueHandling = NullValueHandling.Ignore)]
    public List<uint> IconLayers { get; set; }
    /// <summary>
    /// True only for a non-null, non-empty list. An empty list counts as having no layers.
    /// </summary>
    [JsonIgnore] 
    public bool HasIconLayers => IconLayers is not null && IconLayers.Count > 0;

    [JsonProperty("IconSource", NullValueHandling = NullValueHandling.Ignore)]
    public string IconSource { get; set; }
    /// <summary>
    /// Newtonsoft calls this by naming convention before it writes IconSource. The source is
    /// omitted whenever icon layers exist, so layers take precedence over it in the output.
    /// </summary>
    public bool ShouldSerializeIconSource()
    {
        return !HasIconLayers;
    }
    [JsonProperty("Clicky", NullValueHandling = NullValueHandling.Ignore)]
    public Clicky ClickySpell { get; set; }

    [JsonProperty("SetBonus1Name", NullValueHandling = NullValueHandling.Ignore)]
    public string SetBonus1Name { get; set; }

    [JsonProperty("SetBonus1Description", NullValueHandling = NullValueHandling.Ignore)]
    public List<string> SetBonus1Description { get; set; }

    [JsonProperty("SetBonus2Name", NullValueHandling = NullValueHandling.Ignore)]
    public string SetBonus2Name { get; set; }

    [JsonProperty("SetBonus2Description", NullValueHandling = NullValueHandling.Ignore)]
    public List<string> SetBonus2Description { get; set; }

    [JsonProperty("FiligreeSetBonuses", NullValueHandling = NullValueHandling.Ignore)]
    public List<ItemSetBonus> FiligreeSetBonuses { get; set; }

    [JsonProperty("MinorArtifact", NullValueHandling = NullValueHandling.Ignore)]
    public bool? IsMinorArtifact { get; set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public List<Slot> AugmentSlots { get; set; }

    [JsonProperty("Proficiency", NullValueHandling = NullValueHandling.Ignore)]
    public string Proficiency { get; set; }
    [JsonProperty("WeaponType", NullValueHandling = NullValueHandling.Ignore)]
    public string WeaponType { get; set; }
    [JsonProperty("WeaponDetails", NullValueHandling = NullValueHandling.Ignore)]
    public ItemWeaponDetails WeaponDetails { get; set; }
    [JsonProperty("ShieldType", NullValueHandling = NullValueHandling.Ignore)]
    public List<string> ShieldType { get; set; }
    [JsonProperty("ArmorType", NullValueHandling = NullValueHandling.Ignore)]
    public string ArmorType { get; set; }
    [JsonProperty("ArmorSubType", NullValueHandling = NullValueHandling.Ignore)]
    public string ArmorSubType { get; set; }
    [JsonProperty("ArmorDetails", NullValueHandling = NullValueHandling.Ignore)]
    public ItemArmorDetails ArmorDetails { get; set; }

    [JsonProperty("RaceExcludedAbsolute", NullValueHandling = NullValueHandling.Ignore)]
    public string RaceExcludedAbsolute { get; set; }

    [JsonProperty("AbsoluteMinimumLevel", NullValueHandling = NullValueHandling.Ignore)]
    public int? AbsoluteMinimumLevel { get; set; }

    [JsonProperty("TreasureEnhancementValue", NullValueHandling = NullValueHandling.Ignore)]
    public int? TreasureEnhancementValue { get; set; }

    [JsonProperty("IsStoreItem", NullValueHandling = NullValueHandling.Ignore)]
    public bool? IsStoreItem { get; set; }

    [JsonProperty("TreasurePowerTotals", NullValueHandling = NullValueHandling.Ignore)]
    public int? TreasurePowerTotals { get; set; }

    /// <summary>
    /// Derived from the lower-cased ItemType: a weapon takes WeaponType, armor takes ArmorSubType,
    /// and a shield takes the first ShieldType entry (null if that list is null or empty). Any
    /// other or null ItemType gives null. The setter discards its input, so a deserialized value is
    /// replaced by this result.
    /// </summary>
    [JsonProperty("ItemSubType", NullValueHandling = NullValueHandling.Ignore)]
    public string ItemSubType
    {
        get =>
            ItemType?.ToLower() switch
            {
                "weapon" => WeaponType,
                "armor" => ArmorSubType,
                "shield" => ShieldType?.FirstOrDefault(),
                _ => null,
            };
        set { }
    }

    [JsonProperty("Effects", NullValueHandling = NullValueHandling.Ignore)]
    public List<TroveItemEffect> Effects { get; set; }

    [JsonProperty("Hover", NullValueHandling = NullValueHandling.Ignore)]
    public string Hover { get; set; }

    [JsonProperty("Filigrees", NullValueHandling = NullValueHandling.Ignore)]
    public List<Filigree> Filigrees { get; set; }

    [JsonProperty("SentientXp", NullValueHandling = NullValueHandling.Ignore)]
    public int? SentientXp { get; set; }

    [JsonProperty("SentienceDetails", NullValueHandling = NullValueHandling.Ignore)]
    public ItemSentienceDetails SentienceDetails { get; set; }
    #endregion


    /// <summary>
    /// XORs OwnerId, ItemId, WeenieId (0 when null) and the computed slot Index (0 when null).
    /// Moving an item to another tab, row or column therefore changes its hash.
    /// </summary>
    public override int GetHashCode()
    {
        return OwnerId.GetHashCode() ^ ItemId.GetHashCode() ^ WeenieId.GetValueOrDefault().GetHashCode() ^ 
               (Index?.GetHashCode() ?? 0);
    }

    /// <summary>
    /// Produces Name:CharacterName:Container:Tab-TabName. Null parts appear as empty text.
    /// </summary>
    public override string ToString()
    {
        return $"{Name}:{CharacterName}:{Container}:{Tab}-{TabName}";
    }

    /// <summary>
    /// Orders by Name using string.CompareTo, then by ItemId, so items that share a name still get
    /// a fixed order.
    /// </summary>
    public int CompareTo(Item other)
    {
        // A null Name sorts first (-1) against a non-null name; two null names fall to the ItemId
        // tie-break. A null other with a non-null Name compares to 1 without reaching the ItemId tie-break.
        var retVal = Name?.CompareTo(other?.Name) ?? (other is null ? 1 : other.Name is null ? 0 : -1);
        // retVal is 0 only when other is non-null, because every path with a null other yields 1.
        // So other.ItemId is read only for a real item.
        if (retVal == 0)
            retVal = ItemId.CompareTo(other.ItemId);
        return retVal;
    }
}
