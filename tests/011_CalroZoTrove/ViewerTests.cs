using System.Reflection;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Trove.Common.Models;

namespace CalroZo.Trove.Viewer.Tests;

/// <summary>
/// The viewer's jobs on a folder of caches saved by the recorder's own writer: one server, an
/// account with a shared bank and crafting storage, and a character with an inventory and a bank.
/// </summary>
[Collection("ui")]
public sealed class ViewerTests : IDisposable
{
    private const string Server = "Argonnessen";
    private const string Hash = "abcdef123456";
    private readonly string _root = Path.Combine(Path.GetTempPath(), "trove-viewer-" + Guid.NewGuid().ToString("N"));
    private TroveForm _form;

    public ViewerTests()
    {
        var folder = Path.Combine(_root, Server, Hash);
        Directory.CreateDirectory(folder);
        using (var inventory = (TroveCharacterInventoryCache)Open(folder, "Aldra-1001-inventory.json", TroveCache.CacheType.CharacterInventory))
        {
            inventory.Name = "Aldra";
            inventory.CharacterId = 1001;
            inventory.Inventory.Add(new Item { ItemId = 1, OwnerId = 1001, CharacterName = "Aldra", Name = "Sword of Shadow", ItemType = "Weapon", WeaponType = "Longsword", Proficiency = "Martial", MinimumLevel = 12, Container = Container.Equipped, Description = "A dark blade.", Effects = new() { new TroveItemEffect { Name = "Vorpal" } }, AugmentSlots = new() { new Slot { Color = "Red" } }, EquipsToFlags = (ContainerSlot)(1u << 13) });
            inventory.Inventory.Add(new Item { ItemId = 2, OwnerId = 1001, CharacterName = "Aldra", Name = "Cloak of Resistance", ItemType = "Clothing", MinimumLevel = 5, Container = Container.Inventory, Tab = 1, Row = 1, Column = 2, Effects = new() });
            inventory.Inventory.Add(new Item { ItemId = 3, OwnerId = 1001, CharacterName = "Aldra", Name = "Ring of the Stalker", ItemType = "Jewelry", MinimumLevel = 28, Container = Container.Inventory, Tab = 1, Row = 2, Column = 1, EquipsToFlags = (ContainerSlot)(1u << 5) });
            inventory.SaveChanges();
        }
        using (var bank = (TroveCharacterBankCache)Open(folder, "Aldra-1001-bank.json", TroveCache.CacheType.CharacterBank))
        {
            bank.Name = "Aldra";
            bank.CharacterId = 1001;
            bank.PersonalBank.Items[10] = new Item { ItemId = 10, OwnerId = 1001, CharacterName = "Aldra", Name = "Greensteel Helm", ItemType = "Clothing", MinimumLevel = 20, Container = Container.Vault, TabName = "Main" };
            bank.SaveChanges();
        }
        using (var account = (TroveAccountCache)Open(folder, "account.json", TroveCache.CacheType.Account))
        {
            account.SharedBank.Items[20] = new Item { ItemId = 20, Name = "Tower Shield of Warding", ItemType = "Shield", ShieldType = new() { "Tower" }, MinimumLevel = 15, Container = Container.AccountVaultTab, TabName = "Shields", Binding = BindingStatus.BoundToAccount };
            account.CraftingBank.Items[21] = new Item { ItemId = 21, Name = "Dragonshard Fragment", ItemType = "Ingredient", Quantity = 250, Container = Container.CraftingBank };
            account.SaveChanges();
        }
    }

    private static TroveCache Open(string folder, string file, TroveCache.CacheType type)
    {
        var cache = TroveCache.LoadFromFile(Path.Combine(folder, file), type, true);
        cache.Server = Server;
        cache.SubscriptionKeyHash = Hash;
        return cache;
    }

    public void Dispose()
    {
        // Hidden, not closed: the process has only one window in the viewer itself.
        if (_form != null)
            Ui.Run(() => _form.Hide());
        try { Directory.Delete(_root, true); } catch (IOException) { }
    }

    /// <summary>Opens the main window as Program.Main does.</summary>
    private TroveForm OpenWindow(string folder = null)
    {
        folder ??= _root;
        _form = Ui.Run(() =>
        {
            TroveViewerSettings.SetFolder(folder);
            IconStore.Initialize(folder);
            var form = new TroveForm(new CacheManager(folder)) { Size = new Size(1200, 800) };
            form.Show();
            return form;
        });
        return _form;
    }

