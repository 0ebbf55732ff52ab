/*
 * Holds optional spell-related values for an item as a JSON model. Newtonsoft.Json omits each
 * property from the output while it is null and skips null values when reading.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using CalroZo.Trove.Common.Models;

namespace CalroZo.Trove.Common.Models
{
    public class Clicky
    {
        /// <summary>
        /// Starts ValidTargets as an empty list. JSON that omits the field, or sets it to null,
        /// leaves it empty, since nulls are skipped on read, so readers need not null-check it.
        /// </summary>
        public Clicky()
        {
            ValidTargets = new List<string>();
        }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string? SpellName { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string? SpellDescription { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string? IconSource { get; set; }
        /// <summary>
        /// Equivalent to charges left or consumption power
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public uint? CasterLevel { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<string>? ValidTargets { get; set; }
        /// <summary>
        /// "Ice", "Sonic"
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string? MagicSchool { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string? Duration { get; set; }
        /// <summary>
        /// The nullable bool has three states: absent, true or false.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? SpellResistance { get; set; }
    }
}
