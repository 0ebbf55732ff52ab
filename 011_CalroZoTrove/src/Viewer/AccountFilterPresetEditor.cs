/*
 * Lets the user manage the per-server account filter presets held in a settings object read when
 * the form loads, along with the active preset name and account aliases. On load, EnsurePresets
 * seeds or repairs the server's preset list, and only then are the selector and account tree
 * filled. Choosing a preset rebuilds a tree of accounts, characters and their inventory or bank
 * caches, with leaf checks taken from the preset. Check changes on editable presets are gathered
 * once per burst into the preset's stored paths. Edits stay in memory until Save, or a Yes at the
 * closing prompt, writes the settings.
 */
namespace CalroZo.Trove.Viewer;

using System.ComponentModel;
using RikTheVeggie;
using CalroZo.Trove.Common.Models;

internal class AccountFilterPresetEditor : Form
{
    private readonly CacheManager _cacheManager;
    private readonly string _server;
    private readonly ComboBox _presetSelector = new();
    private readonly Button _deletePresetButton;
    private readonly ToolTip _presetToolTip = new() { AutoPopDelay = 20000 };
    /// <summary>
    /// The order here sets the required positions: EnsureBuiltInPresets moves these presets to
    /// indexes 0, 1 and 2 of every server's list.
    /// </summary>
    private static readonly string[] _builtInPresetNames = ["All accounts", "Recent accounts", "Recent characters"];
    private readonly TriStateTreeView _accountTree = new();
    /// <summary>
    /// Assigned in the Load handler rather than the constructor, so any member that reads it must
    /// run only after the form has loaded.
    /// </summary>
    private TroveViewerSettings _settings;
    /// <summary>
    /// True while code repopulates the selector or tree, so SelectedIndexChanged, BeforeCheck and
    /// AfterCheck ignore changes the code makes itself.
    /// </summary>
    private bool _loading;
    /// <summary>
    /// Lets a burst of AfterCheck events queue only one SaveTreeSelection call, which then reads
    /// every checked leaf at once.
    /// </summary>
    private bool _savePending;
    private bool _hasUnsavedChanges;
    /// <summary>
    /// This flag and the next let FormClosing skip its save prompt when the close comes from the
    /// Save or Cancel button.
    /// </summary>
    private bool _savedChanges;
    private bool _discardChanges;
    /// <summary>
    /// MessageBox.Show runs a modal loop, so further BeforeCheck events can arrive while it is
    /// open; this flag cancels them without stacking more boxes.
    /// </summary>
    private bool _showingReadOnlyMessage;
    /// <summary>
    /// Kept so the previous menu is disposed when a new one is built and when the form closes,
    /// since it is never added to Controls.
    /// </summary>
    private ContextMenuStrip? _accountMenu;

    public AccountFilterPresetEditor(CacheManager cacheManager, string server)
    {
        this._cacheManager = cacheManager;
        this._server = server;
        this.Text = "Account Filter Presets";
        this.ClientSize = new Size(460, 520);
        this.MinimumSize = new Size(430, 380);
        this.StartPosition = FormStartPosition.CenterParent;
        this.BackColor = Color.FromArgb(36, 37, 36);
        this.ForeColor = Color.LightGray;

        FlowLayoutPanel header = new()
        {
            Dock = DockStyle.Top,
            Height = 38,
            Padding = new Padding(6, 6, 6, 0),
        };
        this._presetSelector.DropDownStyle = ComboBoxStyle.DropDownList;
        this._presetSelector.Width = 210;
        this._presetSelector.SelectedIndexChanged += this.PresetSelector_SelectedIndexChanged;
        header.Controls.Add(this._presetSelector);
        header.Controls.Add(CreateButton("New", this.NewPreset_Click));
        this._deletePresetButton = CreateButton("Delete", this.DeletePreset_Click);
        header.Controls.Add(this._deletePresetButton);

        Panel footer = new()
        {
            Dock = DockStyle.Bottom,
            Height = 42,
            Padding = new Padding(6),
        };
        Button cancelButton = CreateButton("Cancel", this.CancelChanges_Click);
        cancelButton.Dock = DockStyle.Right;
        cancelButton.Width = 86;
        Button saveButton = CreateButton("Save", this.SaveChanges_Click);
        saveButton.Dock = DockStyle.Right;
        saveButton.Width = 86;
        footer.Controls.Add(cancelButton);
        footer.Controls.Add(saveButton);

        this._accountTree.Dock = DockStyle.Fill;
        this._accountTree.TriStateStyleProperty = TriStateTreeView.TriStateStyles.Installer;
        this._accountTree.BackColor = Color.FromArgb(50, 50, 50);
        this._accountTree.ForeColor = Color.LightGray;
        this._accountTree.BeforeCheck += this.AccountTree_BeforeCheck;
        this._accountTree.AfterCheck += this.AccountTree_AfterCheck;
        this._accountTree.NodeMouseClick += this.AccountTree_NodeMouseClick;

        // The Fill tree is added first and the header last: WinForms docks from the back of the
        // z-order, so the header and footer claim their edges before the tree fills what is left.
        this.Controls.Add(this._accountTree);
        this.Controls.Add(footer);
        this.Controls.Add(header);
        this.Load += this.AccountFilterPresetEditor_Load;
        this.FormClosing += this.AccountFilterPresetEditor_FormClosing;
        this.FormClosed += (_, _) => this._accountMenu?.Dispose();
    }

