/*
 * A plain JSON model with an optional name and description, each left out of the output when null.
 */
using Newtonsoft.Json;

namespace CalroZo.Trove.Common.Models
{
    public class Filigree
    {
        public Filigree()
        {
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string? Name { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string? Description { get; set; }
    }
}
