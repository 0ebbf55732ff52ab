/*
 * Writes a property by handing it to the converter the options hold for its typed property
 * interface, and refuses to read. For each runtime type it finds the first interface extending
 * IProperty, fetches that interface's converter and caches both in a lock-guarded static
 * dictionary. It then calls that converter's Write through reflection.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk;

public class SystemConverter<T>(JsonSerializerOptions options) : JsonConverter<T>
{
    /// <summary>
    /// Excludes Tk itself so that a more specific interface is chosen; returns null when there is
    /// none.
    /// </summary>
    private static Type get_base_type<Tk>(Type type) => type.GetInterfaces().FirstOrDefault(a => typeof(Tk).IsAssignableFrom(a) && a != typeof(Tk));

    private class Er{ public Type Base, T; public JsonConverter Converter; }
    /// <summary>
    /// Keyed by runtime type only, so a converter fetched with the first options is reused for any
    /// later options.
    /// </summary>
    private static Dictionary<Type, Er> ERs = [];
    private static Er By_ER(Type t, JsonSerializerOptions opt)
    {
        lock(ERs)
        {
            if (!ERs.ContainsKey(t))
            {
                Type bt = get_base_type<IProperty>(t);
                Type tt = typeof(JsonConverter<>).MakeGenericType(bt);
                JsonConverter cst = opt.GetConverter(bt);
                ERs[t] = new Er() { Base = bt, T = tt, Converter = cst };
            }
            return ERs[t];
        }
    }

    /// <summary>Property JSON is written only; it holds no raw form to read back.</summary>
    public override T Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) => throw new NotSupportedException();

    /// <summary>Writes the value through the converter of its typed property interface (IInt32Property, ...).</summary>
    public override void Write(Utf8JsonWriter writer, T value, JsonSerializerOptions options)
    {
        Er er = By_ER(value.GetType(), options);
        // Reflection is used because the cached converter is held only as the non-generic
        // JsonConverter.
        er.T.GetMethod(nameof(Write)).Invoke(er.Converter, [writer, value, options]);
    }
}
