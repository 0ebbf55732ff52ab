// The rules the jobs rest on: rule matching and range, cooldowns, inventory headroom and the
// verdict of a pending pickup.
using Scooper.Assignment;
using Scooper.Configuration;
using Scooper.Core;
using Scooper.Engine;
using Scooper.Internal;
using Scooper.Rules;
using Xunit;

namespace Scooper.Tests;

public class RuleAndVerdictTests
{
    private static Rule Named(string pattern, NameMatchMode mode) =>
        new() { Name = "n", DetectionType = RuleDetectionType.NamePattern, NamePattern = pattern, NameMatchMode = mode, WeenieTypes = [], WeenieIds = [] };

    [Theory]
    [InlineData("Ring", 4, "Gold Ring", true)]
    [InlineData("Ring", 4, "Ringmail", false)]
    [InlineData("Ring*", 3, "Gold Ring", false)]
    [InlineData("Mushroom|Bones", 5, "Bones", true)]
    [InlineData("Tome of", 1, "Lesser Tome of Might", true)]
    public void Name_patterns_match_by_mode(string pattern, int mode, string name, bool expected)
    {
        var world = new World();
        Assert.Equal(expected, Matching.MatchesRule(world.Item(5, name, 1u), Named(pattern, (NameMatchMode)mode)));
    }

    [Fact]
    public void Type_and_name_needs_both_unless_the_weenie_id_is_listed()
    {
        var world = new World();
        Rule tomes = RuleFactory.CreateDefaultRules().Single(r => r.Name == "Tomes");
        Assert.True(Matching.MatchesRule(world.Item(5, "Tome of Wisdom", PluginJobTests.TomeType), tomes));
        Assert.False(Matching.MatchesRule(world.Item(6, "Longsword", PluginJobTests.TomeType), tomes));
        tomes.WeenieIds.Add(7);
        Assert.True(Matching.MatchesRule(world.Item(7, "Longsword", 1u), tomes));
    }

    private static RuleMatch? Match(World world, Thing item, CharacterConfig config, out bool accepted, ScoopStatus? status = null) =>
        EntityRuleMatcher.Match(world.Character, item, GateClass.ContainableItem, item.Props.GetEnumProperty(287u)?.UInt32Value,
            new RuleOptions(status ?? new ScoopStatus()), config, world.Provider,
            new EntitySourceData(LocationFacts.Create(false, null, false), new ScoopStatus(), GateClass.ContainableItem, item.Props.GetEnumProperty(287u)?.UInt32Value),
            EntityRuleMatcher.GetEnabledRulesForMatching(config), out accepted);

    [Fact]
    public void The_first_enabled_rule_within_range_wins_and_out_of_range_is_transient()
    {
        var world = new World();
        var config = new CharacterConfig { Rules = RuleFactory.CreateDefaultRules() };
        config.Rules.Add(RuleFactory.CreateCustom("Card", null, -1)!);

        RuleMatch? near = Match(world, world.Item(5, "Card of Luck", PluginJobTests.CardType, x: 2), config, out bool accepted);
        Assert.Equal("Card", near!.RuleName);
        Assert.True(accepted);

        Assert.Null(Match(world, world.Item(6, "Card of Wind", PluginJobTests.CardType, x: 9), config, out accepted));
        Assert.True(accepted);
        config.Rules.Single(r => r.Name == "Cards").UsablePickupRange = 12f;
        config.Rules.RemoveAll(r => r.Group == "Custom");
        Assert.Equal("Cards", Match(world, world.Item(7, "Card of Wind", PluginJobTests.CardType, x: 9), config, out _)!.RuleName);

        Assert.Null(Match(world, world.Item(8, "Rough Gem", PluginJobTests.GemType, x: 1), config, out accepted));
        Assert.False(accepted);
    }

    [Fact]
    public void An_item_in_a_distant_reward_chest_is_out_of_range_while_another_reward_is_open()
    {
        var world = new World();
        var config = new CharacterConfig { Rules = RuleFactory.CreateDefaultRules() };
        config.Rules.Single(r => r.Name == "Cards").Condition_FromGround = false;
        world.Add(new Thing { InstanceId = 50, WeenieId = 1879064939u, Location = Thing.At(40, 0) });
        Thing card = world.Item(6, "Card of Wind", PluginJobTests.CardType, owner: 50);
        Assert.Null(Match(world, card, config, out bool accepted, new ScoopStatus { OtherContainerId = 60 }));
        Assert.True(accepted);
    }

    [Fact]
    public void Location_conditions_and_bound_overrides_gate_a_rule()
    {
        var world = new World();
        var config = new CharacterConfig { Rules = RuleFactory.CreateDefaultRules() };
        Thing card = world.Item(5, "Card of Luck", PluginJobTests.CardType);
        Assert.False(LocationGate.Passes(config.Rules.Single(r => r.Name == "Cards"), LocationFacts.Create(true, null, false)));

        card.Props.Set(268442427u, (byte)1);
        Assert.Null(Match(world, card, config, out _));
        config.Rules.Single(r => r.Name == "Cards").BoundLoot = LootOverride.Yes;
        Assert.True(Match(world, card, config, out _)!.LootBindableItems);
    }

