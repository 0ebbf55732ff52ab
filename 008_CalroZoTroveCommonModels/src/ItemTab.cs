/*
 * Identifies a bank tab by Iid, with a display Name and TabIndex. It round-trips through the text
 * form Name:TabIndex:Iid, which ToString produces and which both the string constructor and
 * ItemTabJsonConverter read back. Equality and hashing use only Iid, so two tabs with the same Iid
 * but different names are equal.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CalroZo.Sdk.Ddo;

namespace CalroZo.Trove.Common.Models;

[JsonConverter(typeof(ItemTabJsonConverter))]
public class ItemTab
{
    [JsonProperty("Iid", NullValueHandling = NullValueHandling.Ignore)]
    public ulong Iid { get; set; }
    [JsonProperty("Name", NullValueHandling = NullValueHandling.Ignore)]
    public string Name { get; set; }
    [JsonProperty("TabIndex", NullValueHandling = NullValueHandling.Ignore)]
    public int TabIndex { get; set; }

    public override bool Equals(object obj)
    {
        return obj is ItemTab itemTab && Iid == itemTab.Iid;
    }

    public override int GetHashCode()
    {
        return System.HashCode.Combine(
            Iid
            );
    }

    public override string ToString()
    {
        return string.Join(":", Name, TabIndex, Iid);
    }

    /// <summary>
    /// Splits on the last two colons only, so a name may itself contain colons. For example, "Bank
    /// One:3:12345" gives i = 11 and j = 9, which yield Iid 12345, TabIndex 3 and Name "Bank One".
    /// A non-string token leaves every property at its default. Fewer than two colons, or
    /// non-numeric parts, make the parse calls throw.
    /// </summary>
    [JsonConstructor]
    public ItemTab(JToken jToken )
    {
        if (jToken.Type == JTokenType.String)
        {
            var tabStr = (string)jToken;
            var i = tabStr.LastIndexOf(':') + 1;
            var j = tabStr.LastIndexOf(':', i - 2) + 1;
            Iid = ulong.Parse(tabStr.Substring(i));
            TabIndex = int.Parse(tabStr.Substring(j, i - j - 1));
            Name = tabStr.Substring(0, j - 1);
        }
    }
    /// <summary>
    /// A null tab gives Iid 0, Name "Main" and TabIndex -1. A null name on its own also falls back
    /// to "Main".
    /// </summary>
    public ItemTab(IBankTab bankTab)
    {
        Iid = (ulong)(bankTab?.Iid ?? 0);
        Name = bankTab?.Name ?? "Main";
        TabIndex = bankTab?.TabIndex ?? -1;
    }

    public ItemTab(ulong iid, string name, int tabIndex)
    {
        Name = name;
        Iid = iid;
        TabIndex = tabIndex;
    }
}
