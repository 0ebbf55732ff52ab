using System.Text.Json.Nodes;

namespace FenraVex.Mcp.Tests;

/// <summary>The jobs through the program itself: started on stdio, spoken to in JSON-RPC.</summary>
public class McpServerTests
{
    [Fact]
    public void ToolsList_ServesOneToolPerToolsRow_AndSendsListChangedWhenTheDatabaseArrives()
    {
        using var data = new TempData();
        using var server = new DataServer();
        server.Publish(data.MakeDb(), "1");
        server.Open.Reset();   // hold the download until the client has seen the first list
        using var mcp = new McpProcess(data, baseUrl: server.BaseUrl).Initialize();

        Assert.Equal(new[] { "optimize_gear" }, mcp.WaitForTool("optimize_gear"));
        var before = mcp.CountNotes("notifications/tools/list_changed");
        server.Open.Set();

        Assert.Equal(new[] { "get_item", "optimize_gear", "search_items" }, mcp.WaitForTool("get_item"));
        Assert.True(mcp.WaitForNotes("notifications/tools/list_changed", before));
        var getItem = mcp.Request("tools/list")["result"]!["tools"]!.AsArray().Single(t => (string)t!["name"] == "get_item")!;
        Assert.Equal("integer", (string)getItem["inputSchema"]!["properties"]!["id"]!["type"]);
        Assert.Equal("id", (string)getItem["inputSchema"]!["required"]![0]);
        // The download was cached under the name the manifest gave.
        Assert.True(File.Exists(Path.Combine(mcp.DataHome, "FenraVexData", "dat-cache", "dat-1.sqlite3")));
    }

    [Fact]
    public void DatabaseTool_RunsItsProceduresWithTypedArguments_AndCleansText()
    {
        using var data = new TempData();
        using var mcp = new McpProcess(data, dbPath: data.MakeDb()).Initialize();
        mcp.WaitForTool("get_item");

        var item = McpProcess.Text(mcp.Call("get_item", """{"id":2}"""));
        Assert.Equal("Cap of Grace", (string)item["name"]);
        var effect = item["effects"]!.AsArray().Single()!;
        Assert.Equal("Immune to \"paralysis\"\nand slows", (string)effect["description"]);

        var found = McpProcess.Text(mcp.Call("search_items", """{"name":"o","max_level":20,"slots":["Head","Feet"]}"""));
        Assert.Equal(new long[] { 1, 2, 3 }, found.AsArray().Select(r => (long)r!["id"]).ToArray());
    }

    [Fact]
    public void ToolCallErrors_MissingArgument_WrongType_UnknownTool()
    {
        using var data = new TempData();
        using var mcp = new McpProcess(data, dbPath: data.MakeDb()).Initialize();
        mcp.WaitForTool("get_item");

        // A missing argument is not passed on: the procedure sees NULL and the object tool returns nothing.
        var missing = mcp.Call("get_item", "{}");
        Assert.Empty(missing["result"]!["content"]!.AsArray());
        Assert.NotEqual(true, (bool?)missing["result"]!["isError"]);

        var wrongType = mcp.Call("get_item", """{"id":"two"}""");
        Assert.True((bool)wrongType["result"]!["isError"]);

        var unknown = mcp.Call("no_such_tool", "{}");
        Assert.Null(unknown["result"]);
        Assert.Contains("no_such_tool", (string)unknown["error"]!["message"]);
    }

    [Fact]
    public void OptimizeGear_ReturnsLoadoutWithAugmentsAndObjective()
    {
        using var data = new TempData();
        using var mcp = new McpProcess(data, dbPath: data.MakeDb()).Initialize();
        mcp.WaitForTool("optimize_gear");

        var r = McpProcess.Text(mcp.Call("optimize_gear", """
            {"priorities":[{"target":"Constitution"},{"target":"Freedom of Movement","kind":"effect","required":true}],
             "max_level":25,"exclude_slots":["Weapon"]}
            """));
        var loadout = r["loadout"]!.AsArray();
        var head = loadout.Single(s => (string)s!["equipSlot"] == "Head")!;
        Assert.Equal(1, (long)head["itemId"]);
        Assert.Equal(100, (long)head["augments"]![0]!["gemId"]);
        Assert.Equal("Blue", (string)head["augments"]![0]!["color"]);
        Assert.Equal(5, (long)loadout.Single(s => (string)s!["equipSlot"] == "Wrists")!["itemId"]);
        Assert.DoesNotContain(loadout, s => (string)s!["equipSlot"] == "Weapon" || (long)s!["itemId"] == 4);
        Assert.Equal(8, (double)r["perEntry"]![0]!["achieved"]);
        Assert.Equal(1.5, (double)r["objective"]);
        Assert.True((bool)r["optimal"]);
    }

    [Fact]
    public void DownloadWithWrongSha256_IsRefused_AndOnlyTheGearToolIsServed()
    {
        using var data = new TempData();
        using var server = new DataServer();
        server.Publish(data.MakeDb(), "1", sha: new string('0', 64));
        using var mcp = new McpProcess(data, baseUrl: server.BaseUrl).Initialize();

        mcp.WaitForTool("optimize_gear");
        var until = DateTime.UtcNow.AddSeconds(20);
        while (server.HitsOf("dat-1.sqlite3") == 0 && DateTime.UtcNow < until) Thread.Sleep(100);
        Thread.Sleep(300);
        Assert.Equal(new[] { "optimize_gear" }, mcp.ToolNames());
        Assert.True((bool)mcp.Call("optimize_gear", """{"priorities":[{"target":"Constitution"}]}""")["result"]!["isError"]);
        var cache = Path.Combine(mcp.DataHome, "FenraVexData", "dat-cache");
        Assert.Empty(Directory.Exists(cache) ? Directory.GetFiles(cache) : Array.Empty<string>());
    }
}
