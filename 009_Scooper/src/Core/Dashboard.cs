/*
 * The dashboard window, drawn with ImGui inside the host's frame: the engine switch and status,
 * the "Assignment" tab (the character's rules and loot settings, saved on each change, and what the
 * engine is doing with nearby items) and the "Inspect" tab (the inspect tally rows and the log).
 */
using System.Numerics;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using ImGuiNET;
using Scooper.Configuration;
using Scooping;

namespace Scooper.Core;

internal static class Dashboard
{
    /// <summary>The inspect-mode tally the Inspect tab shows.</summary>
    internal static readonly InspectTally Tally = new();

    private static string customTarget = string.Empty;
    private static readonly Dictionary<uint, Assignment.GateClass> GateClasses = new();
    private static List<ItemTooltip> tooltips = [];
    private static InventoryScan? scan;
    private static LiveItemState? live;

    /// <summary>Draws the window; returns false once the user closes it.</summary>
    internal static bool Render(IDdoGameDataProvider? provider)
    {
        bool open = true;
        ImGui.SetNextWindowSize(new Vector2(520, 480), ImGuiCond.FirstUseEver);
        if (!ImGui.Begin("Scooper", ref open))
        {
            ImGui.End();
            return open;
        }
        ScoopStatus status = Scooper.Status;
        bool enabled = status.Enabled;
        if (ImGui.Checkbox("Enabled", ref enabled))
            status.Enabled = enabled;
        ImGui.SameLine();
        ImGui.Text($"Picked up: {status.PickedUpCount}  CR {status.ChallengeRating}  Reaper {status.ReaperLevel}  {status.StatusText}");
        if (ImGui.BeginTabBar("tabs"))
        {
            if (ImGui.BeginTabItem("Assignment"))
            {
                Assignment(Scooper.CurrentProfile);
                Nearby(provider, Scooper.CurrentProfile);
                ImGui.EndTabItem();
            }
            if (ImGui.BeginTabItem("Inspect"))
            {
                Inspect(status);
                ImGui.EndTabItem();
            }
            ImGui.EndTabBar();
        }
        ImGui.End();
        return open;
    }

    private static void Assignment(CharacterConfig? profile)
    {
        if (profile == null)
        {
            ImGui.Text("No character.");
            return;
        }
        ImGui.Text($"{profile.CachedCharacterName} ({profile.CachedServerName})");
        bool changed = false;
        bool value = profile.StartOnLoad;
        if (ImGui.Checkbox("Start on load", ref value)) { profile.StartOnLoad = value; changed = true; }
        value = profile.LootFromChests;
        if (ImGui.Checkbox("Loot from chests", ref value)) { profile.LootFromChests = value; changed = true; }
        value = profile.LootBindableItems;
        if (ImGui.Checkbox("Loot bindable items", ref value)) { profile.LootBindableItems = value; changed = true; }
        value = profile.LootOnlyChests;
        if (ImGui.Checkbox("Loot only from open containers", ref value)) { profile.LootOnlyChests = value; changed = true; }
        value = profile.ShowPickupRange;
        if (ImGui.Checkbox("Show pickup range", ref value)) { profile.ShowPickupRange = value; changed = true; }
        int threshold = profile.EmptySlotThreshold;
        if (ImGui.InputInt("Empty slot threshold", ref threshold)) { profile.EmptySlotThreshold = Math.Max(0, threshold); changed = true; }
        float range = profile.DefaultPickupRange;
        if (ImGui.SliderFloat("Default pickup range", ref range, 1f, 15f)) { profile.DefaultPickupRange = range; changed = true; }
        foreach (IGrouping<string, Rule> group in profile.Rules.OrderBy(r => r.SortOrder).GroupBy(r => r.Group))
        {
            if (!ImGui.CollapsingHeader(group.Key, ImGuiTreeNodeFlags.DefaultOpen))
                continue;
            foreach (Rule rule in group)
            {
                bool ruleEnabled = rule.Enabled;
                if (ImGui.Checkbox(rule.Name + "##" + rule.SortOrder, ref ruleEnabled)) { rule.Enabled = ruleEnabled; changed = true; }
            }
        }
        ImGui.InputText("Custom target (name or 0x weenie id)", ref customTarget, 64);
        ImGui.SameLine();
        if (ImGui.Button("Add") && AddCustom(profile, customTarget))
        {
            customTarget = string.Empty;
            changed = true;
        }
        if (changed)
            profile.Save();
        ImGui.Separator();
        foreach (ulong id in ScoopEngine.RetryCooldownIds().Keys.Concat(ScoopEngine.SeenPickupUsedIds()).Distinct().Take(50))
            ImGui.Text($"0x{id:X16}: {ScoopEngine.FormatCooldown(id)}");
    }

