using CalroZo.Trove.Common.Models;

namespace CalroZo.Trove.Common.Tests;

public sealed class SearchAndExportTests : IDisposable
{
    private readonly CacheFiles _files = new();
    private readonly CacheSearchClient _client;

    public SearchAndExportTests()
    {
        _files.WriteSample();
        _client = new CacheSearchClient(_files.LoadAll());
    }

    public void Dispose() => _files.Dispose();

    private List<string> Names(IngameItemSearchRequest request) => _client.LocalSearch(request).Items.Select(i => i.Name).ToList();

    [Fact]
    public void TextSearchMatchesWordsAcrossFieldsOrTheWholePhrase()
    {
        Assert.Equal(new[] { "Sword of Shadow" }, Names(new() { SearchText = "shadow VORPAL" }));
        Assert.Empty(Names(new() { SearchText = "shadow vorpal", Exact = true }));
        Assert.Empty(Names(new() { SearchText = "twenty" }));
        Assert.Equal(new[] { "Sword of Shadow" }, Names(new() { SearchText = "twenty", SearchInDescriptions = true }));
    }

    [Fact]
    public void FiltersNarrowByLevelTypeSlotAugmentAndEquipped()
    {
        Assert.Equal(new[] { "Greensteel Helm", "Tower Shield of Warding" }, Names(new() { MinLevel = 13, MaxLevel = 20 }));
        Assert.Equal(new[] { "Cloak of Resistance", "Greensteel Helm" }, Names(new() { ItemType = new() { "Clothing" } }));
        Assert.Equal(new[] { "Odd Trinket" }, Names(new() { ItemType = new() { IngameItemSearchRequest.UnknownItemType } }));
        Assert.Equal(new[] { "Sword of Shadow" }, Names(new() { SearchLocations = CalroZo.Sdk.Ddo.Enums.ContainerSlot.Weapon1 }));
        Assert.Equal(new[] { "Sword of Shadow" }, Names(new() { AugmentSlot = new() { "Red", "<Empty>" } }));
        Assert.Equal(new[] { "Sword of Shadow" }, Names(new() { Equipped = true, Named = true }));
        Assert.DoesNotContain("Sword of Shadow", Names(new() { Unequipped = true }));
    }

    [Fact]
    public void ReaperFilterPassesOverEffectsWithNoName()
    {
        var caches = _files.LoadAll();
        caches.OfType<TroveCharacterInventoryCache>().Single().Inventory[0].Effects.Add(new TroveItemEffect());
        Assert.Empty(new CacheSearchClient(caches).LocalSearch(new() { Reaper = true }).Items);
    }

    [Fact]
    public void ResultsAreSortedAndPagedAndLabelledWithTheAccount()
    {
        var byAccount = _client.LocalSearch(new() { SortOrder = IngameItemSortOrder.Character });
        Assert.Equal(6, byAccount.TotalMatches);
        Assert.Equal(1, byAccount.PageCount);
        // Account-wide items have no character and sort first.
        Assert.Null(byAccount.Items[0].CharacterName);
        Assert.All(byAccount.Items, i => Assert.Equal("abcde...", i.AccountDisplayName));
        Assert.Empty(_client.LocalSearch(new() { Page = 2 }).Items);
    }

    [Fact]
    public void CsvExportWritesOneQuotedRowPerItemInCombinedOrSeparateFiles()
    {
        var folder = Path.Combine(_files.Root, "export");

        var combined = CsvExporter.Export(_files.LoadAll(), folder, false);
        var lines = File.ReadAllLines(Assert.Single(combined));
        Assert.Equal("SubscriptionHash,Character,Location,Tab,Name,Quantity,Binding", lines[0].TrimStart('\uFEFF'));
        Assert.Equal(7, lines.Length);
        Assert.Contains(lines, l => l.Contains("Greensteel Helm") && l.Contains("\"Main, \"\"best\"\"\""));
        Assert.Contains(lines, l => l.Contains("Cloak of Resistance") && l.EndsWith(",1,BtC"));

        var separate = CsvExporter.Export(_files.LoadAll(), folder, true);
        Assert.Equal(3, separate.Count);
        Assert.Contains("Dragonshard", File.ReadAllText(Path.Combine(folder, CsvExporter.SharedCraftingFileName)));
        Assert.Contains(",BtA", File.ReadAllText(Path.Combine(folder, CsvExporter.SharedBankFileName)));
    }
}
