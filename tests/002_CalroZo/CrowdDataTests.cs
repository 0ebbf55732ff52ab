// Crowdsourced data: fetched by the plugin from a loopback stand-in of the service and kept in
// its disk cache, then the cache's rules.
using Newtonsoft.Json;

namespace CalroZo.Mapster.Tests;

public class CrowdDataTests
{
    private const string Key = "0x70000010";
    private const string Spawns = "{\"AreaDid\":2030043152,\"Version\":\"a1\",\"Spawns\":[{\"Type\":\"ExplorerZone\",\"Name\":\"Ridge\",\"Region\":1,\"LandblockRaw\":515,\"PosX\":10,\"PosY\":20,\"PosZ\":1}]}";

    private static CrowdServer Serve(string version = "a1")
    {
        var server = new CrowdServer();
        server.Files["areas/index.json"] = "{\"Scope\":\"live\",\"Areas\":{\"" + Key + "\":\"" + version + "\"}}";
        server.Files[$"areas/{Key}/{version}.json"] = Spawns;
        return server;
    }

    [Fact]
    public void Plugin_FetchesTheAreasCrowdData_AndServesItFromTheCacheAfterARestart()
    {
        using var server = Serve();
        using var h = new Harness();
        File.WriteAllText(Path.Combine(h.Folder, "settings.json"), JsonConvert.SerializeObject(new { CrowdsourceUrl = server.Url }));
        h.Start();
        string cached = Path.Combine(h.Folder, "collector", "areas", Key, "a1.json");

        // The settings window's switch, off and on: the current area's data is fetched.
        h.FramesUntil(() =>
        {
            h.Controller.SetCrowdsourceEnabled(false);
            h.Controller.SetCrowdsourceEnabled(true);
            Thread.Sleep(100);
            return File.Exists(cached);
        });
        Assert.Equal(1, server.Count("areas/index.json"));

        h.Restart();
        h.Controller.SetCrowdsourceEnabled(false);
        h.Controller.SetCrowdsourceEnabled(true);
        Thread.Sleep(500);
        Assert.Equal(1, server.Count("areas/index.json"));
        Assert.Equal(1, server.Count($"areas/{Key}/a1.json"));
    }

    [Fact]
    public async Task Cache_KeepsTheIndexForItsMaxAge_AndRevalidatesWithItsETag()
    {
        using var server = Serve();
        server.MaxAge = 0;
        string dir = Directory.CreateTempSubdirectory("mapster-cache-").FullName;
        using (var cache = new AreaDataCache(dir, null, server.Url))
        {
            Assert.Equal("Ridge", (await cache.GetAreaAsync(0x79000010, false)).Spawns[0].Name);
            // Expired at once: the second read revalidates, gets 304 and keeps the cached body.
            Assert.Equal("Ridge", (await cache.GetAreaAsync(0x79000010, false)).Spawns[0].Name);
        }
        Assert.Equal(2, server.Count("areas/index.json"));
        Assert.Equal(1, server.Count($"areas/{Key}/a1.json"));

        server.MaxAge = 3600;
        server.IndexETag = "\"v2\"";
        using (var cache = new AreaDataCache(dir, null, server.Url))
        {
            await cache.GetAreaAsync(0x79000010, false);
            await cache.GetAreaAsync(0x79000010, false);
        }
        Assert.Equal(3, server.Count("areas/index.json"));
    }

    [Fact]
    public async Task Cache_NewVersionReplacesTheOld_AndAFailedDownloadFallsBackToTheKeptCopy()
    {
        using var server = Serve();
        server.MaxAge = 0;
        server.IndexETag = null;
        string dir = Directory.CreateTempSubdirectory("mapster-cache-").FullName;
        using var cache = new AreaDataCache(dir, null, server.Url);
        await cache.GetAreaAsync(0x79000010, false);

        server.Files["areas/index.json"] = "{\"Areas\":{\"" + Key + "\":\"b2\"}}";
        server.Files[$"areas/{Key}/b2.json"] = Spawns.Replace("Ridge", "Summit");
        Assert.Equal("Summit", (await cache.GetAreaAsync(0x79000010, false)).Spawns[0].Name);
        Assert.Equal(new[] { "b2.json" }, Directory.GetFiles(Path.Combine(dir, "collector", "areas", Key)).Select(Path.GetFileName));

        server.Files["areas/index.json"] = "{\"Areas\":{\"" + Key + "\":\"c3\"}}";
        Assert.Equal("Summit", (await cache.GetAreaAsync(0x79000010, false)).Spawns[0].Name);

        server.Files["areas/index.json"] = "{\"Areas\":{\"" + Key + "\":\"../x\"}}";
        Assert.Null(await cache.GetAreaAsync(0x79000010, false));
    }
}