    private static Button CreateButton(string text, EventHandler clickHandler)
    {
        Button button = new()
        {
            Text = text,
            AutoSize = true,
            BackColor = Color.Maroon,
            ForeColor = Color.PaleGoldenrod,
        };
        button.FlatStyle = FlatStyle.Flat;
        button.FlatAppearance.BorderColor = Color.PaleGoldenrod;
        button.Click += clickHandler;

        return button;
    }

    private void AccountFilterPresetEditor_Load(object? sender, EventArgs e)
    {
        this._settings = TroveViewerSettings.Load();
        // May write the settings file itself when it seeds or repairs presets, so those changes
        // persist even if the dialog is later cancelled.
        EnsurePresets(this._settings, this._cacheManager, this._server);
        this.ReloadPresetSelector();
    }

    /// <summary>
    /// Guarantees the server has a non-empty preset list. An existing list only has its built-ins
    /// repaired. Otherwise the three built-ins are created, plus a "Previous selection" preset when
    /// legacy exclusions exist, and the result is saved at once.
    /// </summary>
    internal static void EnsurePresets(TroveViewerSettings settings, CacheManager cacheManager, string server)
    {
        if (settings.AccountFilterPresetsByServer.TryGetValue(server, out List<AccountFilterPreset>? presets) && presets.Count > 0)
        {
            EnsureBuiltInPresets(settings, presets);
            return;
        }

        presets =
        [
            new() { Name = "All accounts", IncludesAllAccounts = true },
            new() { Name = "Recent accounts" },
            new() { Name = "Recent characters" },
        ];

        // Preserve the pre-preset "Previously unchecked" meaning for
        // upgraded settings instead of silently dropping that selection.
        if (settings.ExcludedFromSearchingByServer.TryGetValue(
            server,
            out List<string>? legacyExcluded) && legacyExcluded.Count > 0)
        {
            // Keeps every cache path not covered by an exclusion. The appended backslash means an
            // exclusion "A\B" drops "A\B" and "A\B\Inventory" but keeps "A\BC".
            presets.Add(new()
            {
                Name = "Previous selection",
                IncludedCachePaths = cacheManager.GetCachesSafely(server)
                    .Select(cache => cache.FullNodePath())
                    .Where(path => !legacyExcluded.Any(excluded =>
                        path == excluded || path.StartsWith(excluded + "\\")))
                    .ToList(),
            });
            settings.ActiveAccountFilterPresetByServer[server] = "Previous selection";
        }
        else
        {
            settings.ActiveAccountFilterPresetByServer[server] = "All accounts";
        }

        settings.AccountFilterPresetsByServer[server] = presets;
        TroveViewerSettings.SaveSettings(settings);
    }

