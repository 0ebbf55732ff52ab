// The plugin's jobs, driven as the host drives it: Initialize with the providers and a folder,
// then ClientFrameStep each frame, over a fake world with a corpse and a chest holding items.
using Newtonsoft.Json.Linq;
using Scooper.Configuration;
using Scooper.Core;
using Scooping;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Scooper.Tests;

public sealed class PluginJobTests : IDisposable
{
    internal const uint CardType = 0x00350081, TomeType = 0x00070081, GemType = 0x00080081;
    private readonly string folder = Directory.CreateTempSubdirectory("scooper").FullName;
    private readonly World world = new();
    private readonly Events events = new();
    private readonly Scooper plugin = new();

    public void Dispose()
    {
        plugin.Dispose();
        Directory.Delete(folder, true);
    }

    private string ConfigPath => Path.Combine(folder, "ScooperConfigs", $"0x{World.CharacterId:X16}.json");

    private void Start() => plugin.Initialize(world.Provider, events.Provider, folder);

    /// <summary>Steps frames as the host does until the condition holds or time runs out.</summary>
    private void RunUntil(Func<bool> done, int timeoutMs = 4000)
    {
        var watch = System.Diagnostics.Stopwatch.StartNew();
        while (!done() && watch.ElapsedMilliseconds < timeoutMs)
        {
            plugin.ClientFrameStep();
            Thread.Sleep(5);
        }
    }

    private bool Logged(string text) => Scooper.Status.Lines.Any(line => line.Contains(text));

