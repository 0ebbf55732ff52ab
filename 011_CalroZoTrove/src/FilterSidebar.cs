/*
 * Builds a left-docked filter sidebar with a search-scope preset selector, a clear-all button and
 * a scrollable stack of collapsible sections of filter checkboxes, then reports every change
 * through the FiltersChanged event. Each checkbox carries a FilterItem in its Tag, and
 * GetSelectedFilters reads back the checked ones. Each section header panel holds a HeaderPanelTag
 * with its content panel, arrow label and expanded state; ToggleSection replaces that tag and
 * RepositionSections restacks all headers from it. ConfigureAccountFilterPresets must be called
 * with a server before the preset selector or its manage button do anything, and it reloads the
 * presets from the saved viewer settings.
 */
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Trove.Viewer;

namespace CalroZo.Trove
{
    public partial class FilterSidebar
    {
        /// <summary>
        /// Raised when a checkbox changes state, when the user picks a different preset, and after
        /// the preset editor closes with OK. It carries no data, so handlers call
        /// GetSelectedFilters and read the active preset themselves.
        /// </summary>
        public event EventHandler? FiltersChanged;

        private Panel mainPanel;
        private Button clearAllButton;
        private ComboBox accountPresetSelector;
        /// <summary>
        /// AutoPopDelay is in milliseconds, so a preset description stays visible for 20 seconds.
        /// </summary>
        private readonly ToolTip accountPresetToolTip = new() { AutoPopDelay = 20_000 };
        /// <summary>
        /// While this is null or whitespace, both the selector handler and the manage button return
        /// without doing anything.
        /// </summary>
        private string? accountPresetServer;
        private CacheManager? accountPresetCacheManager;
        /// <summary>
        /// Set only while ConfigureAccountFilterPresets rebinds the combo box. It stops the
        /// binding's own SelectedIndexChanged events from saving settings or raising
        /// FiltersChanged.
        /// </summary>
        private bool loadingAccountPresets;
        /// <summary>
        /// Keyed by the section's filter type, not by each item's type. Sections that share a type,
        /// such as the three weapon lists, append to one list.
        /// </summary>
        private Dictionary<FilterType, List<CheckBox>> filterCheckBoxes;
        private Dictionary<FilterType, Panel> filterSections; // Track panels by filter type

        /// <summary>
        /// InitializeComponent runs first. Both dictionaries must exist before CreateFilterSidebar,
        /// because CreateSection writes into them.
        /// </summary>
        public FilterSidebar()
        {
            InitializeComponent();
            filterCheckBoxes = new Dictionary<FilterType, List<CheckBox>>();
            filterSections = new Dictionary<FilterType, Panel>();
            CreateFilterSidebar();
        }

        private void CreateFilterSidebar()
        {
            // The fixed width of 200 matches the 180 to 185 pixel wide section panels plus the
            // main panel's padding.
            BackColor = Color.FromArgb(36, 37, 36);
            Width = 200;
            Dock = DockStyle.Left;

            // Create main scrollable panel
            mainPanel = new VerticalScrollPanel
            {
                Dock = DockStyle.Fill,
                AutoScroll = true,
                BackColor = Color.FromArgb(36, 37, 36),
                Padding = new Padding(5)
            };
            // The Fill panel takes whatever height the two Top-docked controls added below it
            // leave free, and it scrolls on its own.
            Controls.Add(mainPanel);

            // Create clear all button
            clearAllButton = new Button
            {
                Text = "Clear All Filters (0)",
                Dock = DockStyle.Top,
                Height = 30,
                BackColor = Color.Maroon,
                ForeColor = Color.PaleGoldenrod,
                FlatStyle = FlatStyle.Flat,
                Font = new Font("Microsoft Sans Serif", 9)
            };
            // Unchecks every filter. Each box that changes raises its own CheckedChanged and
            // FiltersChanged.
            clearAllButton.Click += ClearAllButton_Click;
            Controls.Add(clearAllButton);

            // Height 58 fits the label at y=5 and the 23 pixel combo box at y=26, with a small
            // bottom margin.
            var accountSearchPanel = new Panel
            {
                Dock = DockStyle.Top,
                Height = 58,
                BackColor = Color.FromArgb(36, 37, 36),
                Padding = new Padding(5)
            };

            var accountLabel = new Label
            {
                Text = "Search scope",
                ForeColor = Color.LightGray,
                Location = new Point(5, 5),
                Size = new Size(100, 18)
            };

            // DropDownList lets the user only pick an existing preset, never type a name.
            accountPresetSelector = new ComboBox
            {
                DropDownStyle = ComboBoxStyle.DropDownList,
                Location = new Point(5, 26),
                Size = new Size(145, 23)
            };
            // Presets are bound later, in ConfigureAccountFilterPresets; until then this list is
            // empty.
            accountPresetSelector.SelectedIndexChanged += AccountPresetSelector_SelectedIndexChanged;

            var manageButton = new Button
            {
                Text = "...",
                Location = new Point(155, 26),
                Size = new Size(30, 23),
                BackColor = Color.Maroon,
                ForeColor = Color.PaleGoldenrod,
                FlatStyle = FlatStyle.Flat
            };
            manageButton.FlatAppearance.BorderColor = Color.PaleGoldenrod;
            // Opens the preset editor. It does nothing until a server has been configured.
            manageButton.Click += ManageAccountPresets_Click;

            accountSearchPanel.Controls.Add(accountLabel);
            accountSearchPanel.Controls.Add(accountPresetSelector);
            accountSearchPanel.Controls.Add(manageButton);
            Controls.Add(accountSearchPanel);

            // Sections are built only after mainPanel exists, because CreateSection adds its
            // panels to it.
            CreateFilterSections();
        }

