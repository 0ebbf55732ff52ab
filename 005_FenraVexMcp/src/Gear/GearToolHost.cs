/*
 * Offers the gear optimizer as one read-only MCP tool described by a hand-written JSON schema. On
 * each call the raw JSON arguments are parsed leniently into an OptimizeRequest: malformed or
 * unknown entries are skipped rather than rejected. A connection is then opened through the shared
 * DatDbStore, which may check or download the database first. That connection is passed to
 * GearOptimizer.Optimize and disposed as soon as the result comes back.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.AI;
using ModelContextProtocol.Protocol;
using ModelContextProtocol.Server;
using FenraVex.Mcp.Dat;

namespace FenraVex.Mcp.Gear;

/// <summary>
/// Exposes the gear optimizer as a single MCP tool on the existing /mcp endpoint.
/// Raw MCP (McpServerTool.Create over the shared DatDbStore) so it coexists with
/// the JSON dat tools without being defined in dat-def.json.
/// </summary>
internal static class GearToolHost
{
    private const string ToolName = "optimize_gear";

    /// <summary>
    /// This text is what the calling model reads to decide how to use the tool.
    /// </summary>
    private const string ToolDescription =
        "Compute an ACHIEVABLE gear loadout for a priority-ranked basket of stats and on/off effects. " +
        "Returns items assigned to the 14 equip slots (one item per slot) with hosted augments, plus " +
        "per-entry achieved/normalized totals. Honours a level cap, excluded slots (weapon-lock builds), " +
        "and an optional owned-items pool. Distinct bonus types stack; same-type bonuses do not. Augments " +
        "only count when a placed item hosts a compatible slot.";

    /// <summary>
    /// The invoker closes over the store, so every call resolves the current cached database
    /// through it.
    /// </summary>
    public static McpServerTool BuildTool(DatDbStore store)
    {
        Func<AIFunctionArguments, ValueTask<object?>> invoker = args => InvokeAsync(store, args);

        AIFunction fn = new DatToolFunction(ToolName, ToolDescription, BuildSchema(), invoker);
        // ReadOnly sets the tool's read-only annotation for MCP clients.
        return McpServerTool.Create(fn, new McpServerToolCreateOptions { ReadOnly = true });
    }

    private static async ValueTask<object?> InvokeAsync(DatDbStore store, AIFunctionArguments args)
    {
        var req = new OptimizeRequest
        {
            Priorities = ParsePriorities(GetElement(args, "priorities")),
            MaxLevel = GetInt(args, "max_level"),
            ExcludeSlots = ParseExcludeSlots(GetElement(args, "exclude_slots")),
            OwnedItems = ParseOwnedItems(GetElement(args, "owned_items")),
            TimeBudgetMs = GetInt(args, "time_budget_ms")
        };
        // The connection is disposed after Optimize returns, so the optimizer's work has to finish
        // on it before then.
        using var conn = await store.OpenAsync().ConfigureAwait(false);
        return GearOptimizer.Optimize(conn, req);
    }

    // ── parsing ──

    public static IReadOnlyList<PriorityEntry> ParsePriorities(JsonElement el)
    {
        var list = new List<PriorityEntry>();
        // A missing argument arrives as a default JsonElement whose ValueKind is Undefined, so it
        // yields an empty list just as a non-array does.
        if (el.ValueKind != JsonValueKind.Array) return list;
        foreach (var item in el.EnumerateArray())
        {
            if (item.ValueKind != JsonValueKind.Object) continue;
            string? target = item.TryGetProperty("target", out var t) && t.ValueKind == JsonValueKind.String
                ? t.GetString() : null;
            // Entries that are not objects, or that lack a non-empty string target, are dropped
            // without error.
            if (string.IsNullOrEmpty(target)) continue;

            // Only the string "effect" in any letter case selects Effect; a missing kind or any
            // other value, such as "effects", stays Stat.
            EntryKind kind = EntryKind.Stat;
            if (item.TryGetProperty("kind", out var k) && k.ValueKind == JsonValueKind.String &&
                string.Equals(k.GetString(), "effect", StringComparison.OrdinalIgnoreCase))
                kind = EntryKind.Effect;

            // Accepts JSON true or the string "true" in any case; anything else, including JSON
            // false or the number 1, gives false.
            bool required = item.TryGetProperty("required", out var r) &&
                (r.ValueKind == JsonValueKind.True
                 || (r.ValueKind == JsonValueKind.String &&
                     string.Equals(r.GetString(), "true", StringComparison.OrdinalIgnoreCase)));

            double? weight = null;
            // Only a JSON number sets weight; a string like "2" leaves it null.
            if (item.TryGetProperty("weight", out var w) && w.ValueKind == JsonValueKind.Number)
                weight = w.GetDouble();

            list.Add(new PriorityEntry(target!, kind, required, weight));
        }
        return list;
    }

    public static IReadOnlyList<EquipSlot> ParseExcludeSlots(JsonElement el)
    {
        var result = new List<EquipSlot>();
        if (el.ValueKind != JsonValueKind.Array) return result;
        foreach (var item in el.EnumerateArray())
        {
            if (item.ValueKind != JsonValueKind.String) continue;
            // Names match case-insensitively and repeats are removed, so ["weapon","Weapon"] gives
            // [Weapon]; names that do not parse are skipped.
            if (Enum.TryParse<EquipSlot>(item.GetString(), ignoreCase: true, out var slot) && !result.Contains(slot))
                result.Add(slot);
        }
        return result;
    }

    private static IReadOnlyList<long>? ParseOwnedItems(JsonElement el)
    {
        // Returns null when the argument is absent or not an array, but an empty list for [], so
        // the optimizer can tell the two apart.
        if (el.ValueKind != JsonValueKind.Array) return null;
        var list = new List<long>();
        foreach (var item in el.EnumerateArray())
        {
            // Numbers that do not fit Int64, such as 1.5, are skipped.
            if (item.ValueKind == JsonValueKind.Number && item.TryGetInt64(out var id)) list.Add(id);
        }
        return list;
    }

    private static JsonElement GetElement(AIFunctionArguments args, string name)
    {
        // Only JsonElement values count; any other stored type gives a default element, which the
        // parsers treat as absent.
        return args is not null && args.TryGetValue(name, out var value) && value is JsonElement el
            ? el : default;
    }

    private static int? GetInt(AIFunctionArguments args, string name)
    {
        if (args is null || !args.TryGetValue(name, out var value) || value is not JsonElement el) return null;
        // Non-numbers, fractions and values outside the Int32 range all come back as null.
        return el.ValueKind == JsonValueKind.Number && el.TryGetInt32(out var v) ? v : null;
    }

    /// <summary>
    /// The schema is written as nested dictionaries and serialized into a JsonElement; only
    /// "priorities", and "target" within each entry, are marked required.
    /// </summary>
    private static JsonElement BuildSchema()
    {
        var schema = new Dictionary<string, object?>
        {
            ["type"] = "object",
            ["properties"] = new Dictionary<string, object?>
            {
                ["priorities"] = new Dictionary<string, object?>
                {
                    ["type"] = "array",
                    ["items"] = new Dictionary<string, object?>
                    {
                        ["type"] = "object",
                        ["properties"] = new Dictionary<string, object?>
                        {
                            ["target"] = new Dictionary<string, object?> { ["type"] = "string", ["description"] = "Stat name (e.g. 'Constitution') or on/off effect name (e.g. 'Freedom of Movement')." },
                            ["kind"] = new Dictionary<string, object?> { ["type"] = "string", ["enum"] = new[] { "stat", "effect" }, ["description"] = "'stat' for a magnitude stat, 'effect' for an on/off effect. Default 'stat'." },
                            ["required"] = new Dictionary<string, object?> { ["type"] = "boolean", ["description"] = "If true (effects only), the loadout must include this effect." },
                            ["weight"] = new Dictionary<string, object?> { ["type"] = "number", ["description"] = "Optional explicit weight; overrides rank-decay weighting for this entry." }
                        },
                        ["required"] = new[] { "target" }
                    },
                    ["description"] = "Priority-ranked basket (most important first) of stats and on/off effects to optimize."
                },
                ["max_level"] = new Dictionary<string, object?> { ["type"] = "integer", ["description"] = "Character level cap; items above this min_level are excluded." },
                ["exclude_slots"] = new Dictionary<string, object?> { ["type"] = "array", ["items"] = new Dictionary<string, object?> { ["type"] = "string" }, ["description"] = "Equip slots to leave empty (e.g. 'Weapon','Offhand' for a lock build). Names: Head, Eyes, Neck, Trinket, Armor, Cloak, Wrists, Waist, Ring1, Ring2, Hands, Feet, Weapon, Offhand." },
                ["owned_items"] = new Dictionary<string, object?> { ["type"] = "array", ["items"] = new Dictionary<string, object?> { ["type"] = "integer" }, ["description"] = "Optional: restrict the pool to these item ids (a Trove/owned optimisation). Omit for the full catalog." },
                ["time_budget_ms"] = new Dictionary<string, object?> { ["type"] = "integer", ["description"] = "Solver time budget in milliseconds (default 2000). If exceeded, the best-found loadout is returned with optimal=false and a gap." }
            },
            ["required"] = new[] { "priorities" }
        };
        return JsonSerializer.SerializeToElement(schema);
    }
}
