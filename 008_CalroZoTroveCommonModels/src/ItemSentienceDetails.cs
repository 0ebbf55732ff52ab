/*
 * Records whether an item accepts sentience, along with its Experience, JewelDid and
 * PersonalityName. Every field is optional and left out of JSON when null.
 */
using Newtonsoft.Json;

namespace CalroZo.Trove.Common.Models;

public class ItemSentienceDetails
{
    [JsonProperty("AcceptsSentience", NullValueHandling = NullValueHandling.Ignore)]
    public bool? AcceptsSentience { get; set; }

    [JsonProperty("Experience", NullValueHandling = NullValueHandling.Ignore)]
    public int? Experience { get; set; }

    [JsonProperty("JewelDid", NullValueHandling = NullValueHandling.Ignore)]
    public uint? JewelDid { get; set; }

    [JsonProperty("PersonalityName", NullValueHandling = NullValueHandling.Ignore)]
    public string PersonalityName { get; set; }
}
