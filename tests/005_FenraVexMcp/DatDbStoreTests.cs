using FenraVex.Mcp.Dat;

namespace FenraVex.Mcp.Tests;

/// <summary>The database download: manifest, checksum, cache, re-check and refusals.</summary>
public class DatDbStoreTests
{
    [Fact]
    public async Task Download_IsVerifiedCachedAndRechecked()
    {
        using var data = new TempData();
        using var server = new DataServer();
        var v1 = data.MakeDb("v1.sqlite3");
        server.Publish(v1, "1");
        var cache = Path.Combine(data.Dir, "cache");

        // Within the polling window the cached file is used without asking the server again.
        var store = new DatDbStore(server.BaseUrl, cache);
        var path = await store.EnsureAsync();
        Assert.Equal(Path.Combine(cache, "dat-1.sqlite3"), path);
        Assert.Equal(File.ReadAllBytes(v1), File.ReadAllBytes(path));
        Assert.Equal("1", store.Version);
        Assert.Equal(path, await store.EnsureAsync());
        Assert.Equal(1, server.HitsOf("latest.json"));

        // Another instance finds the checksum-valid file in the cache and downloads nothing.
        var rechecking = new DatDbStore(server.BaseUrl, cache, checkInterval: TimeSpan.Zero);
        Assert.Equal(path, await rechecking.EnsureAsync());
        Assert.Equal(1, server.HitsOf("dat-1.sqlite3"));

        // A new build named in latest.json is fetched on the next check.
        server.Publish(data.MakeDb("v2.sqlite3", "INSERT INTO items VALUES (7, 'Cloak', 1, 'Cloak', 1, 1);"), "2");
        Assert.Equal(Path.Combine(cache, "dat-2.sqlite3"), await rechecking.EnsureAsync());
        Assert.Equal("2", rechecking.Version);
        Assert.NotEqual(store.Sha256, rechecking.Sha256);
    }

    [Fact]
    public async Task MissingFile_IsRefused_AndNothingIsCached()
    {
        using var data = new TempData();
        using var server = new DataServer();
        server.Publish(data.MakeDb(), "1", withFile: false);
        var cache = Path.Combine(data.Dir, "cache");

        var store = new DatDbStore(server.BaseUrl, cache);
        await Assert.ThrowsAsync<HttpRequestException>(() => store.EnsureAsync());
        Assert.Empty(Directory.GetFiles(cache));
    }
}
