/*
 * Reads an ItemTab from its Name:TabIndex:Iid string form, using the same last-two-colons parse as
 * the ItemTab string constructor.
 */
using System;
using Newtonsoft.Json;

namespace CalroZo.Trove.Common.Models;

public class ItemTabJsonConverter : JsonConverter
{
    public override void WriteJson(JsonWriter writer,
        object value, JsonSerializer serializer)
    { }

    /// <summary>
    /// Any token that is not a string, including null, deserializes to null. A string with fewer
    /// than two colons, or with non-numeric index or id parts, throws from the parse calls.
    /// </summary>
    public override object ReadJson(JsonReader reader, Type objectType,
        object existingValue, JsonSerializer serializer)
    {
        if (reader.ValueType == typeof(string))
        {
            var tabStr = (string)reader.Value;
            var i = tabStr.LastIndexOf(':') + 1;
            var j = tabStr.LastIndexOf(':', i - 2) + 1;
            var id = ulong.Parse(tabStr.Substring(i));
            var tabIndex = int.Parse(tabStr.Substring(j, i - j - 1));
            var name = tabStr.Substring(0, j - 1);
            return new ItemTab(id, name, tabIndex);
        }

        return null;
    }

    public override bool CanConvert(Type objectType)
    {
        return true;
    }
}