        /// <summary>
        /// Can be called again later, as the manage button does after an edit. Settings are loaded
        /// fresh on each call, so changes saved by the editor are picked up.
        /// </summary>
        public void ConfigureAccountFilterPresets(CacheManager? cacheManager, string? server)
        {
            accountPresetCacheManager = cacheManager;
            accountPresetServer = server;
            // Rebinding DataSource and setting SelectedItem both fire SelectedIndexChanged. The
            // flag keeps those events from writing settings back and from raising FiltersChanged.
            loadingAccountPresets = true;

            var settings = TroveViewerSettings.Load();
            // The presets are ensured on the loaded settings object before the per-server lookup
            // reads from it.
            AccountFilterPresetEditor.EnsurePresets(settings, cacheManager, server);
            settings.AccountFilterPresetsByServer.TryGetValue(server!, out var presets);
            accountPresetSelector.DataSource = presets;
            // Each preset's Name property is shown as its text in the drop-down.
            accountPresetSelector.DisplayMember = nameof(AccountFilterPreset.Name);

            // With no stored choice for this server, the name "All accounts" is looked up.
            var activePresetName = settings.ActiveAccountFilterPresetByServer
                .GetValueOrDefault(server!, "All accounts");
            // The name is matched exactly. For example, a stored name "Main" with presets "All
            // accounts" and "Alts" matches nothing, so the first preset is selected.
            accountPresetSelector.SelectedItem = presets!
                .Find(preset => preset.Name == activePresetName) ?? presets[0];

            // Called explicitly because the flag above makes the selection event skip its own
            // tooltip update.
            UpdateAccountPresetToolTip();
            loadingAccountPresets = false;
        }

        private void UpdateAccountPresetToolTip()
        {
            // Null when nothing is selected or the item is not a preset. The tooltip is then set
            // to an empty string.
            var description = (accountPresetSelector.SelectedItem as AccountFilterPreset)?.Description;
            accountPresetToolTip.SetToolTip(accountPresetSelector, description ?? string.Empty);
        }

        private void AccountPresetSelector_SelectedIndexChanged(object? sender, EventArgs e)
        {
            // Skips events caused by rebinding, events before a server is configured, and items
            // that are not presets.
            if (loadingAccountPresets || string.IsNullOrWhiteSpace(accountPresetServer) ||
                accountPresetSelector.SelectedItem is not AccountFilterPreset preset)
            {
                return;
            }

            UpdateAccountPresetToolTip();
            // Load, change, save: the active preset name is stored per server, so each server
            // remembers its own scope.
            var settings = TroveViewerSettings.Load();
            settings.ActiveAccountFilterPresetByServer[accountPresetServer] = preset.Name;
            TroveViewerSettings.SaveSettings(settings);
            // The new scope is announced only after it has been saved, so listeners that read
            // settings see the new value.
            FiltersChanged?.Invoke(this, EventArgs.Empty);
        }