    [Fact]
    public void Items_reserved_for_someone_else_are_refused()
    {
        var world = new World();
        Thing card = world.Item(5, "Card of Luck", PluginJobTests.CardType);
        card.Props.Set(268443373u, 0x0100000000000099L);
        Assert.True(RouteProber.IsForOtherRecipient(card, World.CharacterId));
        card.Props.Set(268443373u, (long)World.CharacterId);
        Assert.False(RouteProber.IsForOtherRecipient(card, World.CharacterId));
    }

    [Fact]
    public void Retry_delays_grow_then_start_over()
    {
        var backoff = new RetryBackoff();
        Assert.Equal(2000, backoff.NextDelay(1, 0));
        Assert.Equal(2800, backoff.NextDelay(1, 1000));
        Assert.Equal(2000, backoff.NextDelay(1, 30000));

        var noMatch = new CooldownTracker(1000);
        noMatch.Mark(1, 0);
        Assert.True(noMatch.IsCoolingDown(1, 999));
        Assert.False(noMatch.IsCoolingDown(1, 1000));
        noMatch.Mark(1, 0);
        noMatch.SetScope(0x60, 0);
        Assert.False(noMatch.IsCoolingDown(1, 10));
    }

    [Fact]
    public void Inventory_threshold_is_bypassed_by_always_pickup_rules()
    {
        long free = SkipReasons.Difference(40, 38);
        Assert.True(SkipReasons.IsAtThreshold(true, free, 2, false));
        Assert.False(SkipReasons.IsAtThreshold(true, free, 2, true));
        Assert.False(SkipReasons.IsAtThreshold(true, SkipReasons.Difference(40, 37), 2, false));
        Assert.True(SpellPointThreshold.IsLow(5, 100, 0, 0, 10f));
        Assert.False(SpellPointThreshold.IsLow(50, 100, 0, 0, 10f));
        Assert.True(SpellPointThreshold.IsLow(60, 100, 1, 2, 10f));
    }

    private static PendingPickup Pending(PickupDestination destination) =>
        new() { Destination = destination, VerifyAtMs = 2000, WalletBefore = 100, BagQuantityBefore = 3 };

    [Fact]
    public void Verdicts_follow_the_destination_and_the_deadline()
    {
        Assert.Equal(VerifyOutcome.Confirmed, PendingPickups.Evaluate(Pending(PickupDestination.Wallet), new VerifyObservation { NowMs = 10, WalletNow = 150, EntityExists = true }));
        Assert.Equal(VerifyOutcome.Pending, PendingPickups.Evaluate(Pending(PickupDestination.Wallet), new VerifyObservation { NowMs = 10, WalletNow = 100 }));
        Assert.Equal(VerifyOutcome.AmbiguousDestroy, PendingPickups.Evaluate(Pending(PickupDestination.Wallet), new VerifyObservation { NowMs = 2000, WalletNow = 100 }));
        Assert.Equal(VerifyOutcome.Confirmed, PendingPickups.Evaluate(Pending(PickupDestination.GatheringBag), new VerifyObservation { NowMs = 10, BagQuantityNow = 4 }));
        Assert.Equal(VerifyOutcome.Confirmed, PendingPickups.Evaluate(Pending(PickupDestination.TriggerUse), new VerifyObservation { NowMs = 10, UiConfirmed = true, EntityExists = true }));
        Assert.Equal(VerifyOutcome.Failed, PendingPickups.Evaluate(Pending(PickupDestination.Inventory), new VerifyObservation { NowMs = 2500, EntityExists = true }));

        var lost = Pending(PickupDestination.Inventory);
        lost.ReservationLost = true;
        Assert.Equal(VerifyOutcome.Failed, PendingPickups.Evaluate(lost, new VerifyObservation { NowMs = 10, OwnedByMe = true }));
        var failedUse = Pending(PickupDestination.Inventory);
        new PendingPickups().OnUseFailure(failedUse);
        Assert.Equal(VerifyOutcome.Failed, PendingPickups.Evaluate(failedUse, new VerifyObservation { NowMs = 10, EntityExists = true }));
    }

    [Fact]
    public void Legacy_loot_flags_yield_to_an_explicit_override()
    {
        var config = new CharacterConfig
        {
            Rules = [new Rule { Name = "A", PickFromChests = true, ChestLoot = LootOverride.No }, new Rule { Name = "B", PickupBound = true }],
        };
        Assert.True(config.MigrateLegacyLootFlags());
        Assert.Equal(LootOverride.No, config.Rules[0].ChestLoot);
        Assert.Equal(LootOverride.Yes, config.Rules[1].BoundLoot);
        Assert.False(config.MigrateLegacyLootFlags());
    }
}