    /// <summary>
    /// For each built-in name in order, finds its case-insensitive matches, creates one if missing,
    /// resets its name, flag and paths, drops extra matches and moves it to its index. Example:
    /// [Mine, recent accounts, All accounts] becomes [All accounts, recent accounts, Mine], then
    /// [All accounts, Recent accounts, Mine], then [All accounts, Recent accounts, Recent
    /// characters, Mine].
    /// </summary>
    private static void EnsureBuiltInPresets(TroveViewerSettings settings, List<AccountFilterPreset> presets)
    {
        bool changed = MigrateRenamedPresets(settings, presets);

        for (int i = 0; i < _builtInPresetNames.Length; i++)
        {
            string builtInName = _builtInPresetNames[i];
            List<AccountFilterPreset> matches = presets
                .Where(preset => string.Equals(preset.Name, builtInName, StringComparison.OrdinalIgnoreCase))
                .ToList();
            AccountFilterPreset? preset = matches.FirstOrDefault();
            if (preset is null)
            {
                preset = new();
                changed = true;
            }

            // Only "All accounts" carries IncludesAllAccounts; the recent presets resolve their
            // caches when displayed, so no built-in keeps stored paths.
            bool includesAll = builtInName == "All accounts";
            if (preset.Name != builtInName
                    || preset.IncludesAllAccounts != includesAll
                    || preset.IncludedCachePaths.Count != 0)
            {
                preset.Name = builtInName;
                preset.IncludesAllAccounts = includesAll;
                preset.IncludedCachePaths.Clear();
                changed = true;
            }

            // Remove duplicate built-ins that lost the rename race.
            foreach (AccountFilterPreset duplicate in matches.Skip(1))
            {
                presets.Remove(duplicate);
                changed = true;
            }

            // A newly created preset is not in the list yet, so IndexOf returns -1 and this move
            // step is what inserts it.
            if (presets.IndexOf(preset) != i)
            {
                presets.Remove(preset);
                presets.Insert(i, preset);
                changed = true;
            }
        }

        // Writes only when something differed, so an already correct list does not rewrite the
        // file on every open.
        if (changed)
        {
            TroveViewerSettings.SaveSettings(settings);
        }
    }

    /// <summary>
    /// Renames old built-in names, case-insensitively, both in this list and in the active-name map
    /// for every server. A rename can produce a second copy of a built-in, which
    /// EnsureBuiltInPresets then removes. Returns whether anything changed.
    /// </summary>
    private static bool MigrateRenamedPresets(TroveViewerSettings settings, List<AccountFilterPreset> presets)
    {
        bool changed = false;

        string[][] renames =
        [
            ["Current account", "Recent accounts"],
            ["Current character", "Recent characters"],
        ];

        foreach (string[] rename in renames)
        {
            foreach (AccountFilterPreset preset in presets
                .Where(preset => string.Equals(preset.Name, rename[0], StringComparison.OrdinalIgnoreCase)))
            {
                preset.Name = rename[1];
                changed = true;
            }

            // Loops over a copy of the keys so that values can be written back during the loop.
            foreach (string key in settings.ActiveAccountFilterPresetByServer.Keys.ToList())
            {
                if (string.Equals(settings.ActiveAccountFilterPresetByServer[key], rename[0], StringComparison.OrdinalIgnoreCase))
                {
                    settings.ActiveAccountFilterPresetByServer[key] = rename[1];
                    changed = true;
                }
            }
        }

        return changed;
    }

    /// <summary>
    /// Rebinds the selector to the server's presets and selects the active one by exact name. A
    /// missing entry or an unknown name falls back to the first preset. Selection events are muted,
    /// so the controls and tree are refreshed explicitly at the end.
    /// </summary>
    private void ReloadPresetSelector()
    {
        this._loading = true;
        List<AccountFilterPreset> presets = this._settings.AccountFilterPresetsByServer[this._server]; // Safe: EnsurePresets() guarantees at least one preset.
        // Clearing DataSource before assigning a fresh copy forces the ComboBox to rebind even
        // after presets were added or removed from the same list.
        this._presetSelector.DataSource = null;
        this._presetSelector.DataSource = presets.ToList();
        this._presetSelector.DisplayMember = nameof(AccountFilterPreset.Name);

        string activeName = this._settings.ActiveAccountFilterPresetByServer
            .GetValueOrDefault(this._server, presets[0].Name);
        this._presetSelector.SelectedItem = presets.FirstOrDefault(preset => preset.Name == activeName)
            ?? presets[0];
        this._loading = false;

        this.UpdatePresetControls();
        this.LoadAccountTree();
    }