    private MultiColumnListBox Results => Ui.Field<MultiColumnListBox>(_form, "lbResults");

    private List<string> Shown() => Ui.Run(() => Results.Items.Cast<Item>().Select(i => i.Name).ToList());

    private void WaitForCount(int count) => Ui.WaitFor(() => Results.Items.Count == count, count + " results");

    private CheckBox SidebarBox(string text) =>
        Ui.Controls(Ui.Field<FilterSidebar>(_form, "filterSidebar")).OfType<CheckBox>().First(c => c.Text == text);

    [Fact]
    public void WindowOpensAndListsEveryRecordedItem()
    {
        OpenWindow();
        WaitForCount(6);
        Assert.Equal(Server, Ui.Run(() => Ui.Field<ComboBox>(_form, "cbServerSelect").Text));
        Assert.Equal("Cloak of Resistance", Shown()[0]);
    }

    [Fact]
    public void SearchTabKeepsItsItemCountWhileTheCraftableTreeBuilds()
    {
        OpenWindow();
        WaitForCount(6);
        Ui.WaitFor(() => Ui.Field<TreeView>(_form, "_craftableTreeView").Nodes.Count > 0, "the craftable tree");
        Assert.StartsWith("Items: ", Ui.Run(() => Ui.Field<Label>(_form, "lItemCount").Text));
    }

    [Fact]
    public void ResultsListStillDrawsAfterAnotherListIsDisposed()
    {
        OpenWindow();
        WaitForCount(6);
        Ui.Run(() =>
        {
            new MultiColumnListBox().Dispose();
            using var bitmap = new Bitmap(Results.Width, Results.Height);
            Results.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
        });
    }

    [Fact]
    public void TextSearchAndSidebarFiltersNarrowTheList()
    {
        OpenWindow();
        WaitForCount(6);

        Ui.Run(() => Ui.Field<TextBox>(_form, "tSearchText").Text = "shadow vorpal");
        WaitForCount(1);
        Ui.Run(() => Ui.Field<TextBox>(_form, "tSearchText").Text = "");
        WaitForCount(6);

        Ui.Run(() => SidebarBox("Clothing").Checked = true);
        WaitForCount(2);
        Assert.Equal(new[] { "Cloak of Resistance", "Greensteel Helm" }, Shown());

        // One change at a time, as a user clicks: every change starts its own search.
        Ui.Run(() => SidebarBox("Clothing").Checked = false);
        WaitForCount(6);
        Ui.Run(() => SidebarBox("Fingers").Checked = true);
        WaitForCount(1);
        Assert.Equal("Ring of the Stalker", Shown()[0]);

        Ui.Run(() => SidebarBox("Fingers").Checked = false);
        WaitForCount(6);
        Ui.Run(() => SidebarBox("Red").Checked = true);
        WaitForCount(1);
        Assert.Equal("Sword of Shadow", Shown()[0]);
    }

    [Fact]
    public void HoverCardShowsTheHoveredItem()
    {
        OpenWindow();
        WaitForCount(6);
        var popup = Ui.Field<ItemHoverPopup>(_form, "_itemHoverPopup");
        var hover = typeof(TroveForm).GetMethod("lbResults_MouseMove", BindingFlags.Instance | BindingFlags.NonPublic);

        var card = Ui.Run(() =>
        {
            var row = Enumerable.Range(0, Results.Height).First(y => Results.IndexFromPoint(new Point(20, y)) == 4);
            hover.Invoke(_form, new object[] { Results, new MouseEventArgs(MouseButtons.None, 0, 20, row + 5, 0) });
            return popup.FallbackImage?.Size;
        });

        Assert.NotNull(card);
        Assert.True(card.Value.Width > 100 && card.Value.Height > 40, card.ToString());
        Ui.Run(() => hover.Invoke(_form, new object[] { Results, new MouseEventArgs(MouseButtons.None, 0, 5, Results.Height - 2, 0) }));
        Assert.Null(Ui.Run(() => popup.FallbackImage));
    }

