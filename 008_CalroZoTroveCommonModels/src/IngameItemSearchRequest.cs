/*
 * Describes an item search as one JSON object. It carries search text, level range, filter lists,
 * flag filters, the requesting character and server, and a page number. GetHashData reduces the
 * identifying part of a request to one semicolon-delimited string, so two requests that match on
 * those fields give the same text. Filter lists are sorted before joining, so the order of
 * selection makes no difference. SortOrder is kept out of the JSON, and the other fields are
 * written under their own names.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using CalroZo.Sdk.Ddo.Enums;

namespace CalroZo.Trove.Common.Models
{
    /// <summary>
    /// A request sent TO trove, or generated from our internal stuff, and how we cache it
    /// </summary>
    public class IngameItemSearchRequest
    {
        /// <summary>
        /// Defaults to "v3/" when the request is built in code or the JSON omits the field.
        /// </summary>
        [JsonProperty("TroveVersion")]
        public string TroveVersion { get; set; } = "v3/";

        /// <summary>
        /// This field has no null-handling setting, so a missing search text is still written, as
        /// JSON null.
        /// </summary>
        [JsonProperty("SearchText")]
        public string? SearchText { get; set; }

        [JsonProperty("MinLevel", NullValueHandling = NullValueHandling.Ignore)]
        public int? MinLevel { get; set; }

        [JsonProperty("MaxLevel", NullValueHandling = NullValueHandling.Ignore)]
        public int? MaxLevel { get; set; }

        [JsonProperty("ItemType", NullValueHandling = NullValueHandling.Ignore)]
        public List<string?>? ItemType { get; set; }

        public const string UnknownItemType = "<Unknown>"; //Catch-all for types we don't recognize, or items with no type

        [JsonProperty("ItemSubType", NullValueHandling = NullValueHandling.Ignore)]
        public List<string?>? ItemSubType { get; set; }

        [JsonProperty("SetBonus", NullValueHandling = NullValueHandling.Ignore)]
        public string? SetBonus { get; set; }

        [JsonProperty("SearchLocations", NullValueHandling = NullValueHandling.Ignore)]
        public ContainerSlot? SearchLocations { get; set; }

        [JsonProperty("WeaponProficiency", NullValueHandling = NullValueHandling.Ignore)]
        public List<string?>? WeaponProficiency { get; set; }

        [JsonProperty("WeaponTypes", NullValueHandling = NullValueHandling.Ignore)]
        public List<string?>? WeaponTypes { get; set; }

        [JsonProperty("ArmorType", NullValueHandling = NullValueHandling.Ignore)]
        public List<string?>? ArmorType { get; set; }

        [JsonProperty("ShieldType", NullValueHandling = NullValueHandling.Ignore)]
        public List<string?>? ShieldType { get; set; }

        /// <summary>
        /// A plain ulong, so it is always written, as 0 when unset.
        /// </summary>
        [JsonProperty("CharacterId")]
        public ulong CharacterId { get; set; }

        /// <summary>
        /// Computed from CharacterId on every read as 16 upper-case hex digits, zero-padded; 255
        /// gives "00000000000000FF".
        /// </summary>
        [JsonProperty("CharacterIdHex")]
        public string CharacterIdHex => CharacterId.ToString("X16");

        [JsonProperty("CharacterName")]
        public string? CharacterName { get; set; }

        [JsonProperty("Server")]
        public string? Server { get; set; }

        [JsonProperty("ServerTimestamp")]
        public double ServerTimestamp { get; set; }

        [JsonProperty("SubscriptionKeyHash")]
        public string? SubscriptionKeyHash { get; set; }

        [JsonProperty("SearchInDescriptions")]
        public bool? SearchInDescriptions { get; set; }

        [JsonProperty("IncludeBoundToCharacter")]
        public bool? IncludeBoundToCharacter { get; set; }

        [JsonProperty("MissingEffects")]
        public string? MissingEffects { get; set; }

        [JsonProperty("AugmentSlot")]
        public List<string?>? AugmentSlot { get; set; }

        [JsonProperty("Exact")]
        public bool Exact { get; set; }

        [JsonProperty("MinorArtifact")]
        public bool? MinorArtifact { get; set; }

        [JsonProperty("Sentience")]
        public bool? Sentience { get; set; }

        [JsonProperty("Named")]
        public bool? Named { get; set; }

        /// <summary>
        /// With no attribute, this is still serialized under its property name by Newtonsoft's
        /// default opt-out rules.
        /// </summary>
        public WeenieType? WeenieType { get; set; }

        [JsonProperty("Raid")]
        public bool? Raid { get; set; }

        [JsonProperty("Reaper")]
        public bool? Reaper { get; set; }

        [JsonProperty("Mythic12")]
        public bool? Mythic12 { get; set; }

        [JsonProperty("Mythic34")]
        public bool? Mythic34 { get; set; }

        [JsonProperty("Equipped")]
        public bool? Equipped { get; set; }

        [JsonProperty("Unequipped")]
        public bool? Unequipped { get; set; }

        /// <summary>
        /// Sorting lives only in memory. It is neither serialized nor part of GetHashData.
        /// </summary>
        [JsonIgnore]
        public IngameItemSortOrder SortOrder { get; set; }

        /// <summary>
        /// Starts at 1. It is not part of GetHashData, so different pages of one search yield the
        /// same string.
        /// </summary>
        [JsonProperty("Page")]
        public int? Page { get; set; } = 1;

        private const string HashSalt = "<hash-salt>";

        /// <summary>
        /// Builds the key string from a fixed subset of fields. Level range, location, weapon,
        /// armor, shield and flag filters other than Exact do not affect it.
        /// </summary>
        public string GetHashData()
        {
            var sb = new System.Text.StringBuilder();
            // First append all the properties used to determine uniqueness of request
            sb.Append(CharacterId.ToString("X16"));
            sb.Append(";");
            sb.Append(SubscriptionKeyHash);
            sb.Append(";");
            // Writes the raw IEEE 754 bits rather than a formatted number, so the text is exact
            // and independent of culture; 1.0 becomes "3FF0000000000000".
            sb.Append(BitConverter.ToUInt64(BitConverter.GetBytes(ServerTimestamp), 0).ToString("X16"));
            sb.Append(";");
            // StringBuilder.Append adds nothing for a null string, so a null CharacterName and an
            // empty one give the same output.
            sb.Append(CharacterName);
            sb.Append(";");
            sb.Append(Server);
            sb.Append(";");
            sb.Append(SearchText);
            sb.Append(";");
            // Sorts before joining: ["Ring","Armor"] and ["Armor","Ring"] both give "Armor,Ring".
            // A null list gives an empty segment.
            sb.Append(ItemType != null ? String.Join(",", ItemType.OrderBy(x => x)) : "");
            sb.Append(";");
            sb.Append(ItemSubType != null ? String.Join(",", ItemSubType.OrderBy(x => x)) : "");
            sb.Append(";");
            sb.Append(SetBonus);
            sb.Append(";");
            sb.Append(MissingEffects);
            sb.Append(";");
            sb.Append(AugmentSlot != null ? String.Join(",", AugmentSlot.OrderBy(x => x)) : "");
            sb.Append(";");
            // Appends bool.ToString, so this segment is "True" or "False".
            sb.Append(Exact);

            return sb.ToString();
        }
    }
}