    /// <summary>
    /// A user selection switches the active preset in memory and marks the dialog dirty, even
    /// though no preset content changed.
    /// </summary>
    private void PresetSelector_SelectedIndexChanged(object? sender, EventArgs e)
    {
        if (this._loading || this._presetSelector.SelectedItem is not AccountFilterPreset preset)
        {
            return;
        }

        this._settings.ActiveAccountFilterPresetByServer[this._server] = preset.Name;
        this._hasUnsavedChanges = true;
        this.UpdatePresetControls();
        this.LoadAccountTree();
    }

    /// <summary>
    /// Built-ins cannot be deleted, so Delete is enabled only for a selected user preset. The
    /// tooltip shows the preset's Description.
    /// </summary>
    private void UpdatePresetControls()
    {
        AccountFilterPreset? preset = this._presetSelector.SelectedItem as AccountFilterPreset;
        this._deletePresetButton.Enabled = preset is not null && !preset.IsBuiltIn;
        this._presetToolTip.SetToolTip(this._presetSelector, preset?.Description ?? string.Empty);
    }

    /// <summary>
    /// Returns null to mean "every cache is checked", which IsIncluded treats as include-all. The
    /// recent presets take their sets from the cache manager at call time; any other preset uses
    /// its stored paths.
    /// </summary>
    private HashSet<string>? ResolveDisplayedPaths(AccountFilterPreset preset)
    {
        if (preset.IncludesAllAccounts || preset.IsAllAccounts)
        {
            return null;
        }

        if (preset.IsRecentAccounts)
        {
            return this._cacheManager.GetRecentlyActiveAccountCaches(this._server)
                .Select(cache => cache.FullNodePath())
                .ToHashSet();
        }

        if (preset.IsRecentCharacters)
        {
            return this._cacheManager.GetRecentlyActiveCharacterCaches(this._server)
                .Select(cache => cache.FullNodePath())
                .ToHashSet();
        }

        return preset.IncludedCachePaths.ToHashSet();
    }

    /// <summary>
    /// Builds three levels: accounts grouped by SubscriptionKeyHash and sorted by display name,
    /// then entries grouped by Key(), then Inventory and Bank leaves under character entries. Only
    /// leaves carry a cache path Tag and a check state. Account nodes carry the hash, and character
    /// nodes carry no Tag.
    /// </summary>
    private void LoadAccountTree()
    {
        this._loading = true;
        this._accountTree.Nodes.Clear();

        // Assumes a preset is selected; this holds after ReloadPresetSelector, which always
        // selects one.
        AccountFilterPreset preset = (AccountFilterPreset)this._presetSelector.SelectedItem;
        HashSet<string>? displayedPaths = this.ResolveDisplayedPaths(preset);

        List<IGrouping<string, TroveCache>> accountGroups = this._cacheManager.GetCachesSafely(this._server)
            .GroupBy(cache => cache.SubscriptionKeyHash)
            .OrderBy(group => this.GetAccountName(group.Key))
            .ToList();

        foreach (IGrouping<string, TroveCache> accountGroup in accountGroups)
        {
            TreeNode accountNode = this._accountTree.Nodes.Add(accountGroup.Key, FormatCounts(this.GetAccountName(accountGroup.Key), accountGroup));
            accountNode.Tag = accountGroup.Key;

            IGrouping<string, TroveCache>[] characterGroups = accountGroup
                .GroupBy(cache => cache.Key())
                .OrderBy(group => group.First().DisplayText())
                .ToArray();

            foreach (IGrouping<string, TroveCache> characterGroup in characterGroups)
            {
                TroveCache representative = characterGroup.First();

                // An account-level group becomes a single leaf. Its label sums the whole group,
                // but only the first cache's path is stored as the Tag.
                if (representative is TroveAccountCache)
                {
                    TreeNode node = accountNode.Nodes.Add(representative.Key(), FormatCounts(representative.DisplayText(), characterGroup));
                    node.Tag = representative.FullNodePath();
                    node.Checked = IsIncluded(displayedPaths, representative.FullNodePath());
                    continue;
                }

                TreeNode characterNode = accountNode.Nodes.Add(representative.Key(), FormatCounts(representative.DisplayText(), characterGroup));

                foreach (TroveCache cache in characterGroup.OrderBy(cache => cache.FullNodePath()))
                {
                    // Any cache that is not an inventory cache is labelled Bank.
                    string label = cache is TroveCharacterInventoryCache ? "Inventory" : "Bank";
                    TreeNode node = characterNode.Nodes.Add(label, FormatCounts(label, [cache]));
                    node.Tag = cache.FullNodePath();
                    node.Checked = IsIncluded(displayedPaths, cache.FullNodePath());
                }
            }

            // Opens only accounts or characters whose leaves are mixed, so full and empty
            // selections stay collapsed.
            ExpandPartialNodes(accountNode);
        }

        this._loading = false;
        if (this._accountTree.Nodes.Count > 0)
        {
            // Deferred with BeginInvoke so the scroll back to the first account runs after the
            // current handler finishes.
            this.BeginInvoke(() => this._accountTree.TopNode = this._accountTree.Nodes[0]);
        }
    }

