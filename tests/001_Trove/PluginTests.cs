using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk.Properties;
using CalroZo.Trove.Common.Models;
using Newtonsoft.Json.Linq;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalroZo.Trove.Tests;

/// <summary>
/// The plugin started as the host starts it, on a fake world: a character with a sword (worn), a
/// cloak, a bag holding potions, and a personal bank.
/// </summary>
public sealed class PluginTests : IDisposable
{
    private const ulong Sword = 0x0300000000000001, Cloak = 0x0300000000000002, Bag = 0x0300000000000003, Mount = 0x0300000000000004, Helm = 0x0300000000000010;
    private readonly FakeWorld _world = new();
    private readonly FakeEvents _events = new();
    private readonly TrovePlugin _plugin = new();
    private readonly string _folder = Path.Combine(Path.GetTempPath(), "trove-plugin-" + Guid.NewGuid().ToString("N"));

    public PluginTests()
    {
        Directory.CreateDirectory(_folder);
        _world.Add(Sword, "Sword of Shadow", "Weapon", worn: true);
        _world.Add(Cloak, "Cloak of Resistance", "Clothing", slot: 22);
        _world.Add(Bag, "Potion Bag", "BagOfSingletons", slot: 3, bagContents: new[] { FakeWorld.BagEntry("Potion of Healing", 20), FakeWorld.BagEntry("Empty Flask", 0) });
        _world.Add(Mount, "Swift Horse", "Mount", slot: 4);
    }

    public void Dispose()
    {
        _plugin.Dispose();
        try { Directory.Delete(_folder, true); } catch (IOException) { }
    }

    private string AccountFolder => Path.Combine(_folder, FakeWorld.Server, FakeWorld.Hash);
    private string InventoryFile => Path.Combine(AccountFolder, $"Aldra-{FakeWorld.CharacterId}-inventory.json");
    private string BankFile => Path.Combine(AccountFolder, $"Aldra-{FakeWorld.CharacterId}-bank.json");

    private static void WaitFor(Func<bool> condition, string what)
    {
        var until = DateTime.UtcNow.AddSeconds(15);
        while (!condition())
        {
            if (DateTime.UtcNow > until)
                throw new TimeoutException("Timed out waiting for " + what);
            Thread.Sleep(50);
        }
    }

    private static JToken Read(string file)
    {
        for (var attempt = 0; ; attempt++)
        {
            try { return JToken.Parse(File.ReadAllText(file)); }
            catch (IOException) when (attempt < 20) { Thread.Sleep(50); }
        }
    }

    private List<JToken> Inventory() => File.Exists(InventoryFile) ? Read(InventoryFile)["Inventory"]!.ToList() : new();

    private List<JToken> Bank() => File.Exists(BankFile) ? ((JObject)Read(BankFile)["PersonalBank"]!["Items"]!).Properties().Select(p => p.Value).ToList() : new();

    private static bool Has(List<JToken> items, ulong id, Func<JToken, bool>? also = null) =>
        items.Any(i => i["ItemId"]!.Value<ulong>() == id && (also == null || also(i)));

    private void Start()
    {
        _plugin.Initialize(_world.Provider, _events.Provider, _folder);
        WaitFor(() => Has(Inventory(), Sword), "the first scan");
    }

    [Fact]
    public void StartScansTheCharacterAndWritesItsInventoryFile()
    {
        Start();

        var items = Inventory();
        Assert.True(Has(items, Sword, i => i["Container"]!.Value<int>() == (int)Container.Equipped));
        Assert.True(Has(items, Cloak, i => i["Tab"]!.Value<int>() == 2 && i["Row"]!.Value<int>() == 1 && i["Column"]!.Value<int>() == 2));
        Assert.Contains(items, i => i["Name"]!.Value<string>() == "Potion of Healing" && i["BagName"]!.Value<string>() == "Potion Bag" && i["Quantity"]!.Value<int>() == 20);
        Assert.DoesNotContain(items, i => i["Name"]!.Value<string>() == "Empty Flask");
        Assert.Equal("/games/client", GameClientLocationRecord());
    }

    private string GameClientLocationRecord() => CalroZo.Trove.Common.GameClientLocation.Read(_folder);