        private void ManageAccountPresets_Click(object? sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(accountPresetServer))
            {
                return;
            }

            // The editor gets the same cache manager and server this sidebar was configured with.
            // The dialog is disposed when the method returns.
            using var dialog = new AccountFilterPresetEditor(accountPresetCacheManager, accountPresetServer);
            // Owned by the containing form so the dialog stays modal over it. Cancel leaves
            // everything unchanged.
            if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
            {
                // Reloads presets the user may have added, renamed or removed. The loading flag
                // suppresses the selector's event, so FiltersChanged is raised explicitly below.
                ConfigureAccountFilterPresets(accountPresetCacheManager, accountPresetServer);
                FiltersChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void CreateFilterSections()
        {
            // Each CreateSection call returns the y position for the next section, laid out as if
            // every section were expanded.
            int yOffset = 5;
            // These types each have their own checkbox in Item Type. Every other WeenieType value
            // goes to Miscellaneous.
            var itemTypesWithDedicatedFilters = new HashSet<WeenieType>
            {
                WeenieType.Missile,
                WeenieType.Augment,
                WeenieType.Armor,
                WeenieType.BagOfSingletons,
                WeenieType.Clothing,
                WeenieType.Coin,
                WeenieType.Collectable,
                WeenieType.Ingredient,
                WeenieType.Jewelry,
                WeenieType.Potion,
                WeenieType.Runearm,
                WeenieType.Scroll,
                WeenieType.Shield,
                WeenieType.Weapon
            };
            // Passes every remaining enum name as one string array, so one Miscellaneous checkbox
            // matches all of them.
            var miscellaneousItemTypes = Enum.GetValues(typeof(WeenieType))
                .Cast<WeenieType>()
                .Where(itemType => !itemTypesWithDedicatedFilters.Contains(itemType))
                .Select(itemType => itemType.ToString())
                .ToArray();

            // This is the only section that starts expanded (see CreateSection).
            yOffset = CreateSection("Needs Help", FilterType.MissingEffects, yOffset, [
                new FilterItem("Missing identification", FilterType.MissingEffects, "All"),
            ]);

            // Item values are WeenieType names as strings, plus the literal "<Unknown>" for items
            // without a type.
            yOffset = CreateSection("Item Type", FilterType.ItemType, yOffset, [
                new FilterItem("Ammunition", FilterType.ItemType, WeenieType.Missile.ToString()),
                new FilterItem("Augment", FilterType.ItemType, WeenieType.Augment.ToString()),
                new FilterItem("Armor", FilterType.ItemType, WeenieType.Armor.ToString()),
                new FilterItem("Bags", FilterType.ItemType, WeenieType.BagOfSingletons.ToString()),
                new FilterItem("Clothing", FilterType.ItemType, WeenieType.Clothing.ToString()),
                new FilterItem("Coin", FilterType.ItemType, WeenieType.Coin.ToString()),
                new FilterItem("Collectible", FilterType.ItemType, WeenieType.Collectable.ToString()),
                new FilterItem("Ingredient", FilterType.ItemType, WeenieType.Ingredient.ToString()),
                new FilterItem("Jewelry", FilterType.ItemType, WeenieType.Jewelry.ToString()),
                new FilterItem("Miscellaneous", FilterType.ItemType, miscellaneousItemTypes),
                new FilterItem("Potion", FilterType.ItemType, WeenieType.Potion.ToString()),
                new FilterItem("Runearm", FilterType.ItemType, WeenieType.Runearm.ToString()),
                new FilterItem("Scroll", FilterType.ItemType, WeenieType.Scroll.ToString()),
                new FilterItem("Shield", FilterType.ItemType, WeenieType.Shield.ToString()),
                new FilterItem("Unknown", FilterType.ItemType, "<Unknown>"),
                new FilterItem("Weapon", FilterType.ItemType, WeenieType.Weapon.ToString()),
            ]);

            // Equipment Slot Filter
            yOffset = CreateSection("Equipment Slots", FilterType.ContainerSlot, yOffset, [
                new FilterItem("Ammo", FilterType.ContainerSlot, new[] { ContainerSlot.Ammo }),
                new FilterItem("Armor", FilterType.ContainerSlot, new[] { ContainerSlot.Armor }),
                new FilterItem("Cloak", FilterType.ContainerSlot, new[] { ContainerSlot.Cloak }),
                new FilterItem("Eyes", FilterType.ContainerSlot, new[] { ContainerSlot.Eyes }),
                new FilterItem("Feet", FilterType.ContainerSlot, new[] { ContainerSlot.Feet }),
                new FilterItem("Fingers", FilterType.ContainerSlot, new[] { ContainerSlot.Finger1 }),
                new FilterItem("Hands", FilterType.ContainerSlot, new[] { ContainerSlot.Hands }),
                new FilterItem("Head", FilterType.ContainerSlot, new[] { ContainerSlot.Head }),
                new FilterItem("Neck", FilterType.ContainerSlot, new[] { ContainerSlot.Neck }),
                new FilterItem("Quiver", FilterType.ContainerSlot, new[] { ContainerSlot.Quiver }),
                new FilterItem("Rune Arm", FilterType.ContainerSlot, new[] { ContainerSlot.Runearm }),
                new FilterItem("Trinket", FilterType.ContainerSlot, new[] { ContainerSlot.Trinket }),
                new FilterItem("Waist", FilterType.ContainerSlot, new[] { ContainerSlot.Waist }),
                new FilterItem("Weapon", FilterType.ContainerSlot, new[] { ContainerSlot.Weapon1, ContainerSlot.Weapon2 }),
                new FilterItem("Wrists", FilterType.ContainerSlot, new[] { ContainerSlot.Wrists }),
            ]);

            // Cosmetic Filters
            yOffset = CreateSection("Cosmetics", FilterType.ContainerSlot, yOffset, [
                new FilterItem("Cosmetic Armor", FilterType.ContainerSlot, new[] { ContainerSlot.Cosmetic_Armor }),
                new FilterItem("Cosmetic Cloak", FilterType.ContainerSlot, new[] { ContainerSlot.Cosmetic_Cloak }),
                new FilterItem("Cosmetic Helmet", FilterType.ContainerSlot, new[] { ContainerSlot.Cosmetic_Helmet }),
                new FilterItem("Cosmetic Weapon", FilterType.ContainerSlot, new[] { ContainerSlot.Cosmetic_Weapon2, ContainerSlot.Cosmetic_Weapon1 }),
            ]);

            // Weapon Proficiency Filters
            yOffset = CreateSection("Weapon Proficiency", FilterType.WeaponProficiency, yOffset, [
                new FilterItem("All Simple", FilterType.WeaponProficiency, WeaponProficiencyType.Simple),
                new FilterItem("All Martial", FilterType.WeaponProficiency, WeaponProficiencyType.Martial),
                new FilterItem("All Exotic", FilterType.WeaponProficiency, WeaponProficiencyType.Exotic)
            ]);

            // Simple Weapons
            yOffset = CreateSection("Simple Weapons", FilterType.Weapon, yOffset, [
                new FilterItem("Club", FilterType.Weapon, new[] { WeaponType.Club }),
                new FilterItem("Dagger", FilterType.Weapon, new[] { WeaponType.Dagger, WeaponType.ThrowingDagger }),
                new FilterItem("Dart", FilterType.Weapon, new[] { WeaponType.Dart }),
                new FilterItem("Heavy Crossbow", FilterType.Weapon, new[] { WeaponType.HeavyCrossbow }),
                new FilterItem("Light Crossbow", FilterType.Weapon, new[] { WeaponType.LightCrossbow }),
                new FilterItem("Light Mace", FilterType.Weapon, new[] { WeaponType.Lightmace }),
                new FilterItem("Heavy Mace", FilterType.Weapon, new[] { WeaponType.HeavyMace }),
                new FilterItem("Morningstar", FilterType.Weapon, new[] { WeaponType.Morningstar }),
                new FilterItem("Quarterstaff", FilterType.Weapon, new[] { WeaponType.Quarterstaff }),
                new FilterItem("Sickle", FilterType.Weapon, new[] { WeaponType.Sickle })
            ]);

            // Martial Weapons
            yOffset = CreateSection("Martial Weapons", FilterType.Weapon, yOffset, [
                new FilterItem("Battle Axe", FilterType.Weapon, new[] { WeaponType.Battleaxe }),
                new FilterItem("Falchion", FilterType.Weapon, new[] { WeaponType.Falchion }),
                new FilterItem("Great Axe", FilterType.Weapon, new[] { WeaponType.Greataxe }),
                new FilterItem("Great Club", FilterType.Weapon, new[] { WeaponType.Greatclub }),
                new FilterItem("Great Sword", FilterType.Weapon, new[] { WeaponType.Greatsword }),
                new FilterItem("Hand Axe", FilterType.Weapon, new[] { WeaponType.Handaxe }),
                new FilterItem("Heavy Pick", FilterType.Weapon, new[] { WeaponType.HeavyPick }),
                new FilterItem("Kukri", FilterType.Weapon, new[] { WeaponType.Kukri }),
                new FilterItem("Light Hammer", FilterType.Weapon, new[] { WeaponType.LightHammer }),
                new FilterItem("Light Pick", FilterType.Weapon, new[] { WeaponType.LightPick }),
                new FilterItem("Longbow", FilterType.Weapon, new[] { WeaponType.Longbow }),
                new FilterItem("Long Sword", FilterType.Weapon, new[] { WeaponType.Longsword }),
                new FilterItem("Maul", FilterType.Weapon, new[] { WeaponType.Maul }),
                new FilterItem("Rapier", FilterType.Weapon, new[] { WeaponType.Rapier }),
                new FilterItem("Scimitar", FilterType.Weapon, new[] { WeaponType.Scimitar }),
                new FilterItem("Shortbow", FilterType.Weapon, new[] { WeaponType.Shortbow }),
                new FilterItem("Short Sword", FilterType.Weapon, new[] { WeaponType.Shortsword }),
                new FilterItem("Throwing Axe", FilterType.Weapon, new[] { WeaponType.ThrowingAxe }),
                new FilterItem("Throwing Hammer", FilterType.Weapon, new[] { WeaponType.ThrowingHammer }),
                new FilterItem("War Hammer", FilterType.Weapon, new[] { WeaponType.Warhammer }),
            ]);

            // Exotic Weapons
            yOffset = CreateSection("Exotic Weapons", FilterType.Weapon, yOffset, [
                new FilterItem("Bastard Sword", FilterType.Weapon, new[] { WeaponType.Bastardsword }),
                new FilterItem("Dwarven Axe", FilterType.Weapon, new[] { WeaponType.DwarvenWarAxe }),
                new FilterItem("Great Crossbow", FilterType.Weapon, new[] { WeaponType.GreatCrossbow }),
                new FilterItem("Handwrap", FilterType.Weapon, new[] { WeaponType.Handwraps }),
                new FilterItem("Kama", FilterType.Weapon, new[] { WeaponType.Kama }),
                new FilterItem("Khopesh", FilterType.Weapon, new[] { WeaponType.Khopesh }),
                new FilterItem("Repeating Heavy Crossbow", FilterType.Weapon, new[] { WeaponType.RepeatingHeavyCrossbow }),
                new FilterItem("Repeating Light Crossbow", FilterType.Weapon, new[] { WeaponType.RepeatingLightCrossbow }),
                new FilterItem("Shuriken", FilterType.Weapon, new[] { WeaponType.Shuriken }),
            ]);

            // Armor Types
            yOffset = CreateSection("Armor Types", FilterType.ArmorType, yOffset, [
                new FilterItem("Cloth", FilterType.ArmorType, ArmorType.Cloth),
                new FilterItem("Docent", FilterType.ArmorType, ArmorType.Docent),
                new FilterItem("Light", FilterType.ArmorType, ArmorType.Light),
                new FilterItem("Medium", FilterType.ArmorType, ArmorType.Medium),
                new FilterItem("Heavy", FilterType.ArmorType, ArmorType.Heavy)
            ]);

            // Shield Types
            yOffset = CreateSection("Shield Types", FilterType.ShieldType, yOffset, [
                new FilterItem("All Shields", FilterType.Weapon, new[] { WeaponType.Shield }),
                new FilterItem("Orb", FilterType.ShieldType, ShieldType.Orb),
                new FilterItem("Buckler", FilterType.ShieldType, ShieldType.Buckler),
                new FilterItem("Small", FilterType.ShieldType, ShieldType.Small),
                new FilterItem("Large", FilterType.ShieldType, ShieldType.Large),
                new FilterItem("Tower", FilterType.ShieldType, ShieldType.Tower)
            ]);

            // Augment Slots
            yOffset = CreateSection("Augment Slots", FilterType.AugmentSlot, yOffset, [
                new FilterItem("Colorless", FilterType.AugmentSlot, AugmentType.Colorless),
                new FilterItem("Red", FilterType.AugmentSlot, AugmentType.Red),
                new FilterItem("Orange", FilterType.AugmentSlot, AugmentType.Orange),
                new FilterItem("Yellow", FilterType.AugmentSlot, AugmentType.Yellow),
                new FilterItem("Green", FilterType.AugmentSlot, AugmentType.Green),
                new FilterItem("Blue", FilterType.AugmentSlot, AugmentType.Blue),
                new FilterItem("Purple", FilterType.AugmentSlot, AugmentType.Purple),
                new FilterItem("Sun", FilterType.AugmentSlot, AugmentType.Sun),
                new FilterItem("Moon", FilterType.AugmentSlot, AugmentType.Moon),
                new FilterItem("<Multiple>", FilterType.AugmentSlot, "<Multiple>"),
                new FilterItem("<Filled>", FilterType.AugmentSlot, "<Filled>"),
                new FilterItem("<Empty>", FilterType.AugmentSlot, "<Empty>"),
                new FilterItem("<No Augments>", FilterType.AugmentSlot, "<No Augments>"),
                new FilterItem("<Exclude Colorless>", FilterType.AugmentSlot, "<Exclude Colorless>")
            ]);

            // Special Filters
            yOffset = CreateSection("Special Filters", FilterType.MinorArtifact, yOffset, [
                new FilterItem("Minor Artifact", FilterType.MinorArtifact),
                new FilterItem("Sentience", FilterType.SentienceXP),
                new FilterItem("Named", FilterType.Named),
                new FilterItem("Not Named", FilterType.Named, false),
                new FilterItem("Raid", FilterType.Raid),
                new FilterItem("Reaper", FilterType.Reaper),
                new FilterItem("Mythic 1/2", FilterType.Mythic12),
                new FilterItem("Mythic 3/4", FilterType.Mythic34),
                new FilterItem("Equipped", FilterType.Equipped),
                new FilterItem("Unequipped", FilterType.Unequipped)
            ]);

            // The offsets above assumed expanded sections. Restacking closes the gaps left by
            // collapsed ones; for example, Item Type at y=67 moves up once the sections below it
            // are collapsed.
            RepositionSections();
        }

        /// <summary>
        /// Adds a header and a content panel to mainPanel at yOffset and returns the next free y
        /// position. The section type only groups checkboxes; filtering uses each FilterItem's own
        /// type. For example, the Shield Types section holds an "All Shields" item of type Weapon,
        /// and Special Filters holds items of many types.
        /// </summary>
        private int CreateSection(string sectionName, FilterType sectionFilterType, int yOffset, FilterItem[] items)
        {
            // Create section header
            var headerPanel = new Panel
            {
                Location = new Point(5, yOffset),
                Size = new Size(180, 25),
                BackColor = Color.FromArgb(50, 50, 50),
                BorderStyle = BorderStyle.FixedSingle,
                Cursor = Cursors.Hand
            };

            // The arrow text is set again below, once the section's starting state is known.
            var expandIcon = new Label
            {
                Text = "▼",
                Font = new Font("Arial", 8, FontStyle.Bold),
                ForeColor = Color.LightGray,
                BackColor = Color.Transparent,
                Location = new Point(5, 4),
                Size = new Size(15, 15),
                AutoSize = false,
                TextAlign = ContentAlignment.MiddleCenter
            };

            var headerLabel = new Label
            {
                Text = sectionName,
                Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold),
                ForeColor = Color.LightGray,
                BackColor = Color.Transparent,
                Location = new Point(25, 3),
                Size = new Size(150, 18),
                AutoSize = false
            };

            // The header is added before its content panel, so mainPanel.Controls alternates
            // header, content in creation order. RepositionSections depends on that order.
            headerPanel.Controls.Add(expandIcon);
            headerPanel.Controls.Add(headerLabel);
            mainPanel.Controls.Add(headerPanel);

            // A 25 pixel header plus a 5 pixel gap.
            yOffset += 30;

            // Missing identification needs to be visible all
            bool visible = (sectionFilterType == FilterType.MissingEffects);

            // Create section content panel
            var sectionPanel = new Panel
            {
                Location = new Point(10, yOffset),
                Size = new Size(175, items.Length * 22),
                BackColor = Color.Transparent,
                Visible = visible
            };
            // Content panels get no Tag. RepositionSections and UpdateSectionHeaders use that to
            // tell them apart from headers.
            mainPanel.Controls.Add(sectionPanel);

            // Store reference to this section panel
            filterSections[sectionFilterType] = sectionPanel;
            // Collapsed sections show "►" and expanded ones "▼"; ToggleSection uses the same pair.
            expandIcon.Text = (visible ? "▼" : "►");
            headerPanel.Tag = new HeaderPanelTag(sectionPanel, expandIcon, visible);

            // Add click handler for header
            headerPanel.Click += (sender, e) => ToggleSection(headerPanel);
            // Clicks on the child labels do not reach the panel's Click event, so each gets its
            // own handler to make the whole header clickable.
            expandIcon.Click += (sender, e) => ToggleSection(headerPanel);
            headerLabel.Click += (sender, e) => ToggleSection(headerPanel);

            // Initialize checkbox list for this filter type
            if (!filterCheckBoxes.ContainsKey(sectionFilterType))
            {
                // The list is created only for the first section of a type; later sections of the
                // same type append to it.
                filterCheckBoxes[sectionFilterType] = new List<CheckBox>();
            }

            // Create checkboxes for this section
            int itemYOffset = 0;
            foreach (var item in items)
            {
                // The FilterItem goes in Tag, and GetSelectedFilters reads it back from there.
                var checkBox = new CheckBox
                {
                    Text = item.Text,
                    Font = new Font("Microsoft Sans Serif", 8),
                    ForeColor = Color.LightGray,
                    BackColor = Color.Transparent,
                    Location = new Point(5, itemYOffset),
                    Size = new Size(165, 20),
                    Tag = item,
                    AutoSize = false
                };

                checkBox.CheckedChanged += FilterCheckBox_CheckedChanged;

                sectionPanel.Controls.Add(checkBox);
                filterCheckBoxes[sectionFilterType].Add(checkBox);
                // Each row is 22 pixels: a 20 pixel checkbox plus a 2 pixel gap. That matches the
                // panel height of items.Length * 22.
                itemYOffset += 22;
            }

            // Return the next Y offset
            return yOffset + (items.Length * 22) + 10;
        }

