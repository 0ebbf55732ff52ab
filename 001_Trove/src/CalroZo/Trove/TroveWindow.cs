using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using CalroZo.Trove.Common.Models;
using ImGuiNET;

namespace CalroZo.Trove
{
    /// <summary>
    /// The in-game window: searches the recorded items of every loaded cache by name, with level,
    /// type and equipped filters and a sort order, and offers the plugin's maintenance actions.
    /// </summary>
    public static class TroveWindow
    {
        private static readonly string[] SortNames = Enum.GetNames(typeof(IngameItemSortOrder));
        private static readonly string[] ItemTypes = { "Armor", "Clothing", "Jewelry", "Shield", "Weapon", "Augment", "Collectable", "Potion", "Scroll" };

        internal static string _searchText = string.Empty;
        internal static bool _searchDescriptions;
        internal static bool _exact;
        internal static int _minLevel = 1;
        internal static int _maxLevel = 99;
        internal static int _sortOrder;
        internal static int _equipped;
        internal static readonly HashSet<string> _types = new(StringComparer.Ordinal);
        internal static int _page = 1;
        private static string _status = string.Empty;

        /// <summary>The request the current controls describe.</summary>
        public static IngameItemSearchRequest BuildRequest(TrovePlugin plugin) => new()
        {
            SearchText = _searchText,
            SearchInDescriptions = _searchDescriptions,
            Exact = _exact,
            MinLevel = _minLevel,
            MaxLevel = _maxLevel,
            SortOrder = (IngameItemSortOrder)_sortOrder,
            ItemType = _types.Count == 0 ? null : _types.Cast<string?>().ToList(),
            Equipped = _equipped == 1 ? true : null,
            Unequipped = _equipped == 2 ? true : null,
            Server = plugin.ServerName,
            SubscriptionKeyHash = plugin.SubscriptionKeyHash,
            CharacterId = plugin.CharacterId,
            Page = _page
        };

        /// <summary>Runs the current search over the plugin's loaded caches.</summary>
        public static IngameItemSearchResponse Search(TrovePlugin plugin)
        {
            lock (plugin._cacheSync)
            {
                return new CacheSearchClient(plugin.GetCaches()).LocalSearch(BuildRequest(plugin));
            }
        }

        public static void Render(TrovePlugin plugin)
        {
            if (!plugin.WindowVisible)
                return;

            var open = true;
            ImGui.SetNextWindowSize(new Vector2(560, 480), ImGuiCond.FirstUseEver);
            if (!ImGui.Begin("Trove", ref open))
            {
                ImGui.End();
                plugin.WindowVisible = open;
                return;
            }

            if (ImGui.InputText("Search", ref _searchText, 200))
                _page = 1;
            ImGui.Checkbox("Descriptions", ref _searchDescriptions);
            ImGui.SameLine();
            ImGui.Checkbox("Exact", ref _exact);
            ImGui.SetNextItemWidth(120);
            ImGui.InputInt("Min level", ref _minLevel);
            ImGui.SameLine();
            ImGui.SetNextItemWidth(120);
            ImGui.InputInt("Max level", ref _maxLevel);
            ImGui.SetNextItemWidth(160);
            ImGui.Combo("Sort", ref _sortOrder, SortNames, SortNames.Length);
            ImGui.SameLine();
            ImGui.SetNextItemWidth(160);
            ImGui.Combo("Worn", ref _equipped, new[] { "Any", "Equipped", "Not equipped" }, 3);

            foreach (var type in ItemTypes)
            {
                var selected = _types.Contains(type);
                if (ImGui.Checkbox(type, ref selected))
                {
                    if (selected)
                        _types.Add(type);
                    else
                        _types.Remove(type);
                    _page = 1;
                }
                if (type != ItemTypes[ItemTypes.Length - 1] && Array.IndexOf(ItemTypes, type) % 5 != 4)
                    ImGui.SameLine();
            }

            var response = Search(plugin);
            ImGui.Text($"{response.TotalMatches} items, page {response.CurrentPage} of {Math.Max(1, response.PageCount)} ({response.TotalMilliseconds} ms)");
            ImGui.SameLine();
            if (ImGui.Button("<") && _page > 1)
                _page--;
            ImGui.SameLine();
            if (ImGui.Button(">") && _page < response.PageCount)
                _page++;

            if (ImGui.BeginChild("results", new Vector2(0, -60), ImGuiChildFlags.Borders))
            {
                foreach (var item in response.Items)
                {
                    ImGui.Text($"{item.Name}{(item.Quantity > 1 ? $" x{item.Quantity}" : string.Empty)}  -  {item.CharacterName ?? item.AccountDisplayName} ({item.Container})");
                    if (!string.IsNullOrEmpty(item.Hover) && ImGui.IsItemHovered())
                        ImGui.SetTooltip(item.Hover);
                }
            }
            ImGui.EndChild();

            var disabled = TroveSettings.Instance().TrackingDisabledInQuests;
            if (ImGui.Checkbox("Don't track in quests", ref disabled))
            {
                TroveSettings.Instance().TrackingDisabledInQuests = disabled;
                TroveSettings.Instance().Save();
            }
            ImGui.SameLine();
            if (ImGui.Button("Viewer"))
                _status = plugin.LaunchViewer();
            ImGui.SameLine();
            if (ImGui.Button($"Examine missing ({plugin.CountItemsMissingEffects()})"))
                _status = $"Queued {plugin.ExamineItemsMissingEffects()} examinations.";
            ImGui.SameLine();
            if (ImGui.Button("Examine selected"))
                _status = plugin.ExamineSelectedObject() is ulong id ? $"Examining 0x{id:X16}." : "Nothing selected.";
            ImGui.SameLine();
            if (ImGui.Button("Rescan"))
            {
                plugin.RequestRescan("window");
                _status = "Rescan queued.";
            }
            ImGui.SameLine();
            if (ImGui.Button("Forget banks"))
                plugin.ForgetCachedBanks(count => _status = $"Forgot {count} bank items.");
            ImGui.Text(_status + (plugin.PendingExaminationCount > 0 ? $"  ({plugin.PendingExaminationCount} examinations pending)" : string.Empty));

            ImGui.End();
            plugin.WindowVisible = open;
        }
    }
}