    [Fact]
    public void ItemsWithoutEffectsAreExaminedOnceWithRetryAndTheResultIsRecorded()
    {
        Start();

        // Sword and cloak have no effects yet; the bag and the mount never have any.
        WaitFor(() => _world.Examined.Contains(Sword) && _world.Examined.Contains(Cloak), "the examinations");
        Assert.DoesNotContain(Bag, _world.Examined);
        Assert.DoesNotContain(Mount, _world.Examined);
        Assert.Equal(2, _plugin.PendingExaminationCount);

        // A request without an answer for 30 seconds times out, and the cloak can be asked again.
        var requested = (System.Collections.Concurrent.ConcurrentDictionary<ulong, DateTime>)typeof(TrovePlugin)
            .GetField("_examinationRequestedUtc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!.GetValue(_plugin)!;
        requested[Cloak] = DateTime.UtcNow.AddSeconds(-31);
        WaitFor(() => _plugin.PendingExaminationCount == 1, "the timeout");
        Assert.Equal(1, _plugin.ExamineItemsMissingEffects());
        Assert.Equal(2, _world.Examined.Count(id => id == Cloak));

        var effects = Props.Array(268442989u, Props.Of(new() { [268442990u] = 7, [268478642u] = "Vorpal" }));
        _events.Raise("OnExamineObject", Sword, Props.Of(new() { [287u] = new Props.EnumText("Weapon"), [1991u] = new Props.Flags(0, 31u), [268442989u] = effects }, FakeWorld.CharacterId)).Wait();
        WaitFor(() => Has(Inventory(), Sword, i => i["Effects"]?.FirstOrDefault()?["Name"]?.Value<string>() == "Vorpal"), "the examined sword");

        // A helm that never becomes known is asked for twice, then left alone.
        _world.Add(Helm, "Helm", "Clothing", slot: 5, state: EntityState.Construction);
        _events.Raise("OnObjectCreate", Helm).Wait();
        WaitFor(() => _world.Examined.Count(id => id == Helm) == 1, "the first request");
        _events.Raise("OnExamineObject", Helm, null).Wait();
        WaitFor(() => _world.Examined.Count(id => id == Helm) == 2, "the second request");
        _events.Raise("OnExamineObject", Helm, null).Wait();
        _events.Raise("OnObjectCreate", Helm).Wait();
        Thread.Sleep(300);
        Assert.Equal(2, _world.Examined.Count(id => id == Helm));
    }

    [Fact]
    public void ItemsWhoseEffectsNeverChangeAreNotExaminedAgain()
    {
        const ulong Gem = 0x0300000000000020, Ring = 0x0300000000000021;
        _world.Weenies[77u] = Props.Of(new() { [287u] = new Props.EnumText("NotSpecial") });
        _world.Weenies[78u] = Props.Of(new() { [287u] = new Props.EnumText("Jewelry") });
        _world.Add(Gem, "Gem", "NotSpecial", slot: 6, weenie: 77u);
        _world.Add(Ring, "Ring", "Jewelry", slot: 7, weenie: 78u);
        Start();
        foreach (var id in new[] { Gem, Ring })
            _events.Raise("OnExamineObject", id, Props.Of(new() { [1991u] = new Props.Flags(6, 32u), [268449730u] = 1 }, FakeWorld.CharacterId)).Wait();
        WaitFor(() => Has(Inventory(), Gem, i => i["Effects"] != null) && Has(Inventory(), Ring, i => i["Effects"] != null), "both examined");
        var asked = _world.Examined.Count;

        // Both become unknown to the client again and are updated.
        _world.Add(Gem, "Gem", "NotSpecial", slot: 6, weenie: 77u, state: EntityState.Construction);
        _world.Add(Ring, "Ring", "Jewelry", slot: 7, weenie: 78u, state: EntityState.Construction);
        _events.Raise("OnObjectUpdate", Gem).Wait();
        _events.Raise("OnObjectUpdate", Ring).Wait();

        WaitFor(() => _world.Examined.Skip(asked).Contains(Ring), "the ring's new examination");
        Assert.DoesNotContain(Gem, _world.Examined.Skip(asked));
    }

    [Fact]
    public void SecondScanAfterTheLoginCountdownPicksUpItemsThatArrivedSilently()
    {
        Start();
        const ulong Late = 0x0300000000000030;
        _world.Add(Late, "Late Arrival", "Clothing", slot: 8);
        typeof(TrovePlugin).GetField("_secondScanCountdown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!.SetValue(_plugin, 2);

        WaitFor(() => Has(Inventory(), Late), "the second scan");
    }

    [Fact]
    public void BankPagesDepositsAndWithdrawalsUpdateTheBankAndInventoryFiles()
    {
        Start();
        var tab = Fake.Of<IBankTab>((m, _) => Fake.Name(m) switch { "Iid" => 55L, "Name" => "Gear", "TabIndex" => 0, _ => null });
        _events.Raise("BankTabDataMessage", Fake.Of<IBankTabDataMessage>((m, _) => Fake.Name(m) switch
        {
            "BankType" => BankType.Character, "Tabs" => new List<IBankTab> { tab }, _ => null
        })).Wait();
        var helmInBank = Fake.Of<IBankItem>((m, _) => Fake.Name(m) switch
        {
            "Id" => (long)Helm, "TabIid" => 55L, "Index" => 3, "Quantity" => 1,
            "Properties" => Props.Of(new() { [287u] = new Props.EnumText("Clothing"), [268457711u] = "Greensteel Helm" }),
            _ => null
        });
        _events.Raise("BankDataMessage", BankPage(1, helmInBank)).Wait();
        WaitFor(() => Has(Bank(), Helm, i => i["TabName"]!.Value<string>() == "Gear" && i["Name"]!.Value<string>() == "Greensteel Helm"), "the bank page");

        // Deposit: the cloak is announced for tab 55, then leaves the character.
        _events.Raise("OnBankOperation", Operation(BankOperationKind.Deposit, Cloak)).Wait();
        _world.Add(Cloak, "Cloak of Resistance", "Clothing", slot: 22, owner: null);
        _events.Raise("OnObjectUpdate", Cloak).Wait();
        WaitFor(() => Has(Bank(), Cloak) && !Has(Inventory(), Cloak), "the deposit");

        // Withdrawal: the helm appears in the inventory.
        _events.Raise("OnBankOperation", Operation(BankOperationKind.Withdraw, Helm)).Wait();
        _world.Add(Helm, "Greensteel Helm", "Clothing", slot: 9);
        _events.Raise("OnObjectCreate", Helm).Wait();
        WaitFor(() => Has(Inventory(), Helm) && !Has(Bank(), Helm), "the withdrawal");
    }

    [Fact]
    public void LegacyBankFileIsConvertedWhenTheCharacterLogsIn()
    {
        Directory.CreateDirectory(AccountFolder);
        var legacyItem = new JObject { ["ItemId"] = Helm, ["Name"] = "Old Helm" };
        File.WriteAllText(BankFile, new JObject
        {
            ["Name"] = "Aldra",
            ["PersonalBank"] = new JObject { ["Tabs"] = new JObject { ["56"] = new JObject { ["Name"] = "Old", ["Index"] = 1, ["Pages"] = new JObject { ["1"] = new JObject { ["Items"] = new JArray(legacyItem) } } } } }
        }.ToString());

        Start();

        WaitFor(() => Read(BankFile)["SchemaVersion"]?.Value<int>() == TroveCache.CurrentSchemaVersion, "the converted file");
        Assert.True(Has(Bank(), Helm, i => i["TabName"]!.Value<string>() == "Old" && i["Tab"]!.Value<int>() == 1 && i["Container"]!.Value<int>() == (int)Container.Vault));
    }

    private static IBankDataMessage BankPage(int items, params IBankItem[] shown) => Fake.Of<IBankDataMessage>((m, _) => Fake.Name(m) switch
    {
        "BankType" => BankType.Character, "CurrentTabPage" => 1, "TabPages" => 1, "ItemsInTab" => items,
        "TotalItems" => items, "Capacity" => 80, "Items" => shown.ToList(), _ => null
    });

    private static IBankOperationMessage Operation(BankOperationKind kind, ulong item) => Fake.Of<IBankOperationMessage>((m, _) => Fake.Name(m) switch
    {
        "Kind" => kind, "ItemIid" => item, "DestinationBankType" => kind == BankOperationKind.Deposit ? BankType.Character : BankType.Undef,
        "SourceBankType" => kind == BankOperationKind.Deposit ? BankType.Undef : BankType.Character, "DestinationTabIid" => 55ul, _ => null
    });

    [Fact]
    public void InGameWindowSearchesRecordedItemsByNameFiltersAndSorts()
    {
        Start();

        TroveWindow._searchText = "of";
        TroveWindow._types.Clear();
        TroveWindow._equipped = 0;
        Assert.Equal(new[] { "Cloak of Resistance", "Potion of Healing", "Sword of Shadow" }, TroveWindow.Search(_plugin).Items.Select(i => i.Name));
        TroveWindow._types.Add("Weapon");
        Assert.Equal("Sword of Shadow", Assert.Single(TroveWindow.Search(_plugin).Items).Name);
        TroveWindow._types.Clear();
        TroveWindow._equipped = 2;
        TroveWindow._sortOrder = (int)IngameItemSortOrder.Character;
        Assert.Equal(new[] { "Cloak of Resistance", "Potion of Healing" }, TroveWindow.Search(_plugin).Items.Select(i => i.Name));
        TroveWindow._equipped = 0;

        _plugin.WindowVisible = true;
        using var imgui = new HeadlessImGui();
        var drawn = imgui.Frame(_plugin.ImGui_Render);
        Assert.True(drawn.TotalVtxCount > 0);
        Assert.True(_plugin.WindowVisible);
    }
}