        /// <summary>
        /// Flips one section between expanded and collapsed, then restacks every section.
        /// </summary>
        private void ToggleSection(Panel headerPanel)
        {
            // The tag is read through dynamic member names, so HeaderPanelTag must keep
            // SectionPanel, ExpandIcon and IsExpanded with these names.
            dynamic tag = headerPanel.Tag;
            Panel sectionPanel = tag.SectionPanel;
            Label expandIcon = tag.ExpandIcon;
            bool isExpanded = tag.IsExpanded;

            sectionPanel.Visible = !isExpanded;
            expandIcon.Text = (isExpanded ? "►" : "▼");
            // A new tag holds the flipped state instead of changing the old one;
            // RepositionSections reads IsExpanded from it next.
            headerPanel.Tag = new HeaderPanelTag(sectionPanel, expandIcon, !isExpanded);

            // Relayout sections to account for visibility changes
            RepositionSections();
        }

        /// <summary>
        /// Restacks every header, with its content panel below it when expanded, in the order they
        /// sit in mainPanel.Controls.
        /// </summary>
        private void RepositionSections()
        {
            // Layout is suspended so moving many controls causes one layout pass, done by
            // ResumeLayout(true).
            mainPanel.SuspendLayout();

            // In an auto-scrolling panel, control locations are relative to the visible area. With
            // the panel scrolled down 120 pixels, the first header goes to y=-115, which keeps it
            // 5 pixels from the top of the scrolled content.
            int yOffset = (-1 * mainPanel.VerticalScroll.Value + 5);

            // Collect all sections with their dynamic tag data while iterating
            var sections = new List<(Panel HeaderPanel, Panel SectionPanel, bool IsExpanded)>();
            foreach (Control control in mainPanel.Controls)
            {
                // Only header panels have a Tag, so content panels and other controls are skipped.
                if (control is Panel headerPanel && headerPanel.Tag != null)
                {
                    dynamic tag = headerPanel.Tag;
                    Panel sectionPanel = tag.SectionPanel;
                    bool isExpanded = tag.IsExpanded;
                    // Entries are collected first and moved afterwards, so no control is moved
                    // while mainPanel.Controls is being enumerated.
                    sections.Add((headerPanel, sectionPanel, isExpanded));
                }
            }

            // Reposition all sections
            foreach (var (headerPanel, sectionPanel, isExpanded) in sections)
            {
                headerPanel.Location = new Point(5, yOffset);
                yOffset += 30;

                // Collapsed content panels keep their old location; they are hidden, and the next
                // header takes their place.
                if (isExpanded)
                {
                    sectionPanel.Location = new Point(10, yOffset);
                    // The content height plus a 10 pixel gap. This matches the return value of
                    // CreateSection.
                    yOffset += sectionPanel.Height + 10;
                }
            }

            mainPanel.ResumeLayout(true);
        }

