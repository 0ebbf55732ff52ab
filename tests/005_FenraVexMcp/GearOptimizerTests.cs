using FenraVex.Mcp.Gear;
using Microsoft.Data.Sqlite;

namespace FenraVex.Mcp.Tests;

/// <summary>The optimizer's rules on the stand-in database.</summary>
public class GearOptimizerTests
{
    private static OptimizeResult Optimize(OptimizeRequest req, string extraSql = null)
    {
        using var data = new TempData();
        using var conn = new SqliteConnection($"Data Source={data.MakeDb(extraSql: extraSql)};Pooling=False");
        conn.Open();
        return GearOptimizer.Optimize(conn, req);
    }

    private static readonly PriorityEntry Con = new("Constitution", EntryKind.Stat, false, null);

    [Fact]
    public void RequiredEffectNoItemCarries_GivesZeroObjectiveAndReportsItAbsent()
    {
        var r = Optimize(new OptimizeRequest { Priorities = new[] { Con, new PriorityEntry("Deathward", EntryKind.Effect, true, null) } });
        Assert.False(r.PerEntry[1].Present);
        Assert.Equal(0, r.Objective);
        Assert.True(r.Optimal);
    }

    [Fact]
    public void ExcludedSlot_StaysEmpty_AndTheBestOfTheRestIsFound()
    {
        var r = Optimize(new OptimizeRequest { Priorities = new[] { Con }, ExcludeSlots = new[] { EquipSlot.Head } });
        Assert.DoesNotContain(r.Loadout, s => s.EquipSlot == "Head");
        // Ring (Enhancement 7) beats the boots and sword of the same type; the sword's Red socket adds the ruby.
        Assert.Equal(9, r.PerEntry[0].Achieved);
        Assert.Contains(r.Loadout, s => s.EquipSlot == "Weapon" && s.Augments.Single().GemId == 101);
    }

    [Fact]
    public void OwnedItems_LimitThePoolToThem()
    {
        var r = Optimize(new OptimizeRequest { Priorities = new[] { Con }, OwnedItems = new long[] { 2, 3 } });
        Assert.Equal(new long[] { 2, 3 }, r.Loadout.Select(s => s.ItemId).OrderBy(i => i).ToArray());
        Assert.All(r.Loadout, s => Assert.Empty(s.Augments));
        Assert.Equal(5, r.PerEntry[0].Achieved);
    }

    [Fact]
    public void ItemFittingTwoSlots_IsPlacedOnce()
    {
        var r = Optimize(new OptimizeRequest { Priorities = new[] { Con } });
        Assert.Single(r.Loadout, s => s.ItemId == 4);
    }

    [Fact]
    public void TwoStats_ShareEachSocket_OneGemASocket()
    {
        var r = Optimize(new OptimizeRequest { Priorities = new[] { Con, new PriorityEntry("Strength", EntryKind.Stat, false, null) } },
            "INSERT INTO items VALUES (102, 'Topaz of Might', 1, NULL, 852097, 1); INSERT INTO augment_categories VALUES (102, 'Red');"
            + " INSERT INTO item_effect_stats VALUES (102, 'Strength', 'Enhancement', 4);");
        // Helm and sword have one socket each, so the three gems can't all count: what a stat achieves is what the
        // loadout's own gems and items give.
        Assert.Equal(r.Loadout.SelectMany(s => s.Contributes).Where(c => c.Target == "Strength").Sum(c => c.Value), r.PerEntry[1].Achieved);
    }
}
