/*
 * Turns the tool and procedure definitions stored inside the SQLite database into executable
 * queries. Load reads every row of _procs (named SQL plus a JSON parameter list) and _tools (one
 * JSON tool definition per row). Execute runs a tool's root procedure, then fills in nested child
 * fields level by level. Each child level makes a single batched query for all parents: the
 * distinct parent key values are sent as one JSON array, and the rows that come back are grouped
 * by their first column. String values containing markup are turned into plain text as they are
 * read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.Json;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace FenraVex.Mcp.Dat;

/// <summary>
/// One declared procedure or tool parameter, deserialized case-insensitively from JSON; Name is
/// bound in SQL as "$" + Name.
/// </summary>
internal sealed class ParamDef
{
    public string Name { get; set; } = null!;
    public string Type { get; set; } = null!;
    public bool Required { get; set; }
    public string Description { get; set; } = null!;
}

internal sealed class RootDef
{
    public string Proc { get; set; } = null!;
    public Dictionary<string, string> Args { get; set; } = new();
}

/// <summary>
/// A nested result field: Key maps one child procedure parameter name to a parent column name, and
/// Returns "object" attaches a single row instead of a list.
/// </summary>
internal sealed class ChildDef
{
    public string Field { get; set; } = null!;
    public string Proc { get; set; } = null!;
    public Dictionary<string, string> Key { get; set; } = new();
    public string Returns { get; set; } = null!;
    public List<ChildDef>? Children { get; set; }
}

internal sealed class ProcDef
{
    public string Name { get; set; } = null!;
    public List<ParamDef> Params { get; set; } = new();
    public string Sql { get; set; } = null!;
}

internal sealed class ToolDef
{
    public string Name { get; set; } = null!;
    public string Description { get; set; } = null!;
    public List<ParamDef> Params { get; set; } = new();
    public RootDef Root { get; set; } = null!;
    public string Returns { get; set; } = null!;
    public List<ChildDef>? Children { get; set; }
}

internal sealed class DatEngine
{
    private static readonly JsonSerializerOptions JsonOpts = new() { PropertyNameCaseInsensitive = true };
    private readonly Dictionary<string, ProcDef> _procs;

    public IReadOnlyList<ToolDef> Tools { get; }

    private DatEngine(Dictionary<string, ProcDef> procs, List<ToolDef> tools)
    {
        _procs = procs;
        Tools = tools;
    }

    public static DatEngine Load(SqliteConnection conn)
    {
        var procs = new Dictionary<string, ProcDef>(StringComparer.Ordinal);

        using (var cmd = conn.CreateCommand())
        {
            cmd.CommandText = "SELECT name, params, sql FROM _procs";
            using var r = cmd.ExecuteReader();
            while (r.Read())
            {
                // A repeated procedure name overwrites the earlier row, so the last one read wins.
                procs[r.GetString(0)] = new ProcDef
                {
                    Name = r.GetString(0),
                    Params = JsonSerializer.Deserialize<List<ParamDef>>(r.GetString(1), JsonOpts) ?? new List<ParamDef>(),
                    Sql = r.GetString(2)
                };
            }
        }

        var tools = new List<ToolDef>();
        using (var cmd = conn.CreateCommand())
        {
            cmd.CommandText = "SELECT definition FROM _tools";
            using var r = cmd.ExecuteReader();
            while (r.Read())
                tools.Add(JsonSerializer.Deserialize<ToolDef>(r.GetString(0), JsonOpts)!);
        }

        return new DatEngine(procs, tools);
    }

    /// <summary>
    /// Returns null when an "object" tool finds no rows, the first row when one is found, and for
    /// any other Returns value the full row list. Child fields have already been attached in each
    /// case.
    /// </summary>
    public object? Execute(SqliteConnection conn, string toolName, IReadOnlyDictionary<string, object?>? args)
    {
        var tool = Tools.FirstOrDefault(t => t.Name == toolName)
            ?? throw new InvalidOperationException($"Unknown tool '{toolName}'.");

        var rootParams = new Dictionary<string, object?>(StringComparer.Ordinal);
        // Root.Args maps procedure parameter name to caller argument name; an argument that is
        // absent becomes null and is later bound as DBNull.
        foreach (var kv in tool.Root.Args)
            rootParams[kv.Key] = args is not null && args.TryGetValue(kv.Value, out var v) ? v : null;

        // An unknown root procedure name throws KeyNotFoundException from the dictionary indexer.
        var rootResult = RunProc(conn, _procs[tool.Root.Proc], rootParams);

        if (tool.Returns == "object")
        {
            // In "object" mode only the first row gets children and is returned; any further rows
            // are dropped.
            if (rootResult.Rows.Count == 0) return null;
            var row = rootResult.Rows[0];
            AttachChildren(conn, new List<Dictionary<string, object?>> { row }, tool.Children);
            return row;
        }

        AttachChildren(conn, rootResult.Rows, tool.Children);
        return rootResult.Rows;
    }

    private void AttachChildren(SqliteConnection conn, List<Dictionary<string, object?>> parents, List<ChildDef>? children)
    {
        // Recursion ends here when a level has no child definitions or no parent rows.
        if (children is null || parents.Count == 0) return;

        foreach (var child in children)
        {
            // Only the first Key entry is used, and an empty Key throws. For example,
            // {"ids":"item_id"} binds $ids to the JSON array of the parents' item_id values.
            var (key, parentCol) = child.Key.First();

            // Null and missing values are skipped. Distinct relies on object equality, so two
            // parents with item_id 7 contribute a single 7, which serializes as "[7]".
            var keys = parents.Select(p => p.TryGetValue(parentCol, out var v) ? v : null).Where(v => v is not null).Distinct().ToList();
            // Every parent gets the field before the query runs, so a parent with no match still
            // carries null or an empty list, including when the continue below skips the query.
            foreach (var p in parents)
                p[child.Field] = child.Returns == "object" ? null : new List<Dictionary<string, object?>>();
            if (keys.Count == 0) continue;

            var childParams = new Dictionary<string, object?>(StringComparer.Ordinal)
            {
                [key] = JsonSerializer.Serialize(keys)
            };
            var res = RunProc(conn, _procs[child.Proc], childParams);
            // The child procedure's first column is the join column. Rows are grouped by its
            // string form, so a long 42 and a parent value 42 both become "42" and match.
            var lookup = res.Rows.ToLookup(row =>
            {
                row.TryGetValue(res.FirstColumn!, out var v);
                return Key(v);
            });

            foreach (var p in parents)
            {
                p.TryGetValue(parentCol, out var pv);
                var matches = lookup[Key(pv)].ToList();
                p[child.Field] = child.Returns == "object" ? matches.FirstOrDefault() : matches;
            }

            // All child rows from this level are passed down together, so each further level also
            // costs one query per child definition, not one per parent.
            AttachChildren(conn, res.Rows, child.Children);
        }
    }

    /// <summary>
    /// Every declared parameter is bound, using DBNull for any value not supplied; arguments the
    /// procedure does not declare are ignored. Each row is a dictionary keyed by column name, so
    /// when two columns share a name the later one overwrites the earlier.
    /// </summary>
    private ProcResult RunProc(SqliteConnection conn, ProcDef proc, IReadOnlyDictionary<string, object?>? args)
    {
        using var cmd = conn.CreateCommand();
        cmd.CommandText = proc.Sql;
        foreach (var p in proc.Params)
        {
            var v = args is not null && args.TryGetValue(p.Name, out var a) ? a : null;
            cmd.Parameters.AddWithValue("$" + p.Name, v ?? DBNull.Value);
        }
        using var r = cmd.ExecuteReader();
        var firstColumn = r.FieldCount > 0 ? r.GetName(0) : null;
        var rows = new List<Dictionary<string, object?>>();
        while (r.Read())
        {
            var row = new Dictionary<string, object?>(r.FieldCount, StringComparer.Ordinal);
            for (int i = 0; i < r.FieldCount; i++)
                row[r.GetName(i)] = r.IsDBNull(i) ? null : ToPlainText(r.GetValue(i));
            rows.Add(row);
        }
        return new ProcResult(rows, firstColumn);
    }

    // Game text columns (descriptions, effect text) can carry safe HTML such as
    // <br/> and <em> that renders fine in a browser but is noise - or literally
    // ill-formed - once JSON-encoded for an LLM. Convert the line-break tag to
    // a plain newline, strip the remaining markup, and decode leftover entities.
    private static object? ToPlainText(object value)
    {
        // Non-strings and strings with no '<' come back unchanged, so entities in such text stay
        // encoded and the text is not trimmed.
        if (value is not string text || text.IndexOf('<') < 0) return value;
        text = LineBreakTag.Replace(text, "\n");
        text = MarkupTag.Replace(text, string.Empty);
        return WebUtility.HtmlDecode(text).Trim();
    }

    private readonly struct ProcResult
    {
        public readonly List<Dictionary<string, object?>> Rows;
        public readonly string? FirstColumn;
        public ProcResult(List<Dictionary<string, object?>> rows, string? firstColumn) { Rows = rows; FirstColumn = firstColumn; }
    }

    /// <summary>
    /// Nulls map to a fixed sentinel string, so null-keyed child rows and null parent values fall
    /// into the same lookup group.
    /// </summary>
    private static string Key(object? v) => v?.ToString() ?? "\0";

    /// <summary>
    /// Matches &lt;br&gt;, &lt;br/&gt; and &lt;br /&gt; in any letter case.
    /// </summary>
    private static readonly Regex LineBreakTag = new(@"<br\s*/?>", RegexOptions.IgnoreCase | RegexOptions.Compiled);
    /// <summary>
    /// Needs a letter right after '&lt;' or '&lt;/', so text such as "a &lt; b" survives the
    /// stripping.
    /// </summary>
    private static readonly Regex MarkupTag = new(@"</?[a-zA-Z][^>]*>", RegexOptions.Compiled);
}
