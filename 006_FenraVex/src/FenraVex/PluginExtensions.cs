/*
 * Maps a plugin instance to the Guid in its type's PluginIdAttribute, caching the result per
 * concrete type. A null plugin, or a type without the attribute, gives Guid.Empty.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using CalroZo.Sdk;

namespace FenraVex;

internal static class PluginExtensions
{
    private static readonly ConcurrentDictionary<Type, Guid> PluginIds = new ConcurrentDictionary<Type, Guid>();

    public static Guid GetPluginId(this IPlugin a)
    {
        if (a == null)
        {
            return Guid.Empty;
        }

        return PluginIds.GetOrAdd(a.GetType(), static (Type t) =>
            t.GetCustomAttributes(typeof(PluginIdAttribute), inherit: false).OfType<PluginIdAttribute>()
                .FirstOrDefault()?.Id ?? Guid.Empty);
    }
}
