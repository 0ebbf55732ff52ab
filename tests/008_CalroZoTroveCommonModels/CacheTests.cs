using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Trove.Common.Models;
using Newtonsoft.Json.Linq;

namespace CalroZo.Trove.Common.Tests;

public class CacheTests
{
    [Fact]
    public void SavedCachesLoadBackPerSubscriptionCharacterAndType()
    {
        using var files = new CacheFiles();
        files.WriteSample();

        var loaded = TroveCache.LoadForServer(files.Root, CacheFiles.Server);

        var characters = Assert.Single(loaded).Value;
        Assert.Equal(new ulong[] { 0, 1001 }, characters.Keys.OrderBy(k => k));
        var inventory = Assert.IsType<TroveCharacterInventoryCache>(characters[1001][TroveCache.CacheType.CharacterInventory]);
        Assert.Equal(3, inventory.Count());
        Assert.Equal("Aldra", inventory.DisplayText());
        Assert.Equal($"{CacheFiles.Hash}\\1001", inventory.FullNodePath());
        var bank = Assert.IsType<TroveCharacterBankCache>(characters[1001][TroveCache.CacheType.CharacterBank]);
        Assert.Equal("Greensteel Helm", bank.PersonalBank.Items[10].Name);
        var account = Assert.IsType<TroveAccountCache>(characters[0][TroveCache.CacheType.Account]);
        Assert.Equal(2, account.Count());
        // Crafting items come first.
        Assert.Equal(21ul, account.Search(_ => true).First().ItemId);
        Assert.Null(TroveCache.CacheTypeFromFileName("notes.json"));
    }

    [Fact]
    public void RemovingAnItemAndSavingDropsItFromTheFile()
    {
        using var files = new CacheFiles();
        files.WriteSample();
        var caches = files.LoadAll();

        var owner = caches.First(c => c.Search(i => i.ItemId == 2).Any());
        Assert.Equal(2ul, owner.RemoveFirst(i => i.ItemId == 2).ItemId);
        Assert.Null(owner.RemoveFirst(i => i.ItemId == 2));
        owner.SaveChanges();

        Assert.DoesNotContain(files.LoadAll().SelectMany(c => c.Search(_ => true)), i => i.ItemId == 2);
    }

    [Fact]
    public void WatchingCacheReloadsWhenAnotherWriterSaves()
    {
        using var files = new CacheFiles();
        files.WriteSample();
        using var watcher = files.LoadAll().OfType<TroveCharacterInventoryCache>().Single();
        using var changed = new ManualResetEventSlim();
        TroveCache._modifiedCallback = changed.Set;
        try
        {
            using var writer = TroveCache.LoadFromFile(watcher.SourceFile, TroveCache.CacheType.CharacterInventory, true);
            writer.SetMode(CacheMode.Live);
            ((TroveCharacterInventoryCache)writer).Inventory.Add(new Item { ItemId = 99, Name = "New Find" });
            writer.SaveChanges();

            Assert.True(changed.Wait(TimeSpan.FromSeconds(10)));
            Assert.Contains(watcher.Search(_ => true), i => i.Name == "New Find");
        }
        finally
        {
            TroveCache._modifiedCallback = null;
        }
    }

    [Fact]
    public void LegacyBankFileIsConvertedToFlatItemsAndSavedAsTheNewSchema()
    {
        using var files = new CacheFiles();
        var file = Path.Combine(files.Folder, "Aldra-1001-bank.json");
        var older = DateTime.UtcNow.AddDays(-2);
        var newer = DateTime.UtcNow.AddDays(-1);
        File.WriteAllText(file, new JObject
        {
            ["Name"] = "Aldra",
            ["CharacterId"] = 1001,
            ["PersonalBank"] = new JObject
            {
                ["Tabs"] = new JObject
                {
                    ["555"] = new JObject
                    {
                        ["Name"] = "Gear",
                        ["Index"] = 2,
                        ["Pages"] = new JObject
                        {
                            ["1"] = new JObject { ["Items"] = new JArray(LegacyItem(7, "Old Copy", older), LegacyItem(0, "No Id", older)) },
                            ["2"] = new JObject { ["Items"] = new JArray(LegacyItem(7, "New Copy", newer), LegacyItem(8, "Helm", older)) },
                        }
                    },
                    ["556"] = new JObject { ["Name"] = "Main", ["Index"] = -1, ["Pages"] = new JObject { ["1"] = new JObject { ["Items"] = new JArray(LegacyItem(9, "Ring", older)) } } }
                }
            }
        }.ToString());

        var bank = (TroveCharacterBankCache)TroveCache.LoadFromFile(file, TroveCache.CacheType.CharacterBank, true);

        Assert.Equal(new ulong[] { 7, 8, 9 }, bank.PersonalBank.Items.Keys.OrderBy(k => k));
        var copy = bank.PersonalBank.Items[7];
        Assert.Equal("New Copy", copy.Name);
        Assert.Equal(("555", "Gear", (uint?)2, Container.Vault), (copy.TabIId, copy.TabName, copy.Tab, copy.Container));
        Assert.Null(bank.PersonalBank.Items[9].Tab);
        Assert.Equal(TroveCache.CurrentSchemaVersion, JObject.Parse(File.ReadAllText(file))["SchemaVersion"]!.Value<int>());
        bank.Dispose();
    }

    private static JObject LegacyItem(ulong id, string name, DateTime seen) =>
        new() { ["ItemId"] = id, ["Name"] = name, ["LastSeenUtc"] = seen };
}
