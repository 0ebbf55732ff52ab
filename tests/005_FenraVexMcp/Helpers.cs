using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.Data.Sqlite;

namespace FenraVex.Mcp.Tests;

/// <summary>A temp folder with a data database built from stubs/mcp-data/dat.sql.</summary>
internal sealed class TempData : IDisposable
{
    public readonly string Dir = Directory.CreateTempSubdirectory("mcp-test-").FullName;

    public string MakeDb(string name = "dat.sqlite3", string extraSql = null)
    {
        var path = Path.Combine(Dir, name);
        using (var conn = new SqliteConnection($"Data Source={path};Pooling=False"))
        {
            conn.Open();
            using var cmd = conn.CreateCommand();
            cmd.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "dat.sql")) + (extraSql ?? "");
            cmd.ExecuteNonQuery();
        }
        return path;
    }

    public void Dispose() { try { Directory.Delete(Dir, true); } catch { } }
}

/// <summary>Loopback data server: serves latest.json and the files put in it; counts requests per path.</summary>
internal sealed class DataServer : IDisposable
{
    private readonly HttpListener _listener = new();
    private readonly Dictionary<string, byte[]> _files = new();
    public readonly Dictionary<string, int> Hits = new();
    /// <summary>Requests wait on this until it is set.</summary>
    public readonly ManualResetEventSlim Open = new(true);
    public readonly string BaseUrl;

    public DataServer()
    {
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        var port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        BaseUrl = $"http://127.0.0.1:{port}/data/";
        _listener.Prefixes.Add(BaseUrl);
        _listener.Start();
        _ = Task.Run(Loop);
    }

    /// <summary>Publishes a database file under its name and a latest.json naming it (sha given or computed).</summary>
    public void Publish(string dbPath, string version, string sha = null, bool withFile = true)
    {
        var bytes = File.ReadAllBytes(dbPath);
        var name = $"dat-{version}.sqlite3";
        lock (_files)
        {
            if (withFile) _files[name] = bytes;
            _files["latest.json"] = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(new
            {
                Filename = name,
                ClientVersion = version,
                Sha256 = sha ?? Convert.ToHexString(SHA256.HashData(bytes)).ToLowerInvariant(),
                PublishedAt = "2026-01-01T00:00:00Z",
            }));
        }
    }

    private async Task Loop()
    {
        while (_listener.IsListening)
        {
            HttpListenerContext ctx;
            try { ctx = await _listener.GetContextAsync(); } catch { return; }
            _ = Task.Run(() =>
            {
                Open.Wait();
                var name = ctx.Request.Url!.AbsolutePath.Substring("/data/".Length);
                byte[] body;
                lock (_files)
                {
                    Hits[name] = Hits.GetValueOrDefault(name) + 1;
                    _files.TryGetValue(name, out body);
                }
                ctx.Response.StatusCode = body is null ? 404 : 200;
                if (body is not null) ctx.Response.OutputStream.Write(body);
                ctx.Response.Close();
            });
        }
    }

    public int HitsOf(string name) { lock (_files) return Hits.GetValueOrDefault(name); }

    public void Dispose() { Open.Set(); _listener.Close(); }
}

/// <summary>The program started on stdio the way an AI client starts it, with a JSON-RPC client over its streams.</summary>
internal sealed class McpProcess : IDisposable
{
    private readonly Process _p;
    private readonly List<JsonNode> _notes = new();
    private readonly Dictionary<int, TaskCompletionSource<JsonNode>> _pending = new();
    private int _nextId;
    public readonly string DataHome;

    public McpProcess(TempData data, string dbPath = null, string baseUrl = null)
    {
        DataHome = Directory.CreateDirectory(Path.Combine(data.Dir, "xdg")).FullName;
        var psi = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "FenraVex.Mcp.dll"))
        {
            RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true,
            UseShellExecute = false, WorkingDirectory = data.Dir,
        };
        psi.Environment["DH_DAT_DB_PATH"] = dbPath ?? "";
        psi.Environment["DH_DAT_BASE_URL"] = baseUrl ?? "http://127.0.0.1:9/data/";
        psi.Environment["XDG_DATA_HOME"] = DataHome;   // the download cache lives under LocalApplicationData
        _p = Process.Start(psi)!;
        _p.ErrorDataReceived += (_, _) => { };
        _p.BeginErrorReadLine();
        _ = Task.Run(ReadLoop);
    }

    private async Task ReadLoop()
    {
        string line;
        while ((line = await _p.StandardOutput.ReadLineAsync()) is not null)
        {
            var msg = JsonNode.Parse(line)!;
            if (msg["id"] is JsonNode id)
            {
                TaskCompletionSource<JsonNode> tcs;
                lock (_pending) _pending.Remove((int)id, out tcs);
                tcs?.TrySetResult(msg);
            }
            else lock (_notes) _notes.Add(msg);
        }
    }

    private void Write(JsonObject msg)
    {
        _p.StandardInput.WriteLine(msg.ToJsonString());
        _p.StandardInput.Flush();
    }

    /// <summary>Sends a request and returns the whole response (result or error).</summary>
    public JsonNode Request(string method, JsonNode parameters = null)
    {
        var id = Interlocked.Increment(ref _nextId);
        var tcs = new TaskCompletionSource<JsonNode>(TaskCreationOptions.RunContinuationsAsynchronously);
        lock (_pending) _pending[id] = tcs;
        Write(new JsonObject { ["jsonrpc"] = "2.0", ["id"] = id, ["method"] = method, ["params"] = parameters ?? new JsonObject() });
        Assert.True(tcs.Task.Wait(TimeSpan.FromSeconds(30)), $"no answer to {method}");
        return tcs.Task.Result;
    }

    public McpProcess Initialize()
    {
        var r = Request("initialize", JsonNode.Parse("""{"protocolVersion":"2025-06-18","capabilities":{},"clientInfo":{"name":"test","version":"1"}}"""));
        Assert.NotNull(r["result"]);
        Write(new JsonObject { ["jsonrpc"] = "2.0", ["method"] = "notifications/initialized" });
        return this;
    }

    public List<string> ToolNames() =>
        Request("tools/list")["result"]!["tools"]!.AsArray().Select(t => (string)t!["name"]).OrderBy(n => n).ToList();

    /// <summary>Waits until the tool list holds <paramref name="name"/> (the sync runs in the background).</summary>
    public List<string> WaitForTool(string name)
    {
        var until = DateTime.UtcNow.AddSeconds(20);
        List<string> names;
        while (!(names = ToolNames()).Contains(name) && DateTime.UtcNow < until) Thread.Sleep(100);
        return names;
    }

    public JsonNode Call(string tool, string argsJson) =>
        Request("tools/call", new JsonObject { ["name"] = tool, ["arguments"] = JsonNode.Parse(argsJson) });

    /// <summary>The JSON the tool returned as its text content.</summary>
    public static JsonNode Text(JsonNode response) => JsonNode.Parse((string)response["result"]!["content"]![0]!["text"]);

    public int CountNotes(string method) { lock (_notes) return _notes.Count(n => (string)n["method"] == method); }

    /// <summary>Waits until more than <paramref name="count"/> notifications of <paramref name="method"/> arrived.</summary>
    public bool WaitForNotes(string method, int count)
    {
        var until = DateTime.UtcNow.AddSeconds(10);
        while (CountNotes(method) <= count && DateTime.UtcNow < until) Thread.Sleep(50);
        return CountNotes(method) > count;
    }

    public void Dispose()
    {
        try { _p.StandardInput.Close(); if (!_p.WaitForExit(5000)) _p.Kill(true); } catch { }
        _p.Dispose();
    }
}
