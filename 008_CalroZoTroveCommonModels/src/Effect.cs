/*
 * A recursive JSON model. Each effect holds a list of effects of the same type, so effects can
 * nest to any depth.
 */
namespace CalroZo.Trove.Common.Models
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    public class Effect
    {
        /// <summary>
        /// Name has no null-handling setting, so a null Name is written as JSON null.
        /// </summary>
        public string Name { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? PercentChance { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Effect> SubEffects { get; set; } = new List<Effect>();
    }
}
