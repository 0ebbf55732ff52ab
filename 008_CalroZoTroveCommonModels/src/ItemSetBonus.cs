/*
 * Pairs a set bonus Name, which by default is written even when null, with its description lines,
 * which are omitted when null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CalroZo.Trove.Common.Models;

public class ItemSetBonus
{
    [JsonProperty("Name")]
    public string Name { get; set; }

    [JsonProperty("Description", NullValueHandling = NullValueHandling.Ignore)]
    public List<string> Description { get; set; }
}