    /// <summary>
    /// Sums item counts and free slots over the caches, treating unset capacities as 0. Example:
    /// caches with Count() 10 and 5, capacities 40/10 and unset, give "Label [15 Items; Empty:30]".
    /// </summary>
    private static string FormatCounts(
        string label,
        IEnumerable<TroveCache> caches)
    {
        List<TroveCache> cacheList = [.. caches];
        var itemCount = cacheList.Sum(cache => cache.Count());
        var emptySlotCount = cacheList.Sum(cache => cache.MaxCapacity.GetValueOrDefault() - cache.UsedCapacity.GetValueOrDefault());

        return $"{label} [{itemCount} Items; Empty:{emptySlotCount}]";
    }

    /// <summary>
    /// True only when the node's descendant leaves include at least one checked and one unchecked
    /// leaf. Example: Inventory checked and Bank unchecked counts as partial.
    /// </summary>
    private static bool HasPartialSelection(TreeNode node)
    {
        List<TreeNode> leaves = GetNodes(node.Nodes)
            .Where(child => child.Nodes.Count == 0 && child.Tag is string)
            .ToList();

        return leaves.Any(child => child.Checked)
            && leaves.Any(child => !child.Checked);
    }

    private static void ExpandPartialNodes(TreeNode node)
    {
        if (HasPartialSelection(node))
        {
            node.Expand();
        }

        foreach (TreeNode child in node.Nodes)
        {
            ExpandPartialNodes(child);
        }
    }

    /// <summary>
    /// Falls back to the first five characters plus "...". Example: "abcdef12" shows as "abcde...".
    /// A hash shorter than five characters is shown whole.
    /// </summary>
    private string GetAccountName(string subscriptionKeyHash)
    {
        return this._settings.AliasBySubscriptionKeyHash.GetValueOrDefault(
            subscriptionKeyHash,
            subscriptionKeyHash[..Math.Min(5, subscriptionKeyHash.Length)] + "...");
    }

    private static bool IsIncluded(HashSet<string>? displayedPaths, string cachePath)
    {
        return displayedPaths is null || displayedPaths.Contains(cachePath);
    }

    /// <summary>
    /// Makes built-in presets read-only by cancelling user check changes. Checks set while _loading
    /// are allowed, so the tree can still show the built-in's selection.
    /// </summary>
    private void AccountTree_BeforeCheck(object? sender, TreeViewCancelEventArgs e)
    {
        if (this._loading || this._presetSelector.SelectedItem is not AccountFilterPreset preset || !preset.IsBuiltIn)
        {
            return;
        }

        e.Cancel = true;
        if (this._showingReadOnlyMessage)
        {
            return;
        }

        this._showingReadOnlyMessage = true;
        // The conditional binds looser than +, so the hours note is appended only to the
        // recent-activity message, not to the All accounts one.
        string why = preset.IsAllAccounts
            ? "All accounts always includes every account and cannot be edited."
            : $"{preset.Name} picks its accounts automatically from recent activity and cannot be edited."
            + $" (Currently checked: anything played within {(int)AccountFilterPreset.RecentActivityWindow.TotalHours} hours of your most recent play.)";
        MessageBox.Show(
            this,
            why + " Use New to create a preset you can customize.",
            preset.Name,
            MessageBoxButtons.OK,
            MessageBoxIcon.Information);
        this._showingReadOnlyMessage = false;
    }

