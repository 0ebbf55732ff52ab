/*
 * Searches cached item data through CacheManager and shows the results on one of two tabs: a paged
 * list, or a tree of craftable items. User input (search text, level range, checkboxes, sort order
 * and sidebar filters) flows into SearchChanged, which builds an IngameItemSearchRequest, stores
 * it as _lastRequest and runs CacheManager.LocalSearch on a worker thread; results are applied
 * only if that request is still the latest one. The craftable tab is rebuilt off-thread by
 * CraftableCatalogBuilder, where a version counter discards stale builds and Name-based node paths
 * carry expansion and selection across rebuilds. Cache and server-list events are marshalled to
 * the UI thread before touching controls, and every search, count and tree build reads the
 * selected server held in _currentServer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Trove.Common.Models;
using Application = System.Windows.Forms.Application;
using TextBox = System.Windows.Forms.TextBox;

namespace CalroZo.Trove.Viewer;

public partial class TroveForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Starting cap on item leaves per augment group in the craftable tree; the up-down control
    /// allows values from 1 to 100.
    /// </summary>
    private const int DefaultCraftableLeafLimit = 10;
    private static readonly log4net.ILog _log = log4net.LogManager.GetLogger("Trove-TroveForm");
    /// <summary>
    /// Request from the most recent search; the page buttons change and reuse it, and async results
    /// are applied only while their request is still this same instance.
    /// </summary>
    private IngameItemSearchRequest? _lastRequest;
    /// <summary>
    /// Result row the popup was last updated for, set to -1 when the mouse leaves; the popup is
    /// refreshed only when the row under the cursor changes.
    /// </summary>
    private int _hoveredIndex;
    /// <summary>
    /// Incremented by each craftable rebuild; a build that finishes carrying an older number is
    /// ignored.
    /// </summary>
    private int _craftableRefreshVersion;
    /// <summary>
    /// Tree node last hovered, so mouse moves within one node don't re-show the popup.
    /// </summary>
    private TreeNode? _hoveredCraftableNode;
    private readonly ItemHoverPopup _itemHoverPopup;
    private CacheManager _cacheManager;
    private string? _currentServer;
    private System.Windows.Forms.TabControl? _resultsTabControl;
    private System.Windows.Forms.TabPage? _searchResultsTab;
    private System.Windows.Forms.TabPage? _craftableTab;
    private System.Windows.Forms.TreeView? _craftableTreeView;
    private System.Windows.Forms.NumericUpDown? _craftableLeafLimitUpDown;
    private System.Windows.Forms.Label? _craftableLeafLimitLabel;
    private System.Windows.Forms.CheckBox? _strictAugmentMatchingCheckBox;
    /// <summary>
    /// Item under the cursor when the context menu opened; RemoveContextMenuItem reads it and then
    /// clears it.
    /// </summary>
    private Item? _contextMenuItem;
    
    /// <summary>
    /// Wires everything up before the window has a handle; SearchChanged returns early until then,
    /// so the first search and tree build happen in OnShown.
    /// </summary>
    public TroveForm(CacheManager cacheManager)
    {
        InitializeComponent();
        // Gives the sort combo a valid index before any search casts SelectedIndex to
        // IngameItemSortOrder; the change event this raises does nothing yet because the handle
        // doesn't exist.
        cbSortOrder.SelectedIndex = 0;

        _itemHoverPopup = new ItemHoverPopup(this);
        this.Deactivate += (sender, e) => _itemHoverPopup.Hide();
        this.FormClosed += (sender, e) => _itemHoverPopup.Dispose();
        lbResults.MouseLeave += ResultsList_MouseLeave;

        // Assigned before InitializeResultsTabs, whose UpdateTabModeUi reads the item count from
        // it.
        _cacheManager = cacheManager;
        InitializeResultsTabs();
        InitializeResultsContextMenu();
        this.Shown += OnShown;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;

        lPagination.Text = "";

        // Fills the server list and sets _currentServer, so it must come after the cache manager
        // is assigned.
        InitializeServerDropdown();

        // Static hook on TroveCache; assigning it replaces any callback already there.
        TroveCache._modifiedCallback = OnCacheChanged;
        _cacheManager.CachesChanged += OnCacheChanged;
        _cacheManager.ServersChanged += OnServersChanged;
    }

    /// <summary>
    /// Handles changes to the server list; it may be raised off the UI thread, and it posts its
    /// work without waiting.
    /// </summary>
    private void OnServersChanged()
    {
        // Marshal to UI thread; BeginInvoke avoids deadlock if called from UI context.
        if (!IsHandleCreated) return;
        BeginInvoke(new Action(() =>
        {
            // A disabled dropdown means the placeholder or error entry is showing, so the list is
            // rebuilt from scratch and a real server gets selected.
            if (!cbServerSelect.Enabled)
            {
                // Disabled = placeholder state (no servers known); do a full refresh.
                cbServerSelect.Enabled = true;
                InitializeServerDropdown();
            }
            else
            {
                // Additive only: add new server entries without resetting selection or
                // triggering a server switch. Safe to call while user is browsing.
                foreach (var server in _cacheManager.GetAvailableServers())
                {
                    // The Contains check prevents duplicate entries when the same server is
                    // reported again; existing entries and the selection are left as they are.
                    if (!cbServerSelect.Items.Contains(server))
                        cbServerSelect.Items.Add(server);
                }
            }
        }));
    }

    /// <summary>
    /// First real search and craftable build, run once the window is visible and has a handle.
    /// </summary>
    private void OnShown(object? sender, EventArgs e)
    {
        SearchChanged(null, null);
        RebuildCraftableTree();
    }

    /// <summary>
    /// Refreshes counts and the active view after cache data changes. Invoke blocks the caller
    /// until the UI thread finishes; when called from the UI thread itself, as in the server
    /// switch, it runs inline.
    /// </summary>
    private void OnCacheChanged()
    {
        // Only print the counts if the etc exists to store them. Should be a null check, throws heap corruption exceptions otherwise.
        if (lItemCount.IsHandleCreated && lLastUpdate.IsHandleCreated)
        {
            // Total for the selected server; a null server is passed through unchanged.
            var total = _cacheManager.GetTotalCount(_currentServer);
            Invoke(new Action(() => 
            { 
                lLastUpdate.Text = $"Updated: {DateTime.Now.ToString("T")}";

                // Only the visible tab's view is refreshed; ApplyCraftableTree writes the
                // craftable count, so this code sets the search item count only on the search tab.
                if (IsCraftableTabSelected())
                    RebuildCraftableTree();
                else
                {
                    lItemCount.Text = $"Items: {total}{BuildSyncSuffix()}";
                    // Search(false) keeps the current page and scroll position instead of jumping
                    // back to page 1.
                    Search(false);
                }
            }));
        }
    }

    /// <summary>
    /// Replaces the designer-placed results list with a two-tab control that takes over its bounds,
    /// anchors and tab index. The list moves into the Search tab and fills it, and the Craftable
    /// tab holds a header panel of options above a tree view.
    /// </summary>
    private void InitializeResultsTabs()
    {
        _resultsTabControl = new System.Windows.Forms.TabControl
        {
            Anchor = lbResults.Anchor,
            Location = lbResults.Location,
            Name = "resultsTabControl",
            Size = lbResults.Size,
            TabIndex = lbResults.TabIndex
        };
        _resultsTabControl.SelectedIndexChanged += ResultsTabControl_SelectedIndexChanged;

        _searchResultsTab = new System.Windows.Forms.TabPage("Search")
        {
            BackColor = Color.FromArgb(64, 64, 64),
            Padding = new System.Windows.Forms.Padding(3)
        };

        _craftableTab = new System.Windows.Forms.TabPage("Craftable")
        {
            BackColor = Color.FromArgb(64, 64, 64),
            Padding = new System.Windows.Forms.Padding(3)
        };

        // Removed from the form before being moved into the tab page.
        Controls.Remove(lbResults);
        lbResults.Dock = System.Windows.Forms.DockStyle.Fill;
        lbResults.Location = new Point(3, 3);
        _searchResultsTab.Controls.Add(lbResults);

        var craftableHeaderPanel = new System.Windows.Forms.Panel
        {
            Dock = System.Windows.Forms.DockStyle.Top,
            Height = 32,
            BackColor = Color.FromArgb(64, 64, 64)
        };

        _craftableLeafLimitLabel = new System.Windows.Forms.Label
        {
            AutoSize = true,
            ForeColor = Color.LightGray,
            Location = new Point(8, 8),
            Text = "Max items per category:"
        };

        _craftableLeafLimitUpDown = new System.Windows.Forms.NumericUpDown
        {
            Location = new Point(152, 5),
            Minimum = 1,
            Maximum = 100,
            Value = DefaultCraftableLeafLimit,
            Size = new Size(56, 21)
        };
        _craftableLeafLimitUpDown.ValueChanged += CraftableLeafLimitUpDown_ValueChanged;

        _strictAugmentMatchingCheckBox = new System.Windows.Forms.CheckBox
        {
            AutoSize = true,
            ForeColor = Color.LightGray,
            BackColor = Color.Transparent,
            Location = new Point(220, 7),
            Text = "Strict Augment Matching"
        };
        _strictAugmentMatchingCheckBox.CheckedChanged += CraftableStrictAugmentMatchingCheckBox_CheckedChanged;

        craftableHeaderPanel.Controls.Add(_craftableLeafLimitLabel);
        craftableHeaderPanel.Controls.Add(_craftableLeafLimitUpDown);
        craftableHeaderPanel.Controls.Add(_strictAugmentMatchingCheckBox);

        _craftableTreeView = new System.Windows.Forms.TreeView
        {
            BackColor = Color.FromArgb(36, 37, 36),
            BorderStyle = System.Windows.Forms.BorderStyle.None,
            Dock = System.Windows.Forms.DockStyle.Fill,
            ForeColor = Color.LightGray,
            FullRowSelect = true,
            HideSelection = false,
            ShowLines = true,
            ShowNodeToolTips = false
        };
        _craftableTreeView.MouseMove += CraftableTreeView_MouseMove;
        _craftableTreeView.MouseLeave += CraftableTreeView_MouseLeave;

        // The fill control is added before the top-docked header because WinForms docks controls
        // from the back of the z-order forward, so the header claims its 32 pixels first and the
        // tree fills the rest; reversing these adds would put part of the tree under the header.
        _craftableTab.Controls.Add(_craftableTreeView);
        _craftableTab.Controls.Add(craftableHeaderPanel);

        _resultsTabControl.TabPages.Add(_searchResultsTab);
        _resultsTabControl.TabPages.Add(_craftableTab);

        Controls.Add(_resultsTabControl);
        // Raises the tab control above any form controls it overlaps.
        _resultsTabControl.BringToFront();
        // Applies the initial visibility for the default Search tab.
        UpdateTabModeUi();
    }

    /// <summary>
    /// Right-click menu on the result list with a single action that removes the clicked item.
    /// </summary>
    private void InitializeResultsContextMenu()
    {
        var menu = new System.Windows.Forms.ContextMenuStrip();
        menu.Items.Add("Remove from Trove").Click += (_, _) => RemoveContextMenuItem();
        menu.Opening += (_, e) =>
        {
            // ContextMenuStrip opens at the cursor, so the listbox's own right-
            // click selection hasn't fully registered yet when Opening fires.
            // Identify the item at the cursor position directly.
            var clientPos = lbResults.PointToClient(System.Windows.Forms.Cursor.Position);
            int index = lbResults.IndexFromPoint(clientPos);
            // IndexFromPoint returns -1 when no row is at the point; that or an out-of-range index
            // gives null, and a null item cancels the menu so it never opens over empty space.
            _contextMenuItem = (index >= 0 && index < lbResults.Items.Count)
                ? lbResults.Items[index] as Item
                : null;
            if (_contextMenuItem == null)
                e.Cancel = true;
        };
        lbResults.ContextMenuStrip = menu;
    }

    /// <summary>
    /// Removes the item captured when the menu opened from the current server's cache, reports the
    /// outcome in the status strip and re-runs the search on the same page.
    /// </summary>
    private void RemoveContextMenuItem()
    {
        var item = _contextMenuItem;
        if (item == null) return;
        // Cleared before the removal so a second click can't act on the same item again.
        _contextMenuItem = null;

        if (_cacheManager.RemoveItem(item, _currentServer))
        {
            // Checks for a running process with that name only to choose which status text to
            // show.
            var gameRunning = Process.GetProcessesByName("dndclient64").Length > 0;
            SetStatus(gameRunning
                ? $"Removed '{item.Name}' from Trove. Note: the game is running, so the plugin may restore it on its next save."
                : $"Removed '{item.Name}' from Trove.");
            Search(false);
        }
        else
            SetStatus($"Could not find '{item.Name}' in any cache.");
    }

    /// <summary>
    /// Compares the selected page reference with the craftable page.
    /// </summary>
    private bool IsCraftableTabSelected()
        => _resultsTabControl?.SelectedTab == _craftableTab;

    /// <summary>
    /// Switching tabs first updates visibility and counts, then refreshes only the view that has
    /// just become visible.
    /// </summary>
    private void ResultsTabControl_SelectedIndexChanged(object? sender, EventArgs e)
    {
        UpdateTabModeUi();

        if (IsCraftableTabSelected())
            RebuildCraftableTree();
        else
            PerformSearch();
    }

    /// <summary>
    /// Shows the search controls only on the Search tab and disables the sidebar on the Craftable
    /// tab; when returning to Search it restores the general item count, which ApplyCraftableTree
    /// replaces with the craftable total.
    /// </summary>
    private void UpdateTabModeUi()
    {
        var isCraftableTab = IsCraftableTabSelected();

        // Filters go grey & inert while browsing Craftable.
        filterSidebar.Enabled = !isCraftableTab;

        // Search-only controls aren't relevant to the Craftable tree view.
        lSearchText.Visible = !isCraftableTab;
        tSearchText.Visible = !isCraftableTab;
        pictureBox1.Visible = !isCraftableTab;
        btnClearSearchText.Visible = !isCraftableTab;
        tbMinLevel.Visible = !isCraftableTab;
        lTo.Visible = !isCraftableTab;
        tbMaxLevel.Visible = !isCraftableTab;
        cbSearchDescriptions.Visible = !isCraftableTab;
        cbExactMatch.Visible = !isCraftableTab;
        btnNextPage.Visible = !isCraftableTab;
        btnPrevPage.Visible = !isCraftableTab;
        lPagination.Visible = !isCraftableTab;
        tbStatusStrip.Visible = !isCraftableTab;

        if (!isCraftableTab && _cacheManager != null)
            lItemCount.Text = $"Items: {_cacheManager.GetTotalCount(_currentServer)}{BuildSyncSuffix()}";
    }

    // Counts of game-visible items Trove's caches haven't fully synced up to . surfaced next to "Items: N" so a user can tell if they need to resync their bank.
    private string BuildSyncSuffix()
    {
        // Returns an empty string, leaving the tooltip unchanged, when there is no cache manager
        // or no selected server.
        if (_cacheManager == null || string.IsNullOrWhiteSpace(_currentServer)) return string.Empty;

        var summary = _cacheManager.GetBankSyncSummary(_currentServer);
        var parts = new List<string>();
        if (summary.UntrackedCount > 0) parts.Add($"~{summary.UntrackedCount} unseen");
        if (summary.StaleCount > 0) parts.Add($"~{summary.StaleCount} stale");
        // As a side effect, each call rebuilds the count label's tooltip: it is cleared when both
        // counts are zero, and otherwise lists each nonzero count followed by the resync steps.
        _syncToolTip.SetToolTip(lItemCount, !parts.Any() ? string.Empty : "Trove's banks don't match what the game last reported." +
            (summary.UntrackedCount > 0 ? $"\n{summary.UntrackedCount} item(s) the game reports have never been seen (banked while Trove wasn't running)." : string.Empty) +
            (summary.StaleCount > 0 ? $"\n{summary.StaleCount} item(s) Trove still lists are no longer there." : string.Empty) +
            "\nTo resync: open the bank and page through every page of each tab without moving or\nsorting items in between. Stale entries are removed once a tab's pages have all been seen.");

        // Example: UntrackedCount 3 and StaleCount 0 give "  (banks: ~3 unseen)"; with StaleCount
        // 2 as well the result is "  (banks: ~3 unseen, ~2 stale)", appended after "Items: N".
        return parts.Count == 0 ? string.Empty : $"  (banks: {string.Join(", ", parts)})";
    }

    /// <summary>
    /// Changing the leaf cap rebuilds the whole tree; expansion and selection survive through node
    /// paths.
    /// </summary>
    private void CraftableLeafLimitUpDown_ValueChanged(object? sender, EventArgs e)
    {
        RebuildCraftableTree();
    }

    private void CraftableStrictAugmentMatchingCheckBox_CheckedChanged(object? sender, EventArgs e)
    {
        RebuildCraftableTree();
    }

    /// <summary>
    /// Fire-and-forget async rebuild. Server, cap and strict flag are read on the UI thread before
    /// the background build, so later changes to the controls start a new versioned rebuild instead
    /// of affecting this one.
    /// </summary>
    private async void RebuildCraftableTree()
    {
        if (_craftableTreeView == null)
            return;

        var refreshVersion = ++_craftableRefreshVersion;
        var server = _currentServer;
        // The up-down control is created together with the tree view, so it exists once the
        // tree-view check passes.
        var leafLimit = (int)_craftableLeafLimitUpDown!.Value;
        var strictAugmentMatching = _strictAugmentMatchingCheckBox?.Checked ?? false;
        if (string.IsNullOrWhiteSpace(server))
        {
            // With no server, shows the empty-tree placeholder, still tagged with a version so it
            // also supersedes any build in flight.
            ApplyCraftableTree([], 0, refreshVersion);
            return;
        }

        try
        {
            // Grouping runs on a thread-pool thread; the await resumes on the UI thread, where
            // ApplyCraftableTree touches the control.
            var groups = await Task.Run(() => CraftableCatalogBuilder.BuildCraftableGroups(_cacheManager, server, strictAugmentMatching));
            ApplyCraftableTree(groups, leafLimit, refreshVersion);
        }
        catch (Exception ex)
        {
            _log.Error("Error building Craftable tree", ex);
            // The error marker is shown only if no newer rebuild has started in the meantime.
            if (refreshVersion == _craftableRefreshVersion)
            {
                _craftableTreeView.BeginUpdate();
                _craftableTreeView.Nodes.Clear();
                _craftableTreeView.Nodes.Add("error", "<Error loading craftable items>");
                _craftableTreeView.EndUpdate();
            }
        }
    }

    /// <summary>
    /// Rebuilds the craftable tree from grouped data. Weapons nest type, proficiency, weapon type,
    /// augment; armor nests type, armor type, variant, optional material, augment; jewelry,
    /// clothing and shields nest type, slot, augment; anything else nests type, augment. Expanded
    /// nodes and the selection are saved as paths and reapplied afterwards.
    /// </summary>
    private void ApplyCraftableTree(IReadOnlyList<CraftableTypeGroup> groups, int leafLimit, int refreshVersion)
    {
        // Ignore stale completions: a later cache-change / limit-change / build already reran.
        if (refreshVersion != _craftableRefreshVersion)
            return;

        // Captured before Nodes.Clear, which would discard this state.
        var expandedPaths = CaptureExpandedNodePaths(_craftableTreeView!.Nodes);
        var selectedNodePath = BuildNodePath(_craftableTreeView.SelectedNode);

        _craftableTreeView.BeginUpdate();
        _craftableTreeView.Nodes.Clear();

        // The empty case still calls EndUpdate to balance the BeginUpdate above.
        if (groups.Count == 0)
        {
            _craftableTreeView.Nodes.Add("empty", "<No craftable items>");
            // The label is shared with the search tab, so it is written only while the craftable
            // tab is showing.
            if (IsCraftableTabSelected())
                lItemCount.Text = "Craftable Items: 0";
            _craftableTreeView.EndUpdate();
            return;
        }

        // Sum over the top-level groups; for example, groups of 12 and 5 give "Craftable Items:
        // 17".
        var craftableTotal = groups.Sum(group => group.ItemCount);
        foreach (var group in groups)
        {
            // The node Name carries a stable key while the Text carries the count, so path
            // matching keeps working when counts change.
            var typeNode = new TreeNode($"{group.DisplayText} ({group.ItemCount})")
            {
                Name = $"type:{group.TypeKey}"
            };

            // Layouts are checked in a fixed order (weapon, armor, jewelry, clothing, shield) and
            // the first non-empty one wins; continue skips the fallback below.
            if (group.WeaponProficiencyGroups?.Count > 0)
            {
                foreach (var proficiencyGroup in group.WeaponProficiencyGroups)
                {
                    var proficiencyNode = new TreeNode($"{proficiencyGroup.DisplayText} ({proficiencyGroup.ItemCount})")
                    {
                        Name = $"proficiency:{proficiencyGroup.Proficiency}"
                    };

                    foreach (var weaponTypeGroup in proficiencyGroup.WeaponTypeGroups)
                    {
                        var weaponNode = new TreeNode($"{weaponTypeGroup.DisplayText} ({weaponTypeGroup.ItemCount})")
                        {
                            Name = $"weapon:{weaponTypeGroup.WeaponCategory}"
                        };

                        AddAugmentNodes(weaponNode, weaponTypeGroup.AugmentGroups, leafLimit);
                        proficiencyNode.Nodes.Add(weaponNode);
                    }

                    typeNode.Nodes.Add(proficiencyNode);
                }

                _craftableTreeView.Nodes.Add(typeNode);
                continue;
            }

            if (group.ArmorTypeGroups?.Count > 0)
            {
                foreach (var armorTypeGroup in group.ArmorTypeGroups)
                {
                    var typeSubNode = new TreeNode($"{armorTypeGroup.DisplayText} ({armorTypeGroup.ItemCount})")
                    {
                        Name = $"armorType:{armorTypeGroup.TypeKey}"
                    };

                    // Without variants, augment groups hang directly under the armor type.
                    if (armorTypeGroup.SubTypeGroups?.Count > 0)
                    {
                        foreach (var variantGroup in armorTypeGroup.SubTypeGroups)
                        {
                            var variantNode = new TreeNode($"{variantGroup.DisplayText} ({variantGroup.ItemCount})")
                            {
                                Name = $"armorVariant:{variantGroup.TypeKey}"
                            };

                            // Likewise, without materials the augment groups hang directly under
                            // the variant.
                            if (variantGroup.SubTypeGroups?.Count > 0)
                            {
                                foreach (var materialGroup in variantGroup.SubTypeGroups)
                                {
                                    var materialNode = new TreeNode($"{materialGroup.DisplayText} ({materialGroup.ItemCount})")
                                    {
                                        Name = $"armorMaterial:{materialGroup.TypeKey}"
                                    };
                                    AddAugmentNodes(materialNode, materialGroup.AugmentGroups, leafLimit);
                                    variantNode.Nodes.Add(materialNode);
                                }
                            }
                            else
                            {
                                AddAugmentNodes(variantNode, variantGroup.AugmentGroups, leafLimit);
                            }

                            typeSubNode.Nodes.Add(variantNode);
                        }
                    }
                    else
                    {
                        AddAugmentNodes(typeSubNode, armorTypeGroup.AugmentGroups, leafLimit);
                    }

                    typeNode.Nodes.Add(typeSubNode);
                }

                _craftableTreeView.Nodes.Add(typeNode);
                continue;
            }

            if (group.JewelrySlotGroups?.Count > 0)
            {
                foreach (var slotGroup in group.JewelrySlotGroups)
                {
                    var slotNode = new TreeNode($"{slotGroup.DisplayText} ({slotGroup.ItemCount})")
                    {
                        Name = $"jewelrySlot:{slotGroup.TypeKey}"
                    };
                    AddAugmentNodes(slotNode, slotGroup.AugmentGroups, leafLimit);
                    typeNode.Nodes.Add(slotNode);
                }

                _craftableTreeView.Nodes.Add(typeNode);
                continue;
            }

            if (group.ClothingSlotGroups?.Count > 0)
            {
                foreach (var slotGroup in group.ClothingSlotGroups)
                {
                    var slotNode = new TreeNode($"{slotGroup.DisplayText} ({slotGroup.ItemCount})")
                    {
                        Name = $"clothingSlot:{slotGroup.TypeKey}"
                    };
                    AddAugmentNodes(slotNode, slotGroup.AugmentGroups, leafLimit);
                    typeNode.Nodes.Add(slotNode);
                }

                _craftableTreeView.Nodes.Add(typeNode);
                continue;
            }

            if (group.ShieldTypeGroups?.Count > 0)
            {
                foreach (var shieldGroup in group.ShieldTypeGroups)
                {
                    var shieldNode = new TreeNode($"{shieldGroup.DisplayText} ({shieldGroup.ItemCount})")
                    {
                        Name = $"shieldType:{shieldGroup.TypeKey}"
                    };
                    AddAugmentNodes(shieldNode, shieldGroup.AugmentGroups, leafLimit);
                    typeNode.Nodes.Add(shieldNode);
                }

                _craftableTreeView.Nodes.Add(typeNode);
                continue;
            }

            // Fallback for anything that doesn't fit a type -> augment layout (unknown/ungrouped items).
            AddAugmentNodes(typeNode, group.AugmentGroups, leafLimit);

            _craftableTreeView.Nodes.Add(typeNode);
        }

        // Restored in pre-order, so each parent is expanded before its children.
        RestoreExpandedNodePaths(_craftableTreeView.Nodes, expandedPaths);

        // The selection is restored only if a node with the same path exists in the new tree;
        // otherwise nothing is selected.
        if (!string.IsNullOrWhiteSpace(selectedNodePath))
        {
            var selectedNode = FindNodeByPath(_craftableTreeView.Nodes, selectedNodePath);
            if (selectedNode != null)
            {
                _craftableTreeView.SelectedNode = selectedNode;
                selectedNode.EnsureVisible();
            }
        }

        if (IsCraftableTabSelected())
            lItemCount.Text = $"Craftable Items: {craftableTotal}";
        // Ends the batch update started before clearing.
        _craftableTreeView.EndUpdate();
    }
    
    /// <summary>
    /// Adds one node per augment group, labelled with the full item count, then at most leafLimit
    /// item leaves plus a "&lt;N more&gt;" marker. Example: 15 items with a cap of 10 give 10
    /// leaves and "&lt;5 more&gt;", while the label still shows (15).
    /// </summary>
    private static void AddAugmentNodes(TreeNode parentNode, IEnumerable<CraftableAugmentGroup> augmentGroups, int leafLimit)
    {
        foreach (var augmentGroup in augmentGroups)
        {
            var augmentNode = new TreeNode($"{augmentGroup.DisplayText} ({augmentGroup.Items.Count})")
            {
                Name = $"augment:{augmentGroup.Category}"
            };

            var visibleItems = augmentGroup.Items.Take(leafLimit).ToList();
            foreach (var item in visibleItems)
            {
                // The leaf Name uses the item id for path matching; the tag carries the item for
                // the hover popup.
                augmentNode.Nodes.Add(new TreeNode(FormatCraftableItemDisplay(item))
                {
                    Name = $"item:{item.ItemId}",
                    Tag = new CraftableTreeNodeTag(item)
                });
            }

            var remainingCount = augmentGroup.Items.Count - visibleItems.Count;

            if (remainingCount > 0)
            {
                // This node has no Name, so its path segment falls back to its Text; because the
                // Text includes the count, the path stops matching once the count changes.
                augmentNode.Nodes.Add(new TreeNode($"<{remainingCount} more>")
                {
                    Tag = CraftableTreeNodeTag.Placeholder
                });
            }

            parentNode.Nodes.Add(augmentNode);
        }
    }

    /// <summary>
    /// Collects the path of every expanded node in the whole tree, including nodes under collapsed
    /// parents.
    /// </summary>
    private static HashSet<string> CaptureExpandedNodePaths(TreeNodeCollection nodes)
    {
        var expandedPaths = new HashSet<string>(StringComparer.Ordinal);
        CaptureExpandedNodePaths(nodes, string.Empty, expandedPaths);
        return expandedPaths;
    }

    private static void CaptureExpandedNodePaths(TreeNodeCollection nodes, string parentPath, ISet<string> expandedPaths)
    {
        foreach (TreeNode node in nodes)
        {
            var nodePath = BuildNodePath(parentPath, node);
            if (node.IsExpanded)
                expandedPaths.Add(nodePath);

            if (node.Nodes.Count > 0)
                CaptureExpandedNodePaths(node.Nodes, nodePath, expandedPaths);
        }
    }

    private static void RestoreExpandedNodePaths(TreeNodeCollection nodes, ISet<string> expandedPaths)
    {
        RestoreExpandedNodePaths(nodes, string.Empty, expandedPaths);
    }

    private static void RestoreExpandedNodePaths(TreeNodeCollection nodes, string parentPath, ISet<string> expandedPaths)
    {
        foreach (TreeNode node in nodes)
        {
            var nodePath = BuildNodePath(parentPath, node);
            if (expandedPaths.Contains(nodePath))
                node.Expand();

            if (node.Nodes.Count > 0)
                RestoreExpandedNodePaths(node.Nodes, nodePath, expandedPaths);
        }
    }

    private static TreeNode? FindNodeByPath(TreeNodeCollection nodes, string targetPath)
    {
        return FindNodeByPath(nodes, string.Empty, targetPath);
    }

    /// <summary>
    /// Depth-first, pre-order search that returns the first node whose path matches; when two
    /// siblings share a Name, the earlier one wins.
    /// </summary>
    private static TreeNode? FindNodeByPath(TreeNodeCollection nodes, string parentPath, string targetPath)
    {
        foreach (TreeNode node in nodes)
        {
            var nodePath = BuildNodePath(parentPath, node);
            if (string.Equals(nodePath, targetPath, StringComparison.Ordinal))
                return node;

            if (node.Nodes.Count > 0)
            {
                var match = FindNodeByPath(node.Nodes, nodePath, targetPath);
                if (match != null)
                    return match;
            }
        }

        return null;
    }

    /// <summary>
    /// Builds the slash-joined path from the root down by walking Parent links and pushing each
    /// segment onto a stack, e.g. "type:X/augment:Y/item:42". It must produce the same string as
    /// the parent-path overload for FindNodeByPath to find the node.
    /// </summary>
    private static string? BuildNodePath(TreeNode? node)
    {
        if (node == null)
            return null;

        var segments = new Stack<string>();
        for (var current = node; current != null; current = current.Parent)
            segments.Push(GetNodeIdentifier(current));

        return string.Join("/", segments);
    }

    private static string BuildNodePath(string parentPath, TreeNode node)
    {
        var nodeIdentifier = GetNodeIdentifier(node);
        // Root-level nodes get no leading separator because the parent path starts empty.
        return string.IsNullOrWhiteSpace(parentPath) ? nodeIdentifier : $"{parentPath}/{nodeIdentifier}";
    }

    private static string GetNodeIdentifier(TreeNode node)
    {
        if (node == null)
            return string.Empty;

        // Name is preferred because it leaves out the count that the Text shows.
        return string.IsNullOrWhiteSpace(node.Name) ? node.Text : node.Name;
    }
    
    /// <summary>
    /// Returns the item name followed by its location in brackets, or the bare name when there are
    /// no location parts.
    /// </summary>
    private static string FormatCraftableItemDisplay(Item item)
    {
        if (item == null)
            return "<Unknown Item>";

        var location = FormatItemLocation(item);
        if (string.IsNullOrWhiteSpace(location))
            return item.Name;

        return $"{item.Name} [{location}]";
    }

    /// <summary>
    /// Joins location parts with " | " in this order: owner (account name for the two shared
    /// containers, character name otherwise), container, bag, tab, grid position. Example: a Bank
    /// item with no TabName, no character name, Tab 2, Row 1 and Column 3 gives "Bank | Tab:
    /// unknown | R1,C3"; the numeric tab is used only outside bank containers.
    /// </summary>
    private static string FormatItemLocation(Item item)
    {
        var locationParts = new List<string>();
        var isAccountWideTab = item.Container == CalroZo.Trove.Common.Models.Container.Shared || item.Container == CalroZo.Trove.Common.Models.Container.AlwaysShared;

        if (isAccountWideTab && !string.IsNullOrWhiteSpace(item.AccountDisplayName))
            locationParts.Add($"Account: {item.AccountDisplayName}");
        else if (!isAccountWideTab && !string.IsNullOrWhiteSpace(item.CharacterName))
            locationParts.Add($"Character: {item.CharacterName}");

        // The None container is left out.
        if (item.Container != CalroZo.Trove.Common.Models.Container.None)
            locationParts.Add(item.Container.ToString());

        if (!string.IsNullOrWhiteSpace(item.BagName))
            locationParts.Add($"Bag: {item.BagName}");

        var isBankContainer = isAccountWideTab
            || item.Container == CalroZo.Trove.Common.Models.Container.Bank
            || item.Container == CalroZo.Trove.Common.Models.Container.CharacterBank;
        if (!string.IsNullOrWhiteSpace(item.TabName))
            locationParts.Add($"Tab: {item.TabName}");
        else if (isBankContainer)
            locationParts.Add("Tab: unknown");
        else if (item.Tab.HasValue)
            locationParts.Add($"Tab {item.Tab.Value}");

        // The position is added only when both row and column are known.
        if (item.Row.HasValue && item.Column.HasValue)
            locationParts.Add($"R{item.Row.Value},C{item.Column.Value}");

        return string.Join(" | ", locationParts);
    }

    /// <summary>
    /// Updates the popup only when the node under the cursor changes; group and placeholder nodes
    /// pass a null item, and ItemHoverPopup handles that case.
    /// </summary>
    private void CraftableTreeView_MouseMove(object? sender, System.Windows.Forms.MouseEventArgs e)
    {
        var node = _craftableTreeView!.GetNodeAt(e.Location);
        if (ReferenceEquals(node, _hoveredCraftableNode))
            return;

        _hoveredCraftableNode = node;
        SetItemHover(_craftableTreeView, (node?.Tag as CraftableTreeNodeTag)?.Item, e.Location);
    }

    private void CraftableTreeView_MouseLeave(object? sender, EventArgs e)
    {
        _hoveredCraftableNode = null;
        ClearItemHover(_craftableTreeView!);
    }

    /// <summary>
    /// Shared handler for changes to the search inputs. It is ignored until the handle exists, and
    /// calls from another thread are marshalled with a blocking Invoke. It always starts a new
    /// search from page 1.
    /// </summary>
    internal void SearchChanged(object? sender, EventArgs? e)
    {
        if (!IsHandleCreated)
            return;

        if (InvokeRequired)
        {
            Invoke(new Action(() => Search(true)));
            return;
        }

        Search(true);
    }

    private void FilterSidebar_FiltersChanged(object? sender, EventArgs e)
    {
        SearchChanged(sender, e);
    }

    /// <summary>
    /// Appends a line to the status box, marshalling when called from the search's worker thread;
    /// any exception is swallowed.
    /// </summary>
    private void SetStatus(string status)
    {
        try
        {
            Action statusUpdate = () => tbStatusStrip.AppendText($"{Environment.NewLine}{status}");

            if (InvokeRequired)
                Invoke(statusUpdate);
            else
                statusUpdate();
        }
        catch
        {
            // ignored
        }
    }

    /// <summary>
    /// Builds a request from the current control values and sidebar filters, then runs it.
    /// newSearch true restarts at page 1 and resets scrolling; false keeps the previous request's
    /// page and scroll offset. Because the method is async void, exceptions are caught and logged
    /// here.
    /// </summary>
    private async void Search(bool newSearch)
    {
        try
        {
            //Background
            ulong characterId = 0;

            //Model
            var request = new IngameItemSearchRequest { CharacterId = characterId, CharacterName = "Viewer" };
            request.Server = _currentServer ?? string.Empty;
            request.ServerTimestamp = DateTime.Now.Ticks;
            request.SubscriptionKeyHash = string.Empty;

            //Parameters
            request.SearchText = tSearchText.Text;
            request.MinLevel = GetMinLevel();
            request.MaxLevel = GetMaxLevel();
            request.SearchInDescriptions = cbSearchDescriptions.Checked;
            request.IncludeBoundToCharacter = true;
            // Example: while on page 3, a cache change calls Search(false) and stays on page 3,
            // but typing a character calls Search(true) and returns to page 1.
            request.Page = newSearch ? 1 : _lastRequest?.Page ?? 1;
            request.Exact = cbExactMatch.Checked;
            // The cast works by position, so the sort combo's item order must match the
            // IngameItemSortOrder values.
            request.SortOrder = (IngameItemSortOrder)cbSortOrder.SelectedIndex;

            //Our Filters
            var filterItems = filterSidebar.GetSelectedFilters();
            foreach (var filterItem in filterItems)
            {
                switch (filterItem.FilterType)
                {
                    case FilterType.ArmorType:
                        var armorValue = (ArmorType)filterItem.Value;

                        // Each list is created only when a filter of its kind is selected, so
                        // kinds with no selected filter stay null.
                        if (request.ArmorType == null)
                            request.ArmorType = new List<string>();
                        request.ArmorType.Add(armorValue.ToString());
                        break;

                    case FilterType.AugmentSlot:
                        if (request.AugmentSlot == null)
                            request.AugmentSlot = new List<string>();
                        request.AugmentSlot.Add(filterItem.Value.ToString()!);
                        break;

                    case FilterType.ContainerSlot:
                        // Folds slot numbers into a flags value: slot n becomes bit 2^(n-1), so
                        // slots 1 and 3 give 1 | 4 = 5. The value starts at 0 only when no
                        // location filter has been applied yet, so several ContainerSlot filters
                        // combine.
                        var containerSlots = (ContainerSlot[])filterItem.Value;
                        if (!request.SearchLocations.HasValue)
                            request.SearchLocations = (ContainerSlot)0;
                        foreach (var containerSlot in containerSlots)
                        {
                            var index = (uint)containerSlot - 1;
                            var containerValue = (ContainerSlot)(uint)(Math.Pow(2, index));
                            request.SearchLocations = request.SearchLocations.Value | containerValue;
                        }
                        break;

                    case FilterType.MissingEffects:
                        // A later MissingEffects filter overwrites an earlier one.
                        request.MissingEffects = filterItem.Value.ToString();
                        break;

                    case FilterType.ShieldType:
                        if (request.ShieldType == null)
                            request.ShieldType = new List<string>();
                        request.ShieldType.Add(filterItem.Value.ToString()!);
                        break;

                    case FilterType.Weapon:
                        var weaponTypes = (WeaponType[])filterItem.Value;
                        if (request.WeaponTypes == null)
                            request.WeaponTypes = new List<string>();
                        
                        request.WeaponTypes.AddRange(weaponTypes.Select(t => t.ToString()));
                        break;

                    case FilterType.WeaponProficiency:
                        var proficiencyValue = (WeaponProficiencyType)filterItem.Value;
                        if (request.WeaponProficiency == null)
                            request.WeaponProficiency = new List<string>();
                        request.WeaponProficiency.Add(proficiencyValue.ToString());
                        break;
                    
                    case FilterType.MinorArtifact:
                        request.MinorArtifact = true;
                        break;

                    case FilterType.ItemType:
                        if (request.ItemType == null)
                            request.ItemType = new List<string>();
                        // Accepts either an array of type names or a single value.
                        if (filterItem.Value is string[] itemTypes)
                            request.ItemType.AddRange(itemTypes);
                        else
                            request.ItemType.Add(filterItem.Value.ToString()!);
                        break;

                    case FilterType.SentienceXP:
                        request.Sentience = true;
                        break;

                    case FilterType.Named:
                        // A boxed bool sets Named to that value; any other value type means true.
                        request.Named = (filterItem.Value as bool?) ?? true;
                        break;

                    case FilterType.Raid:
                        request.Raid = true;
                        break;

                    case FilterType.Reaper:
                        request.Reaper = true;
                        break;
                    
                    case FilterType.Mythic12:
                        request.Mythic12 = true;
                        break;

                    case FilterType.Mythic34:
                        request.Mythic34 = true;
                        break;

                    case FilterType.Equipped:
                        request.Equipped = true;
                        break;

                    case FilterType.Unequipped:
                        request.Unequipped = true;
                        break;
                }
            }

            //Set our filter
            _lastRequest = request;
            // Stored before awaiting, so a newer request started during this search replaces it as
            // the latest.
            await Search(request, !newSearch);
        }
        catch (Exception ex)
        {
            _log.Error("Creating search request object", ex);
            SetStatus($"{Environment.NewLine}Error during search! Try again or visit our discord for support.");
        }
    }
    
    /// <summary>
    /// Runs the local search on a worker thread, then applies the results to the list, status strip
    /// and paging controls. Errors inside the search are logged and replaced with an empty one-page
    /// response, so the UI still updates.
    /// </summary>
    private async Task Search(IngameItemSearchRequest request, bool keepScrollOffset)
    {
        //Save current index of the list
        int oldOffset = lbResults.TopIndex;

        //Offload the search of the server, and continue to the result
        var result = await Task.Run(() =>
        {
            IngameItemSearchResponse? response = null;
            try
            {
                response = _cacheManager.LocalSearch(request);
            }
            catch (Exception ex)
            {
                _log.Error("Error during search", ex);
                SetStatus($"{Environment.NewLine}Error during search! Try again or visit our discord for support.");
                response = new()
                {
                    Items = new List<Item>(),
                    TotalMatches = 0,
                    CurrentPage = 1,
                    PageCount = 1,
                    TotalMilliseconds = 0,
                };
            }
            return response;
        });

        // Drops results whose request is no longer the latest, e.g. when a keystroke starts a new
        // search before this one finishes. The page buttons reuse the _lastRequest instance
        // itself, so their results pass this check.
        if (result == null || !ReferenceEquals(request, _lastRequest))
            return;

        //Make sure we stop updating the view while doing some modification
        lbResults.BeginUpdate();

        //Reset the current items
        lbResults.Items.Clear();
        
        //Set the possible items, if any
        foreach (var item in result?.Items)
            lbResults.Items.Add(item);
        
        //Restore the scroll bar position
        if (keepScrollOffset == true)
            lbResults.TopIndex = oldOffset;

        //We're done changing stuff, update the view
        lbResults.EndUpdate();

        // Write some stats back to the UI
        string status = "";
        // Example: 250 matches with 100 items returned gives "Showing 100 of 250 results (…ms).".
        if (result.TotalMatches > result.Items.Count)
        {
            status = $"Showing {result.Items.Count} of {result.TotalMatches} results ({result.TotalMilliseconds}ms).";
            SetStatus($"{Environment.NewLine}{status}");
        }
        else // Showing all results
        {
            status = $"Showing {result.TotalMatches} results ({result.TotalMilliseconds}ms).";
            SetStatus($"{Environment.NewLine}{status}");
        }

        lPagination.Text = $"Page {result.CurrentPage} of {result.PageCount}";
        // The paging buttons follow the page bounds; for example, page 1 of 3 enables only Next.
        btnNextPage.Enabled = result.CurrentPage < result.PageCount;
        btnPrevPage.Enabled = result.CurrentPage > 1;
    }

    private void TroveForm_Load(object sender, EventArgs e)
    {

    }

    private void btnClearSearchText_Click(object sender, EventArgs e)
    {
        tSearchText.Text = "";
    }

    private bool minChanging;
    /// <summary>
    /// Strips non-digits. Assigning Text raises TextChanged again, and the flag makes that nested
    /// call return, so each edit runs only one search.
    /// </summary>
    private void tbMinLevel_TextChanged(object sender, EventArgs e)
    {
        if (minChanging == true)
            return;

        minChanging = true;
        tbMinLevel.Text = new string(tbMinLevel.Text.Where(c => char.IsDigit(c)).ToArray());
        minChanging = false;
        Search(true);
    }

    /// <summary>
    /// Empty text, or digits too long for an int, fail to parse and give 0.
    /// </summary>
    private int GetMinLevel()
    {
        if (int.TryParse(tbMinLevel.Text, out var level))
        {
            return level; //Don't clamp it
        }

        return 0;
    }

    private bool maxChanging;
    private void tbMaxLevel_TextChanged(object sender, EventArgs e)
    {
        if (maxChanging == true)
            return;

        maxChanging = true;
        tbMaxLevel.Text = new string(tbMaxLevel.Text.Where(c => char.IsDigit(c)).ToArray());
        maxChanging = false;
        Search(true);
    }

    /// <summary>
    /// Empty or unparseable text gives 40, not the 99 the designer sets initially.
    /// </summary>
    private int GetMaxLevel()
    {
        if (int.TryParse(tbMaxLevel.Text, out var level))
        {
            return level; //Don't clamp it
        }

        return 40;
    }

    /// <summary>
    /// Shows settings as a modal dialog, then refreshes both views once it closes; errors are shown
    /// in a message box instead of being thrown.
    /// </summary>
    private void btnSettings_Click(object sender, EventArgs e)
    {
        try
        {
            using (var form = new SettingsUi(_cacheManager, _currentServer))
            {
                form.ShowDialog(this);
            }

            PerformSearch();
            RebuildCraftableTree();
        }
        catch (Exception ex)
        {
            System.Windows.Forms.MessageBox.Show($"Error opening settings: {ex.Message}", "Settings Error",
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Increments the stored request's page and re-runs it with scrolling reset. The button becomes
    /// enabled only after a search completes, so _lastRequest is already set by then.
    /// </summary>
    private void btnNextPage_Click(object sender, EventArgs e)
    {
        _lastRequest!.Page = (_lastRequest.Page ?? 1) + 1;
        Search(_lastRequest, false);
    }

    private void btnPrevPage_Click(object sender, EventArgs e)
    {
        // Never goes below page 1.
        _lastRequest!.Page = Math.Max(1, (_lastRequest.Page ?? 1) - 1);
        Search(_lastRequest, false);
    }

    /// <summary>
    /// While hovered, the status box grows upward and to the right. Moving Top up by the same
    /// amount the height grows keeps the bottom edge fixed. Example: top 419, height 16, width 230
    /// becomes top 219, height 216, width 380.
    /// </summary>
    private void tbStatusStrip_MouseEnter(object sender, EventArgs e)
    {
        int heightChange = 200;
        int widthChange = 150;

        tbStatusStrip.Top -= heightChange;
        tbStatusStrip.Size = new System.Drawing.Size(tbStatusStrip.Size.Width + widthChange, tbStatusStrip.Size.Height + heightChange);
        tbStatusStrip.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        tbStatusStrip.SelectionStart = tbStatusStrip.TextLength;
        tbStatusStrip.ScrollToCaret();
    }

    /// <summary>
    /// Exact inverse of the enter handler; both use the same amounts, so each enter/leave pair
    /// restores the original bounds.
    /// </summary>
    private void tbStatusStrip_MouseLeave(object sender, EventArgs e)
    {
        int heightChange = -200;
        int widthChange = -150;

        tbStatusStrip.Top -= heightChange;
        tbStatusStrip.Size = new System.Drawing.Size(tbStatusStrip.Size.Width + widthChange, tbStatusStrip.Size.Height + heightChange);
        tbStatusStrip.ScrollBars = System.Windows.Forms.ScrollBars.None;
        tbStatusStrip.SelectionStart = tbStatusStrip.TextLength;
        tbStatusStrip.ScrollToCaret();
    }

    private void tSearchText_TextChanged(object sender, EventArgs e)
    {
        Search(true);
    }

    /// <summary>
    /// IndexFromPoint gives -1 when not over a row, which hides the popup; otherwise the popup
    /// shows that row's item, and only changes of index trigger an update.
    /// </summary>
    private void lbResults_MouseMove(object? sender, System.Windows.Forms.MouseEventArgs e)
    {
        var index = lbResults.IndexFromPoint(e.Location);

        if (_hoveredIndex != index)
        {
            _hoveredIndex = index;
            if (_hoveredIndex > -1)
                SetItemHover(lbResults, lbResults.Items[_hoveredIndex] as Item, e.Location);
            else
                ClearItemHover(lbResults);
        }
    }

    private void ResultsList_MouseLeave(object? sender, EventArgs e)
    {
        _hoveredIndex = -1;
        ClearItemHover(lbResults);
    }

    private void SetItemHover(System.Windows.Forms.Control control, Item? item, System.Drawing.Point mouseLocation)
    {
        _itemHoverPopup.Show(item, control, mouseLocation);
    }

    private void ClearItemHover(System.Windows.Forms.Control control)
    {
        _itemHoverPopup.Hide();
    }

    private void PerformSearch()
    {
        SearchChanged(this, EventArgs.Empty);
    }

    /// <summary>
    /// Fills the dropdown with the available servers and restores the saved LastServer if it is
    /// still available; otherwise it selects the first server.
    /// </summary>
    private void InitializeServerDropdown()
    {
        try
        {
            var availableServers = _cacheManager.GetAvailableServers();
            cbServerSelect.Items.Clear();
            if (availableServers.Count > 0)
            {
                foreach (var server in availableServers)
                    cbServerSelect.Items.Add(server);

                var savedServer = TroveViewerSettings.Load()?.LastServer;
                if (savedServer != null && availableServers.Contains(savedServer))
                {
                    // Assigning the selection raises SelectedIndexChanged while _currentServer
                    // still holds its earlier value, so the change handler runs its full switch
                    // path (SwitchToServer, refresh, saving LastServer) before the next line sets
                    // the same server.
                    cbServerSelect.SelectedItem = savedServer;
                    _currentServer = savedServer;
                }
                else
                {
                    cbServerSelect.SelectedIndex = 0;
                    _currentServer = availableServers.First();
                }
                _log.Info($"Initialized with server: {_currentServer}");

                filterSidebar.ConfigureAccountFilterPresets(_cacheManager, _currentServer);
                lItemCount.Text = $"Items: {_cacheManager.GetTotalCount(_currentServer)}";
            }
            else
            {
                // Disable control when no servers found
                cbServerSelect.Enabled = false;
                // The control is disabled before the placeholder is added and selected, so the
                // change handler returns early instead of treating that text as a server.
                cbServerSelect.Items.Add("(No servers found)");
                cbServerSelect.SelectedIndex = 0;
                _currentServer = null;
                _log.Warn("No cache servers found - viewer may not show data until plugin creates cache files");
            }
        }
        catch (Exception ex)
        {
            _log.Error("Error initializing server dropdown", ex);
            // Same order in the error path: disabling first keeps the handler from acting on the
            // error entry.
            cbServerSelect.Enabled = false;
            cbServerSelect.Items.Add("(Error loading servers)");
            cbServerSelect.SelectedIndex = 0;
            
            // Don't show modal dialog during form load as it can cause handle issues
            // The dropdown will indicate the error state instead
        }
    }

    /// <summary>
    /// Switches all data to the chosen server. _currentServer is set before SwitchToServer and the
    /// refreshes so that counts, filters and searches read the new server; the choice is saved
    /// afterwards.
    /// </summary>
    private void cbServerSelect_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            if (cbServerSelect.SelectedItem == null || !cbServerSelect.Enabled)
                return;
                
            string selectedServer = cbServerSelect.SelectedItem.ToString()!;
            if (selectedServer == _currentServer)
                return; // No change needed
            
            _log.Info($"Switching from server '{_currentServer}' to '{selectedServer}'");
            
            // Clear current results while switching
            lbResults.Items.Clear();
            lPagination.Text = "";
            SetStatus("Loading server data...");
            
            // Update current server
            _currentServer = selectedServer;
            
            // Switch cache manager to new server
            _cacheManager.SwitchToServer(TroveViewerSettings.TroveFolder, selectedServer);
            filterSidebar.ConfigureAccountFilterPresets(_cacheManager, _currentServer);
            // On the search tab this runs Search(false); PerformSearch then issues Search(true),
            // whose request replaces _lastRequest, so the earlier search's results are dropped.
            OnCacheChanged();
            
            // Re-run search with new data
            PerformSearch();
            RebuildCraftableTree();
            
            // Save selection
            var settings = TroveViewerSettings.Load();
            settings.LastServer = selectedServer;
            TroveViewerSettings.SaveSettings(settings);
            
            _log.Info($"Successfully switched to server: {_currentServer}");
        }
        catch (Exception ex)
        {
            _log.Error($"Error switching to server: {cbServerSelect.SelectedItem}", ex);
            SetStatus($"Error switching servers: {ex.Message}");
        }
    }

    /// <summary>
    /// Tag on craftable tree nodes: item leaves carry their item, while every "&lt;N more&gt;"
    /// marker shares the single Placeholder instance, which has no item.
    /// </summary>
    private sealed class CraftableTreeNodeTag
    {
        public CraftableTreeNodeTag(Item? item, bool isPlaceholder = false)
        {
            Item = item;
            IsPlaceholder = isPlaceholder;
        }

        public Item? Item { get; }

        public bool IsPlaceholder { get; }

        public static readonly CraftableTreeNodeTag Placeholder = new CraftableTreeNodeTag(null, true);
    }
}
