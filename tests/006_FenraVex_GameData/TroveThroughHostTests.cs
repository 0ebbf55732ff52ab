using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CalroZo.Sdk;
using CalroZo.Sdk.Properties;
using CalroZo.Trove;
using FenraVex.Ddo;
using FenraVex.Ddo.Game;
using FenraVex.Network.Properties;
using GameClientMemory;
using Newtonsoft.Json.Linq;
using Xunit;

namespace FenraVex.GameData.Tests;

/// <summary>
/// Trove started as the host starts a plugin, over the host's own NativeProvider and a client memory
/// (a character in town with a worn ring and a stack of rubies), with the client's frames running.
/// </summary>
public sealed class TroveThroughHostTests : IDisposable
{
    private const ulong Me = 0x0200000000000777, Ring = 0x0300000000000701, Rubies = 0x0300000000000702, SoulGem = 0x0300000000000703;
    private readonly string _folder = Path.Combine(Path.GetTempPath(), "trove-host-" + Guid.NewGuid().ToString("N"));
    private readonly FakeMemory _memory = new() { CharacterId = Me, Server = "Stand-in", Key = "account", Place = new ArrayProperty(0, new List<IProperty>()) };
    private readonly DdoClientHost _host;
    private readonly TrovePlugin _trove = new();
    private readonly Thread _frames;
    private volatile bool _running = true;

    public TroveThroughHostTests()
    {
        GameFolderStub.GameFolder.Write(Path.Combine(_folder, "game"));
        global::죮.PropertyMasterHolder.줅(PropertyMasterFactory.GetPropertyMaster(Path.Combine(_folder, "game")));
        _memory.Objects[Me] = Thing(Me, "Aerin Vale");
        _memory.Objects[Ring] = Thing(Ring, "Ring of Feather Falling", ClientMemoryFile.Property(1991u, "BitField", 0x40000000));
        _memory.Objects[Rubies] = Thing(Rubies, "Ruby", ClientMemoryFile.Property(1991u, "BitField", 0x80000003), ClientMemoryFile.Property(268449080u, "Int32", 12));
        _host = new DdoClientHost(new global::줅.NativeProvider(), _memory);
        _frames = new Thread(() => { while (_running) { _host.GameLoop(); Thread.Sleep(5); } });
    }

    public void Dispose()
    {
        _host.Stop_Plugin(_trove);
        _trove.Dispose();
        _running = false;
        _frames.Join();
        for (ulong request; (request = _host.GetExamineRequest()) != 0;)
            _host.ReleasePointer(request);
        DdoClient.Memory = null;
        try { Directory.Delete(_folder, true); } catch (IOException) { }
    }

    private static IEntity Thing(ulong id, string name, params IProperty[] properties)
    {
        IPropertyCollection collection = new ArrayProperty(0, properties);
        return Fake.Of<IEntity>(new()
        {
            ["InstanceId"] = id, ["OwnerId"] = (ulong?)Me, ["Name"] = name, ["EntityState"] = EntityState.Aware,
            ["InstanceProperties"] = collection, ["GetCombinedPropertyCollection"] = collection, ["UpdateAsync"] = Task.CompletedTask,
        });
    }

    private List<JToken> Inventory()
    {
        string file = Directory.GetFiles(_folder, "*-inventory.json", SearchOption.AllDirectories).FirstOrDefault();
        try { return file == null ? new() : JToken.Parse(File.ReadAllText(file))["Inventory"]!.ToList(); }
        catch (IOException) { return new(); }
    }

    private JToken WaitForItem(ulong id)
    {
        DateTime until = DateTime.UtcNow.AddSeconds(20);
        while (DateTime.UtcNow < until)
        {
            JToken item = Inventory().FirstOrDefault(each => each["ItemId"]!.Value<ulong>() == id);
            if (item != null) return item;
            Thread.Sleep(50);
        }
        throw new TimeoutException($"0x{id:X} was not recorded");
    }

    [Fact]
    public unsafe void Trove_RecordsTheCharactersItems_AndAnItemTheClientCreatesLater()
    {
        _host.InitializePlugin(_trove, _folder);
        _frames.Start();

        Assert.Equal(1, WaitForItem(Ring)["Container"]!.Value<int>());
        JToken rubies = WaitForItem(Rubies);
        Assert.Equal((12, 0, 1, 1, 3), (rubies["Quantity"]!.Value<int>(), rubies["Container"]!.Value<int>(), rubies["Tab"]!.Value<int>(), rubies["Row"]!.Value<int>(), rubies["Column"]!.Value<int>()));

        _memory.Objects[SoulGem] = Thing(SoulGem, "Soul Gem", ClientMemoryFile.Property(1991u, "BitField", 0x80000004));
        var created = new NativeEvent { div = 94 };
        _host.OnDeliverLocal(&created, (long)SoulGem);
        Assert.Equal("Soul Gem", WaitForItem(SoulGem)["Name"]!.Value<string>());
    }
}