    /// <summary>
    /// Saving is queued rather than done here, so one user click that raises several AfterCheck
    /// events leads to a single read of the final tree state.
    /// </summary>
    private void AccountTree_AfterCheck(object? sender, TreeViewEventArgs e)
    {
        if (this._loading || this._savePending || this._presetSelector.SelectedItem is not AccountFilterPreset)
        {
            return;
        }

        this._savePending = true;
        this.BeginInvoke(this.SaveTreeSelection);
    }

    /// <summary>
    /// Clears the pending flag first so later checks can queue again. The built-in test is repeated
    /// because AfterCheck does not make it. It replaces the preset's paths with every checked leaf.
    /// </summary>
    private void SaveTreeSelection()
    {
        this._savePending = false;
        if (this._loading || this._presetSelector.SelectedItem is not AccountFilterPreset preset || preset.IsBuiltIn)
        {
            return;
        }

        preset.IncludedCachePaths = this.GetCheckedCachePaths().ToList();
        this._hasUnsavedChanges = true;
    }

    /// <summary>
    /// Account nodes also carry a string Tag but always have at least one child here, so the
    /// childless test keeps them out.
    /// </summary>
    private IEnumerable<string> GetCheckedCachePaths()
    {
        return GetNodes(this._accountTree.Nodes)
            .Where(node => node.Checked && node.Tag is string && node.Nodes.Count == 0)
            .Select(node => (string)node.Tag!);
    }

    /// <summary>
    /// Walks the tree depth-first, yielding each node before its children, lazily through nested
    /// iterators.
    /// </summary>
    private static IEnumerable<TreeNode> GetNodes(TreeNodeCollection nodes)
    {
        foreach (TreeNode node in nodes)
        {
            yield return node;
            foreach (TreeNode child in GetNodes(node.Nodes))
            {
                yield return child;
            }
        }
    }

    /// <summary>
    /// Offers alias commands only on right-clicks of top-level account nodes, whose Tag is the
    /// subscription key hash.
    /// </summary>
    private void AccountTree_NodeMouseClick(object? sender, TreeNodeMouseClickEventArgs e)
    {
        if (e.Button != MouseButtons.Right || e.Node.Parent is not null)
        {
            return;
        }

        this._accountMenu?.Dispose();
        ContextMenuStrip menu = new();
        this._accountMenu = menu;

        menu.Items.Add("Rename account...", null, (_, _) => this.RenameAccount((string)e.Node.Tag!));
        menu.Items.Add("Clear account name", null, (_, _) =>
        {
            // Removing the alias makes GetAccountName fall back to the shortened hash on the
            // rebuild below.
            this._settings.AliasBySubscriptionKeyHash.Remove((string)e.Node.Tag!);
            this._hasUnsavedChanges = true;
            this.LoadAccountTree();
        });

        menu.Show(this._accountTree, e.Location);
    }

    /// <summary>
    /// Shows a small modal name box prefilled with the current display name; Enter accepts and
    /// Escape cancels. On OK it stores the trimmed text as the alias and rebuilds the tree so
    /// labels and sort order update.
    /// </summary>
    private void RenameAccount(string subscriptionKeyHash)
    {
        using Form form = new()
        {
            Text = "Account Name",
            ClientSize = new(320, 68),
            FormBorderStyle = FormBorderStyle.FixedDialog,
            MaximizeBox = false,
            MinimizeBox = false,
            StartPosition = FormStartPosition.CenterParent,
        };
        TextBox nameTextBox = new()
        {
            Text = this.GetAccountName(subscriptionKeyHash),
            Location = new(8, 8),
            Size = new(304, 23),
        };
        Button cancelButton = new()
        {
            Text = "Cancel",
            DialogResult = DialogResult.Cancel,
            Location = new(148, 39),
            Size = new(80, 23),
        };
        Button saveButton = new()
        {
            Text = "Save",
            DialogResult = DialogResult.OK,
            Location = new(232, 39),
            Size = new(80, 23),
        };

        form.Controls.Add(nameTextBox);
        form.Controls.Add(cancelButton);
        form.Controls.Add(saveButton);
        form.AcceptButton = saveButton;
        form.CancelButton = cancelButton;

        if (form.ShowDialog(this) != DialogResult.OK)
        {
            return;
        }

        this._settings.AliasBySubscriptionKeyHash[subscriptionKeyHash] = nameTextBox.Text.Trim();
        this._hasUnsavedChanges = true;
        this.LoadAccountTree();
    }