    /// <summary>
    /// On request, the tooltip of every item around the character that is not its own, and the
    /// contents of its bags; an item's live state is read when asked for.
    /// </summary>
    private static void Nearby(IDdoGameDataProvider? provider, CharacterConfig? profile)
    {
        IEntity? player = provider?.GetCurrentCharacterAsync().GetAwaiter().GetResult();
        if (provider == null || profile == null || player == null)
            return;
        ImGui.Separator();
        if (ImGui.Button("Inspect nearby items"))
            Refresh(provider, player, profile);
        foreach (ItemTooltip tip in tooltips)
        {
            if (!ImGui.TreeNode($"{tip.Name() ?? "?"} [{tip.RuleName() ?? "no rule"} → {tip.Destination()}]##{tip.InstanceId()}"))
                continue;
            ContainerState? state = tip.ContainerState();
            ImGui.Text($"{Hex.Format(tip.InstanceId())} weenie 0x{tip.WeenieId():X8} type {tip.WeenieType()} gate {tip.GateClass()} {tip.Containment()}");
            ImGui.Text($"{tip.Reach()}; owner {state?.OwnerId:X16} {state?.Summary} contents {state?.ContentsCount}");
            if (ImGui.Button("Live state"))
                live = AssignmentPresenters.ReadLiveState(provider, provider.GetEntityAsync(tip.InstanceId()).GetAwaiter().GetResult(), player.InstanceId, true);
            if (live != null)
                ImGui.Text($"exists {live.Exists()}, mine {live.OwnedByPlayer()}, in my container {live.OwnedViaContainer()}, loot view open {live.ViewOpen()}");
            foreach (string line in tip.PropertyDump() ?? [])
                ImGui.TextUnformatted(line);
            ImGui.TreePop();
        }
        if (scan == null)
            return;
        ImGui.Text($"Wallet {scan.PlayerState()}, used slots {scan.UsedSlots()}");
        foreach (ItemSummary bag in scan.Items())
            ImGui.Text($"{bag.Name()}: " + string.Join(", ", bag.Counts().Select(c => $"{(bag.Names().TryGetValue(c.Key, out string? n) ? n : $"0x{c.Key:X8}")} x{c.Value}")));
    }

    internal static void Refresh(IDdoGameDataProvider provider, IEntity player, CharacterConfig profile)
    {
        var options = new Rules.RuleOptions(Scooper.Status);
        tooltips = provider.GetEntitiesAsync().GetAwaiter().GetResult()
            .Where(e => e.InstanceId != player.InstanceId && e.OwnerId != player.InstanceId && AssignmentPresenters.CheckContainer(provider, e.OwnerId ?? 0, player.InstanceId) == null)
            .Select(e => AssignmentPresenters.BuildTooltip(provider, player, e, player.InstanceId, profile, options, GateClasses, ScoopEngine.Bags)).ToList();
        scan = AssignmentPresenters.ScanInventory(provider, player, ScoopEngine.Bags, true);
        live = null;
    }

    /// <summary>Adds a custom rule by weenie id ("0x…") or by name.</summary>
    internal static bool AddCustom(CharacterConfig profile, string text)
    {
        text = text.Trim();
        uint? weenieId = text.StartsWith("0x", StringComparison.OrdinalIgnoreCase) && uint.TryParse(text[2..], System.Globalization.NumberStyles.HexNumber, null, out uint id) ? id : null;
        Rule? rule = RuleFactory.CreateCustom(weenieId.HasValue ? null : text, weenieId, profile.Rules.Count == 0 ? 0 : profile.Rules.Max(r => r.SortOrder) + 1);
        if (rule == null)
            return false;
        profile.Rules.Add(rule);
        return true;
    }

    private static void Inspect(ScoopStatus status)
    {
        ImGui.Text($"Inspected: {Tally.Total()}");
        foreach (InspectSummaryRow row in Tally.Rows())
            ImGui.Text($"{row.WeenieType} / {row.GateClass} / {row.Destination}: {row.Count} (landed {row.LandedCount}, agree {row.VerdictAgree}, disagree {row.VerdictDisagree}) {row.LastItemName}");
        ImGui.Separator();
        foreach (string line in status.Lines.Reverse().Take(100))
            ImGui.TextUnformatted(line);
    }
}