    [Fact]
    public void CraftableTreeGroupsItemsAndRebuildsWhenStrictMatchingIsCheckedAndUnchecked()
    {
        OpenWindow();
        WaitForCount(6);
        var tree = Ui.Field<TreeView>(_form, "_craftableTreeView");
        Ui.Run(() => Ui.Field<TabControl>(_form, "_resultsTabControl").SelectedIndex = 1);
        Ui.WaitFor(() => tree.Nodes.Count > 0, "the craftable tree");
        var groups = Ui.Run(() => tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToList());
        Assert.Contains(groups, g => g.StartsWith("Clothing"));

        var strict = Ui.Field<CheckBox>(_form, "_strictAugmentMatchingCheckBox");
        Ui.Run(() => { tree.Nodes.Clear(); strict.Checked = true; });
        Ui.WaitFor(() => tree.Nodes.Count == groups.Count, "the rebuilt tree");
        Ui.Run(() => { tree.Nodes.Clear(); strict.Checked = false; });
        Ui.WaitFor(() => tree.Nodes.Count == groups.Count, "the tree rebuilt again");
    }

    [Fact]
    public void AccountPresetIsSavedAndAppliedToTheSearch()
    {
        OpenWindow();
        WaitForCount(6);
        var sidebar = Ui.Field<FilterSidebar>(_form, "filterSidebar");

        Ui.Answer("Account Filter Presets", editor => editor.BeginInvoke(new Action(() =>
        {
            Ui.Answer("New Account Filter Preset", prompt =>
            {
                Ui.Controls(prompt).OfType<TextBox>().Single().Text = "Aldra only";
                Ui.Click(prompt, "Create");
            });
            Ui.Click(editor, "New");
            var tree = Ui.Field<TreeView>(editor, "_accountTree");
            var character = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text.StartsWith("Aldra"));
            character.Checked = true;
            editor.BeginInvoke(new Action(() => Ui.Click(editor, "Save")));
        })));
        Ui.Post(() => typeof(FilterSidebar).GetMethod("ManageAccountPresets_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(sidebar, new object[] { null, EventArgs.Empty }));

        WaitForCount(4);
        Assert.DoesNotContain("Tower Shield of Warding", Shown());
        var settings = TroveViewerSettings.Load();
        Assert.Equal("Aldra only", settings.ActiveAccountFilterPresetByServer[Server]);
        Assert.Equal(new[] { $"{Hash}\\1001" }, settings.AccountFilterPresetsByServer[Server].Single(p => p.Name == "Aldra only").IncludedCachePaths.Distinct());
    }

    [Fact]
    public void LockedSettingsFileGivesDefaultsAndIsNotOverwritten()
    {
        TroveViewerSettings.SetFolder(_root);
        var file = Path.Combine(_root, "viewer-settings.json");
        File.WriteAllText(file, "{\"LastServer\":\"" + Server + "\"}");
        TroveViewerSettings settings;
        using (new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            settings = TroveViewerSettings.Load();

        Assert.Null(settings.LastServer);
        TroveViewerSettings.SaveSettings(settings);
        Assert.Contains(Server, File.ReadAllText(file));
    }

    [Fact]
    public void CsvExportWritesTheRowsOfTheSelectedCaches()
    {
        OpenWindow();
        WaitForCount(6);
        var settingsUi = Ui.Run(() =>
        {
            var form = new SettingsUi(Ui.Field<CacheManager>(_form, "_cacheManager"), Server);
            form.Show();
            return form;
        });
        var done = new ManualResetEventSlim();
        Ui.AnswerMessageBox("Trove", "Yes");
        Ui.AnswerMessageBox("Trove", "Yes");
        Ui.AnswerMessageBox("Trove", "No", done.Set);
        Ui.Post(() => typeof(SettingsUi).GetMethod("llExportCSV_LinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(settingsUi, new object[] { null, null }));

        Assert.True(done.Wait(TimeSpan.FromSeconds(15)));
        Ui.Run(() => settingsUi.Close());
        var folder = Path.Combine(_root, Server);
        Assert.Equal(5, File.ReadAllLines(Path.Combine(folder, CsvExporter.InventoryFileName)).Length);
        Assert.Contains("Tower Shield of Warding", File.ReadAllText(Path.Combine(folder, CsvExporter.SharedBankFileName)));
        Assert.Contains("Dragonshard Fragment,250", File.ReadAllText(Path.Combine(folder, CsvExporter.SharedCraftingFileName)));
    }

    [Fact]
    public void EmptyDataFolderOpensWithNoServerAndNoItems()
    {
        var empty = Path.Combine(_root, "empty");
        Directory.CreateDirectory(empty);
        OpenWindow(empty);

        Ui.WaitFor(() => _form.Visible, "the window");
        Assert.False(Ui.Run(() => Ui.Field<ComboBox>(_form, "cbServerSelect").Enabled));
        Assert.Empty(Shown());
    }
}