    /// <summary>
    /// Ignores a cancelled or blank name and rejects one matching any existing preset regardless of
    /// case. The new preset becomes active, and the reload selects it by its exact name.
    /// </summary>
    private void NewPreset_Click(object? sender, EventArgs e)
    {
        string? name = this.PromptForPresetName();
        if (string.IsNullOrWhiteSpace(name))
        {
            return;
        }

        List<AccountFilterPreset> presets = this._settings.AccountFilterPresetsByServer[this._server];
        if (presets.Any(preset =>
            string.Equals(preset.Name, name, StringComparison.OrdinalIgnoreCase)))
        {
            MessageBox.Show(this, "A preset already has that name.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        presets.Add(new() { Name = name });
        this._settings.ActiveAccountFilterPresetByServer[this._server] = name;
        this._hasUnsavedChanges = true;
        this.ReloadPresetSelector();
    }

    /// <summary>
    /// Returns the trimmed text on Create, or null on Cancel or when the box is closed.
    /// </summary>
    private string? PromptForPresetName()
    {
        using Form form = new()
        {
            Text = "New Account Filter Preset",
            ClientSize = new(320, 68),
            FormBorderStyle = FormBorderStyle.FixedDialog,
            MaximizeBox = false,
            MinimizeBox = false,
            StartPosition = FormStartPosition.CenterParent,
        };
        TextBox nameTextBox = new()
        {
            Location = new(8, 8),
            Size = new(304, 23),
        };
        Button cancelButton = new()
        {
            Text = "Cancel",
            DialogResult = DialogResult.Cancel,
            Location = new(148, 39),
            Size = new(80, 23),
        };
        Button createButton = new()
        {
            Text = "Create",
            DialogResult = DialogResult.OK,
            Location = new(232, 39),
            Size = new(80, 23),
        };

        form.Controls.Add(nameTextBox);
        form.Controls.Add(cancelButton);
        form.Controls.Add(createButton);
        form.AcceptButton = createButton;
        form.CancelButton = cancelButton;

        return form.ShowDialog(this) == DialogResult.OK ? nameTextBox.Text.Trim() : null;
    }

    /// <summary>
    /// Only user presets can be removed; afterwards the active preset falls back to "All accounts",
    /// which EnsurePresets keeps present.
    /// </summary>
    private void DeletePreset_Click(object? sender, EventArgs e)
    {
        if (this._presetSelector.SelectedItem is not AccountFilterPreset preset || preset.IsBuiltIn)
        {
            return;
        }

        this._settings.AccountFilterPresetsByServer[this._server].Remove(preset);
        this._settings.ActiveAccountFilterPresetByServer[this._server] = "All accounts";
        this._hasUnsavedChanges = true;
        this.ReloadPresetSelector();
    }

    /// <summary>
    /// Writes the whole settings object, including active names and aliases, then flags the close
    /// so FormClosing does not prompt again.
    /// </summary>
    private void SaveChanges_Click(object? sender, EventArgs e)
    {
        TroveViewerSettings.SaveSettings(this._settings);
        this._savedChanges = true;
        this.DialogResult = DialogResult.OK;
        this.Close();
    }

    private void CancelChanges_Click(object? sender, EventArgs e)
    {
        this._discardChanges = true;
        this.DialogResult = DialogResult.Cancel;
        this.Close();
    }

    /// <summary>
    /// Prompts only for an unflagged close with pending edits. Yes saves, No leaves the settings
    /// unsaved and closes with Cancel, and Cancel keeps the form open.
    /// </summary>
    private void AccountFilterPresetEditor_FormClosing(object? sender, FormClosingEventArgs e)
    {
        if (this._savedChanges || this._discardChanges || !this._hasUnsavedChanges)
        {
            return;
        }

        DialogResult result = MessageBox.Show(
            this,
            "Save changes to account filter presets?",
            this.Text,
            MessageBoxButtons.YesNoCancel,
            MessageBoxIcon.Question);
        if (result == DialogResult.Cancel)
        {
            e.Cancel = true;
        }
        else if (result == DialogResult.Yes)
        {
            TroveViewerSettings.SaveSettings(this._settings);
            this._savedChanges = true;
            this.DialogResult = DialogResult.OK;
        }
        else
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