        /// <summary>
        /// Runs once for each checkbox that changes state, including each one unchecked by the
        /// clear-all methods.
        /// </summary>
        private void FilterCheckBox_CheckedChanged(object? sender, EventArgs e)
        {
            UpdateClearAllButtonText();
            UpdateSectionHeaders();
            FiltersChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Highlights the header of any section with at least one checked box, even while it is
        /// collapsed, so active filters stay visible.
        /// </summary>
        private void UpdateSectionHeaders()
        {
            // Update section header colors based on active filters
            foreach (Control control in mainPanel.Controls)
            {
                if (control is Panel headerPanel && headerPanel.Tag != null)
                {
                    dynamic tag = headerPanel.Tag;
                    Panel sectionPanel = tag.SectionPanel;
                    bool hasActiveFilters = false;

                    foreach (Control sectionControl in sectionPanel.Controls)
                    {
                        if (sectionControl is CheckBox checkBox && checkBox.Checked)
                        {
                            hasActiveFilters = true;
                            break;
                        }
                    }

                    // Highlighted headers use a bluish grey; the rest return to the default header
                    // grey.
                    headerPanel.BackColor = hasActiveFilters ? Color.FromArgb(70, 70, 100) : Color.FromArgb(50, 50, 50);
                }
            }
        }

        private void ClearAllButton_Click(object? sender, EventArgs e)
        {
            // Setting Checked to false on a box that is already unchecked raises no event, so only
            // boxes that were checked trigger FiltersChanged.
            foreach (var checkBoxList in filterCheckBoxes.Values)
            {
                foreach (var checkBox in checkBoxList)
                {
                    checkBox.Checked = false;
                }
            }
            // Refreshed here as well, so the label and headers update even when no box changed
            // state.
            UpdateClearAllButtonText();
            UpdateSectionHeaders();
        }

        private void UpdateClearAllButtonText()
        {
            int activeFilterCount = GetActiveFilterCount();
            // For example, three checked boxes give "Clear All Filters (3)".
            clearAllButton.Text = $"Clear All Filters ({activeFilterCount})";
        }

        /// <summary>
        /// Counts checked boxes across every section list, so each checkbox is counted once no
        /// matter which section shares its type.
        /// </summary>
        private int GetActiveFilterCount()
        {
            int count = 0;
            foreach (var checkBoxList in filterCheckBoxes.Values)
            {
                foreach (var checkBox in checkBoxList)
                {
                    if (checkBox.Checked)
                        count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Returns a new list each call, holding the same FilterItem instances stored in the
        /// checkbox tags. An empty list means no filter is checked.
        /// </summary>
        public List<FilterItem> GetSelectedFilters()
        {
            var selectedFilters = new List<FilterItem>();

            foreach (var checkBoxList in filterCheckBoxes.Values)
            {
                foreach (var checkBox in checkBoxList)
                {
                    if (checkBox.Checked && checkBox.Tag is FilterItem filterItem)
                    {
                        selectedFilters.Add(filterItem);
                    }
                }
            }

            return selectedFilters;
        }

        /// <summary>
        /// Same as the clear-all button, for callers. Listeners still receive FiltersChanged once
        /// per box that was checked.
        /// </summary>
        public void ClearAllFilters()
        {
            foreach (var checkBoxList in filterCheckBoxes.Values)
            {
                foreach (var checkBox in checkBoxList)
                {
                    checkBox.Checked = false;
                }
            }
            UpdateClearAllButtonText();
            UpdateSectionHeaders();
        }
    }
}