    [Fact]
    public void Rules_load_from_the_character_file_and_are_migrated()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(ConfigPath)!);
        File.WriteAllText(ConfigPath, """
            { "StartOnLoad": false, "Rules": [
              { "Name": "Currency", "Group": "Common Loot", "Enabled": true, "DetectionType": 7, "WeenieTypes": [983169],
                "WeenieIds": [], "NamePattern": "Pile of Gold", "NameMatchMode": 1, "PickFromChests": true, "SortOrder": 0 } ] }
            """);
        Start();
        RunUntil(() => Scooper.CurrentProfile != null);

        CharacterConfig profile = Scooper.CurrentProfile!;
        Rule currency = profile.Rules.Single(r => r.Name == "Currency");
        Assert.Equal(LootOverride.Yes, currency.ChestLoot);
        Assert.Null(currency.PickFromChests);
        Assert.Contains(profile.Rules, r => r.Name == "Night Revels Keys");
        Assert.False(Scooper.Status.Enabled);
        Assert.Equal(10, JObject.Parse(File.ReadAllText(ConfigPath))["GateFlagsVersion"]!.Value<int>());
    }

    [Fact]
    public void Legacy_settings_are_imported_into_a_character_file()
    {
        File.WriteAllText(Path.Combine(folder, "Scooper.json"), $$"""
            { "Characters": { "{{World.CharacterId}}": { "Cards": false, "Gems": true, "MythicLevel": 3, "CustomTargets": ["Shiny Rock"], "EmptySlotThreshold": 4.7 } } }
            """);
        Start();
        RunUntil(() => Scooper.CurrentProfile?.CachedCharacterName != null);

        CharacterConfig profile = Scooper.CurrentProfile!;
        Assert.False(profile.Rules.Single(r => r.Name == "Cards").Enabled);
        Assert.True(profile.Rules.Single(r => r.Name == "Gems").Enabled);
        Assert.True(profile.Rules.Single(r => r.Name == "Mythic Bonus").ExcludedMythic_Plus2);
        Assert.Contains(profile.Rules, r => r.Name == "Shiny Rock" && r.Group == "Custom");
        Assert.Equal(4, profile.EmptySlotThreshold);
        Assert.True(File.Exists(ConfigPath));
        Assert.Equal("Hero", JObject.Parse(File.ReadAllText(ConfigPath))["CachedCharacterName"]!.Value<string>());
    }

    /// <summary>
    /// An opened corpse and a closed chest holding items, and items on the ground; a used item
    /// moves into the character's inventory.
    /// </summary>
    private void LootWorld(bool landing = true)
    {
        Thing corpse = world.Add(new Thing { InstanceId = 0x50, Name = "Corpse", Location = Thing.At(1.5f, 0) });
        corpse.Props.Set(287u, 0x00010003u);
        Thing chest = world.Add(new Thing { InstanceId = 0x60, Name = "Chest", Location = Thing.At(2, 1) });
        chest.Props.Set(287u, 0x00010003u);
        world.Item(0x51, "Card of Luck", CardType, owner: 0x50);
        world.Item(0x52, "Rough Gem", GemType, owner: 0x50);
        world.Item(0x53, "Card of Dust", CardType, owner: 0x50).Props.Set(268442621u, (byte)0);
        world.Item(0x61, "Tome of Strength", TomeType, owner: 0x60);
        world.Item(0x70, "Card of Wind", CardType, x: 30);
        world.Item(0x71, "Tome of Wisdom", TomeType, x: 1);
        if (landing)
            world.OnUse = id => world.Things.Single(t => t.InstanceId == id).OwnerId = World.CharacterId;
        Start();
        events.Raise("OnChestOpen", 0x50UL);
    }

    [Fact]
    public void Matching_loot_is_used_through_the_host_verified_and_others_skipped()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(ConfigPath)!);
        File.WriteAllText(ConfigPath, "{ \"LootFromChests\": true, \"Rules\": [] }");
        LootWorld();
        RunUntil(() => Scooper.Status.PickedUpCount >= 2 && Logged("Card of Dust (not receptive)"));

        Assert.Equal(["use 0x51", "use 0x71"], world.Actions.Where(a => a.StartsWith("use")).Order());
        Assert.True(Logged("Picked up: Card of Luck [Cards → Inventory]"));
        Assert.True(Logged("Picked up: Tome of Wisdom [Tomes → Inventory]"));
        Assert.True(ScoopEngine.IsSeenPickupUsed(0x51));
        Assert.Contains(Dashboard.Tally.Rows(), row => row.LastItemName != null && row.Transitions.ContainsKey("Confirmed"));
    }

    [Fact]
    public void A_pickup_that_never_lands_fails_and_waits_for_a_retry()
    {
        LootWorld(landing: false);
        RunUntil(() => Logged("Pickup failed: Tome of Wisdom"), 6000);

        Assert.True(Logged("Pickup failed: Tome of Wisdom (retry in 2000ms)"));
        Assert.Contains(0x71UL, ScoopEngine.RetryCooldownIds().Keys);
        Assert.Equal("timeout", ScoopEngine.FormatCooldown(0x71));
        Assert.Equal(0, Scooper.Status.PickedUpCount);
    }

    [Fact]
    public void Pickup_range_overlay_targets_matched_items_and_their_containers()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(ConfigPath)!);
        File.WriteAllText(ConfigPath, "{ \"ShowPickupRange\": true, \"StartOnLoad\": false, \"Rules\": [] }");
        LootWorld();
        RunUntil(() => PickupRange.TargetSnapshot.Current().Targets.Count > 0);

        var targets = PickupRange.TargetSnapshot.Current().Targets.ToDictionary(t => t.Id);
        Assert.Equal(PickupRange.PickupRangeKind.Item, targets[0x71].Kind);
        Assert.Equal(3.7f, targets[0x71].Range);
        Assert.Equal(PickupRange.PickupRangeKind.Container, targets[0x50].Kind);
        Assert.False(targets.ContainsKey(0x52));
    }

    [Fact]
    public void Inventory_threshold_holds_back_pickups()
    {
        world.UsedSlots = 38;
        LootWorld();
        RunUntil(() => Logged("Skipped: Tome of Wisdom (inventory threshold)"));

        Assert.Equal("Inventory full or threshold reached.", Scooper.Status.StatusText);
        Assert.DoesNotContain(world.Actions, a => a.StartsWith("use"));
    }
}
