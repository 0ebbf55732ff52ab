using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;
using ModelContextProtocol.Server;

namespace FenraVex.Mcp.Dat;

/// <summary>
/// Builds <see cref="McpServerTool"/> wrappers for the DAT schema's tools
/// by invoking <see cref="DatEngine"/> directly.
///
/// Invalidation is keyed off <see cref="DatDbStore.Sha256"/>: a
/// sha change triggers a DatEngine reload. Callers must re-fetch their
/// tool list after each shift if the new schema added or removed tools.
/// </summary>
internal sealed class DatToolHost
{
    private readonly DatDbStore _store;

    private DatEngine? _engine;
    /// <summary>
    /// Empty until the first load; _engine being null is what forces that load, not this value.
    /// </summary>
    private string _loadedSha = string.Empty;
    private long _generation;
    private readonly object _engineLock = new();

    public DatToolHost(DatDbStore store)
    {
        _store = store;
    }

    /// <summary>
    /// Re-loads the engine if <see cref="DatDbStore.Sha256"/>
    /// differs from the cached value at the moment of call. No-op
    /// otherwise. Callers should use <see cref="DatToolSync"/> to
    /// reconcile the served tool set against the new engine.
    /// </summary>
    public async Task EnsureCurrentAsync(CancellationToken ct = default)
    {
        await using var c = await _store.OpenAsync(ct).ConfigureAwait(false);
        EnsureEngine(c);
    }

    /// <summary>
    /// Builds one <see cref="McpServerTool"/> per DAT tool, JSON schema
    /// derived from the parameter list. Returns the generation the snapshot
    /// reflects so the caller can tell whether anything changed.
    /// </summary>
    public IReadOnlyDictionary<string, McpServerTool> BuildTools(out long generation)
    {
        DatEngine? engine;
        // Engine and generation are read together under the lock so the returned generation always
        // matches the snapshot's engine.
        lock (_engineLock)
        {
            engine = _engine;
            generation = _generation;
        }

        var outDict = new Dictionary<string, McpServerTool>(StringComparer.Ordinal);
        // Before the first load there are no tools; the empty result still carries generation
        // zero.
        if (engine is null) return outDict;

        foreach (var tool in engine.Tools)
        {
            var fn = new DatToolFunction(
                name: tool.Name,
                description: tool.Description,
                schema: BuildSchema(tool),
                invoke: args => InvokeAsync(tool, args));

            // Later DAT tools with a duplicate name overwrite earlier ones here.
            outDict[tool.Name] = McpServerTool.Create(
                fn,
                new McpServerToolCreateOptions
                {
                    ReadOnly = true,
                });
        }

        return outDict;
    }

    private async ValueTask<object?> InvokeAsync(ToolDef tool, Microsoft.Extensions.AI.AIFunctionArguments? args)
    {
        // Pull declared args out of the AIFunctionArguments dict. The
        // DatEngine expects strings/longs/doubles/bools; a set is passed
        // as its raw JSON text.
        var clr = new Dictionary<string, object?>(StringComparer.Ordinal);
        foreach (var p in tool.Params)
        {
            // Missing, null-valued or undeclared arguments are simply not passed; the engine sees
            // only declared names with values.
            if (args is null || !args.TryGetValue(p.Name, out var v) || v is null)
                continue;
            clr[p.Name] = ConvertArg(v, p.Type);
        }

        await using var conn = await _store.OpenAsync().ConfigureAwait(false);
        // Each call re-checks the sha, so a call arriving between sync ticks already uses the
        // reloaded engine even before the tool list is refreshed.
        var engine = EnsureEngine(conn);
        return engine.Execute(conn, tool.Name, clr);
    }

    private DatEngine EnsureEngine(SqliteConnection conn)
    {
        lock (_engineLock)
        {
            // First load, or the loaded data sha has moved underneath us.
            if (_engine is null ||
                !string.Equals(_loadedSha, _store.Sha256, StringComparison.OrdinalIgnoreCase))
            {
                // If Load throws, the previous engine, sha and generation stay in place and the
                // next call retries.
                _engine = DatEngine.Load(conn);
                _loadedSha = _store.Sha256;
                _generation++;
            }
            return _engine;
        }
    }

    /// <summary>
    /// Maps a <see cref="JsonElement"/> value from MCP to the CLR types
    /// the DatEngine expects ('int' = long, 'real' = double, 'bool' = bool,
    /// 'set' = raw JSON text, others = string; null passes through as null).
    /// Non-JSON values are returned unchanged.
    /// </summary>
    private static object? ConvertArg(object raw, string type)
    {
        if (raw is JsonElement je)
        {
            if (je.ValueKind == JsonValueKind.Null) return null;
            return type switch
            {
                "int" => je.GetInt64(),
                "real" => je.GetDouble(),
                "bool" => je.GetBoolean(),
                "set" => je.GetRawText(),
                _ => je.GetString(),
            };
        }
        return raw;
    }

    /// <summary>
    /// 'set' DAT params are arrays of strings; everything else is scalar.
    /// </summary>
    private static JsonElement BuildSchema(ToolDef tool)
    {
        var props = new Dictionary<string, object?>();
        var required = new List<string>();

        foreach (var p in tool.Params)
        {
            if (p.Type == "set")
            {
                props[p.Name] = new Dictionary<string, object?>
                {
                    ["type"] = "array",
                    ["items"] = new Dictionary<string, object?> { ["type"] = "string" },
                    ["description"] = p.Description ?? string.Empty,
                };
            }
            else
            {
                props[p.Name] = new Dictionary<string, object?>
                {
                    ["type"] = JsonType(p.Type),
                    ["description"] = p.Description ?? string.Empty,
                };
            }

            if (p.Required) required.Add(p.Name);
        }

        var obj = new Dictionary<string, object?>
        {
            ["type"] = "object",
            ["properties"] = props,
        };
        // Omitted entirely when nothing is required rather than written as an empty array.
        if (required.Count > 0)
            obj["required"] = required;

        return JsonSerializer.SerializeToElement(obj);
    }

    /// <summary>
    /// Unknown DAT types fall back to string, matching ConvertArg's default branch.
    /// </summary>
    private static string JsonType(string t) => t switch
    {
        "int" => "integer",
        "real" => "number",
        "bool" => "boolean",
        _ => "string",
    };
}
