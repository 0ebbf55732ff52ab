using FenraVex.Mcp.Dat;
using ModelContextProtocol.Server;

namespace FenraVex.Mcp.Tests;

/// <summary>A new database build changes the served tool set: stale tools go, new ones come, the list changes.</summary>
public class DatToolSyncTests
{
    [Fact]
    public async Task NewBuild_ReloadsTheToolsTable_AndReconcilesTheServedSet()
    {
        using var data = new TempData();
        using var server = new DataServer();
        server.Publish(data.MakeDb("v1.sqlite3"), "1");
        var host = new DatToolHost(new DatDbStore(server.BaseUrl, Path.Combine(data.Dir, "cache"), checkInterval: TimeSpan.Zero));
        var served = new McpServerPrimitiveCollection<McpServerTool>(StringComparer.Ordinal);
        var sync = new DatToolSync(served, host);

        await host.EnsureCurrentAsync();
        sync.Sync(host.BuildTools(out var gen1));
        Assert.Equal(new[] { "get_item", "search_items" }, served.Select(t => t.ProtocolTool.Name).OrderBy(n => n));

        server.Publish(data.MakeDb("v2.sqlite3", """
            DELETE FROM _tools WHERE definition LIKE '%"search_items"%';
            INSERT INTO _tools VALUES ('{"name":"item_effects","description":"Effects of items.","params":[{"name":"ids","type":"set","required":true,"description":"Item ids"}],"root":{"proc":"effects_for_items","args":{"ids":"ids"}},"returns":"list"}');
            """), "2");
        var changed = 0;
        served.Changed += (_, _) => changed++;
        await host.EnsureCurrentAsync();
        sync.Sync(host.BuildTools(out var gen2));

        Assert.NotEqual(gen1, gen2);
        Assert.Equal(new[] { "get_item", "item_effects" }, served.Select(t => t.ProtocolTool.Name).OrderBy(n => n));
        Assert.True(changed > 0);
    }
}
