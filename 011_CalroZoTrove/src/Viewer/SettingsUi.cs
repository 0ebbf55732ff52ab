/*
 * Shows a per-server settings window that lists the server's caches as a checkbox tree of
 * subscriptions, their characters or guilds, and any Inventory or Bank entries under them. The
 * load routine reads the settings and caches, builds the tree, and writes "count Items;
 * Empty:free" totals into node labels, then parses those labels back to add them up for each
 * parent. Unchecked nodes are kept as backslash-joined name paths in the server's exclusion list,
 * and the alias and export features also read that list. A load flag stops check and combo events
 * while the tree is rebuilt. Aliases and hover style are saved at once, and the whole settings
 * object is saved again when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using RikTheVeggie;
using CalroZo.Trove.Common.Models;

namespace CalroZo.Trove.Viewer
{
   public class SettingsUi : Form
   {
      private readonly string _server;
      /// <summary>
      /// True while the load routine changes checks and the combo selection, so the AfterCheck and
      /// SelectedIndexChanged handlers ignore those changes.
      /// </summary>
      private bool _loadingUi;
      /// <summary>
      /// Stays null until the load routine passes its server check, and the close handler saves
      /// only when it is set.
      /// </summary>
      private TroveViewerSettings? _settings;
      /// <summary>
      /// Set from the root node's Tag on selection; the alias button writes an alias only when this
      /// is non-null.
      /// </summary>
      private string? _currentlySelectedSubscriptionKeyHash;
      private CacheManager? _cacheManager;

      private System.ComponentModel.IContainer? components;
      private System.Windows.Forms.LinkLabel llOpenJsonFolder;
      private System.Windows.Forms.GroupBox groupBox1;
      private System.Windows.Forms.GroupBox groupBox2;
      private System.Windows.Forms.LinkLabel llExportCSV;
      private RikTheVeggie.TriStateTreeView tvAccountCharacterTree;
      private System.Windows.Forms.Label lblAccountName;
      private System.Windows.Forms.TextBox txtBxAccountAlias;
      private System.Windows.Forms.Button btnAccountAlias;
      private System.Windows.Forms.ComboBox cbHoverFrameStyle;
      private System.Windows.Forms.Label lblHoverFrameStyle;

      public SettingsUi(CacheManager? cacheManager, string server)
      {
         InitializeComponent();
         // Appends the server to the designer title, e.g. "Trove Settings - X" for server X.
         Text += " - " + server;
         _server = server;
         _cacheManager = cacheManager;
      }

      private void SettingsUi_Load(object sender, EventArgs e)
      {
         // The whole rebuild is a delegate so it can be marshalled to the UI thread below; the
         // alias button also calls this routine to redraw after renaming.
         Action runThis = () =>
         {
            _loadingUi = true;
            tvAccountCharacterTree.Nodes.Clear();

            if (_server == null)
            {
               return;
            }

            _settings = TroveViewerSettings.Load();
            cbHoverFrameStyle.DataSource = Enum.GetNames<HoverFrameStyle>();
            // Assigned while the load flag is set, so the change handler does not save this stored
            // value back.
            cbHoverFrameStyle.SelectedItem = _settings.HoverFrameStyle;

            bool allChecked = true;

            var caches = _cacheManager.GetCachesSafely(_server, null);

            // Copies each alias onto its cache; a subscription with no alias gets null.
            caches.ForEach(cache => cache.SubscriptionAlias = _settings.AliasBySubscriptionKeyHash.GetValueOrDefault(cache.SubscriptionKeyHash));

            // Makes sure the server has an exclusion list before it is read here and before
            // AfterCheck indexes it.
            _settings.ExcludedFromSearchingByServer.TryAdd(_server, new List<string>());
            _settings.ExcludedFromSearchingByServer.TryGetValue(_server, out var excludedFromSearching);

            // Sorts by alias plus key hash, so aliased subscriptions are ordered by alias and the
            // rest by hash alone.
            caches.GroupBy(tc => tc.SubscriptionKeyHash).OrderBy(g => _settings.AliasBySubscriptionKeyHash.GetValueOrDefault(g.Key, "") + g.Key).ToList().ForEach(cachesBySubscription =>
            {
               // With no alias, the label is the first five characters of the hash followed by
               // "...".
               string nodeName = _settings.AliasBySubscriptionKeyHash.GetValueOrDefault(cachesBySubscription.Key, cachesBySubscription.Key.Substring(0, 5) + "...");

               // The key hash becomes the node Name, which NamePath uses, while the Text shows the
               // alias.
               var subscriptionNode = tvAccountCharacterTree.Nodes.Add(cachesBySubscription.Key, nodeName);
               subscriptionNode.Tag = cachesBySubscription.Key;
               subscriptionNode.Checked = !(excludedFromSearching?.Contains(NamePath(subscriptionNode)) ?? false);
               int uncheckedCount = 0;
               int checkedCount = 0;

               cachesBySubscription.OrderBy(tc => tc.DisplayText()).ToList().ForEach(tc =>
               {
                  TreeNode? characterOrGuildNode = null;

                  // Looks the node up by Name first, so caches that share a Key (for example a
                  // character's inventory and bank) end up under one character node.
                  characterOrGuildNode = subscriptionNode.Nodes[tc.Key()];
                  characterOrGuildNode ??= subscriptionNode.Nodes.Add(tc.Key(), tc.DisplayText());

                  // The fallback to the parent's state applies only when the list itself is null;
                  // otherwise the node is checked unless its path is listed.
                  characterOrGuildNode.Checked = !(excludedFromSearching?.Contains(NamePath(characterOrGuildNode)) ?? characterOrGuildNode.Parent.Checked);

                  if (characterOrGuildNode.Checked)
                     checkedCount++;
                  else
                     uncheckedCount++;

                  TreeNode? characterInventoryOrBankNode = null;

                  if (tc is TroveCharacterInventoryCache)
                  {
                     // Free space is MaxCapacity minus UsedCapacity, with null counted as 0: 12
                     // items with 40 max and 12 used gives "Inventory [12 Items; Empty:28]".
                     characterInventoryOrBankNode = characterOrGuildNode.Nodes.Add("Inventory", $"Inventory [{tc.Count()}{ItemDisplaySeparator}{tc.MaxCapacity.GetValueOrDefault() - tc.UsedCapacity.GetValueOrDefault()}]");
                  }
                  else if (tc is TroveCharacterBankCache)
                  {
                     characterInventoryOrBankNode = characterOrGuildNode.Nodes.Add("Bank", $"Bank [{tc.Count()}{ItemDisplaySeparator}{tc.MaxCapacity.GetValueOrDefault() - tc.UsedCapacity.GetValueOrDefault()}]");
                  }

                  if (characterInventoryOrBankNode != null)
                  {
                     characterInventoryOrBankNode.Checked = !(excludedFromSearching?.Contains(NamePath(characterOrGuildNode)) ?? characterOrGuildNode.Parent.Checked);

                     if (characterOrGuildNode.Checked)
                        checkedCount++;
                     else
                        uncheckedCount++;
                  }

                  // Caches other than inventory and bank get their totals added directly to their
                  // own label and skip the rollup below.
                  if (characterInventoryOrBankNode == null)
                  {
                     characterOrGuildNode.Text += $" [{tc.Count()}{ItemDisplaySeparator}{tc.MaxCapacity.GetValueOrDefault() - tc.UsedCapacity.GetValueOrDefault()}]";
                     return;
                  }

                  string name = characterOrGuildNode.Text;
                  // Removes an earlier " [..]" suffix, including the space before it, so a second
                  // cache for the same character does not stack totals.
                  if (name.Contains("[")) name = name.Substring(0, characterOrGuildNode.Text.LastIndexOf("[") - 1);

                  int totalCount = 0;
                  int totalEmpty = 0;
                  foreach (TreeNode n in characterOrGuildNode.Nodes)
                  {
                     // Each child label ends in "[count Items; Empty:free]", so the count lies
                     // between the last "[" and the separator, and the free value lies between the
                     // separator and the last "]".
                     int countStart = n.Text.LastIndexOf("[") + 1;
                     int separatorIndex = n.Text.LastIndexOf(ItemDisplaySeparator);
                     int emptyEnd = n.Text.LastIndexOf("]");

                     totalCount += int.Parse(n.Text.Substring(countStart, separatorIndex - countStart));
                     totalEmpty += int.Parse(n.Text.Substring(separatorIndex + ItemDisplaySeparator.Length, emptyEnd - (separatorIndex + ItemDisplaySeparator.Length)));
                  }

                  // For children "Inventory [12 Items; Empty:28]" and "Bank [30 Items; Empty:10]",
                  // this sets "Name [42 Items; Empty:38]".
                  characterOrGuildNode.Text = $"{name} [{totalCount}{ItemDisplaySeparator}{totalEmpty}]";
               });

               // A subscription is expanded only when its children have both checked and unchecked
               // states.
               if (checkedCount > 0 && uncheckedCount > 0)
                  subscriptionNode.Expand();

               if (uncheckedCount != 0)
                  allChecked = false;

               string name = subscriptionNode.Text;
               // Removes an old total from the subscription label before a new one is built from
               // the character and guild totals.
               if (name.Contains("[")) name = name.Substring(0, subscriptionNode.Text.LastIndexOf("[") - 1);

               int subtotalCount = 0;
               int subtotalEmpty = 0;
               foreach (TreeNode n in subscriptionNode.Nodes)
               {
                  int countStart = n.Text.LastIndexOf("[") + 1;
                  int separatorIndex = n.Text.LastIndexOf(ItemDisplaySeparator);
                  int emptyEnd = n.Text.LastIndexOf("]");

                  subtotalCount += int.Parse(n.Text.Substring(countStart, separatorIndex - countStart));
                  subtotalEmpty += int.Parse(n.Text.Substring(separatorIndex + ItemDisplaySeparator.Length, emptyEnd - (separatorIndex + ItemDisplaySeparator.Length)));
               }

               subscriptionNode.Text = $"{name} [{subtotalCount}{ItemDisplaySeparator}{subtotalEmpty}]";
            });

            // When every child across all subscriptions is checked, the exclusion list is cleared.
            if (allChecked)
               excludedFromSearching.Clear();

            _loadingUi = false;
         };

         // Invoke runs the rebuild on the UI thread when the caller is on another thread.
         if (InvokeRequired)
            Invoke(runThis);
         else
            runThis();
      }

      /// <summary>
      /// The labels are built with this text and also parsed with it, so the totals only add up
      /// while both sides use the same string.
      /// </summary>
      private static readonly string ItemDisplaySeparator = " Items; Empty:";

      private void SettingsUi_Closing(object? sender, EventArgs e)
      {
         if (_settings != null)
            TroveViewerSettings.SaveSettings(_settings);
      }

      private void llOpenJsonFolder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         try
         {
            var troveFolder = TroveViewerSettings.TroveFolder;

            if (System.IO.Directory.Exists(troveFolder))
            {
               // Shell execute with the open verb hands the folder to the system's file handler.
               System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
               {
                  FileName = troveFolder,
                  UseShellExecute = true,
                  Verb = "open"
               })?.Dispose();
            }
            else
            {
               MessageBox.Show($"Folder not found: {troveFolder}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
         }
         catch (Exception ex)
         {
            MessageBox.Show($"Error opening folder: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
         }
      }

      private void llExportCSV_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // Cancel on either prompt stops the export with nothing written.
         var split = MessageBox.Show("Use separate files for Shared Bank and Crafting?", "Trove", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
         if (split == DialogResult.Cancel)
            return;

         var scope = MessageBox.Show("Export selected subscriptions only?", "Trove", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
         if (scope == DialogResult.Cancel)
            return;

         List<string>? excluded = null;
         // Only a Yes on the second prompt passes the server's exclusion list; No passes null
         // instead of the list.
         if (scope == DialogResult.Yes)
            excluded = _settings?.ExcludedFromSearchingByServer.GetValueOrDefault(_server);

         // Files go into a subfolder named after the server inside the Trove folder.
         string outdir = System.IO.Path.Combine(TroveViewerSettings.TroveFolder, _server);
         List<string> written;
         try
         {
            written = CsvExporter.Export(_cacheManager.GetCachesSafely(_server, excluded), outdir, split == DialogResult.Yes);
         }
         catch (System.IO.IOException ioex)
         {
            // Almost always a file lock: the previous export still open in Excel.
            MessageBox.Show("Could not write the export. If it is open in another program (Excel, say), close it and try again.\n\n" + ioex.Message,
               "Trove", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
         }
         catch (Exception ex)
         {
            MessageBox.Show($"Export failed: {ex.Message}", "Trove", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
         }

         // Lists every path that was written, and on Yes shows the first one.
         if (MessageBox.Show("Exported to:\n" + string.Join("\n", written) + "\n\nOpen the folder?",
            "Trove", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
         {
            // Outside Windows the folder itself is opened with the desktop's file manager.
            var onWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
            {
               FileName = onWindows ? "explorer.exe" : System.IO.Path.GetDirectoryName(written[0]),
               Arguments = onWindows ? $"/select,\"{written[0]}\"" : string.Empty,
               UseShellExecute = true
            })?.Dispose();
         }
      }

      private void tvAccountCharacterTree_AfterCheck(object sender, TreeViewEventArgs e)
      {
         if (_loadingUi)
            return;

         // Changes to this list are kept in memory and saved when the form closes.
         var excludedFromSearching = _settings?.ExcludedFromSearchingByServer[_server]?? null;

         // Checking removes the node's path from the exclusion list and unchecking adds it, and
         // both steps first test for the path so it never appears twice.
         if (e.Node.Checked)
         {
            if (excludedFromSearching.Contains(NamePath(e.Node)))
               excludedFromSearching.Remove(NamePath(e.Node));
         }
         else
         {
            if (!excludedFromSearching.Contains(NamePath(e.Node)))
               excludedFromSearching.Add(NamePath(e.Node));
         }
      }

      /// <summary>
      /// Joins the node Names from the root down with backslashes, e.g. hash\key\Inventory, so
      /// aliases and count text in the labels do not change the path.
      /// </summary>
      private string NamePath(TreeNode node)
      {
         var nameStack = new System.Text.StringBuilder();
         while (node != null)
         {
            if (nameStack.Length > 0)
               nameStack.Insert(0, "\\");
            nameStack.Insert(0, node.Name);
            node = node.Parent;
         }
         return nameStack.ToString();
      }

      private void btnAliasAccount_Click(object sender, EventArgs e)
      {
         if (_currentlySelectedSubscriptionKeyHash != null)
         {
            // Saves right away and then reruns the load routine with null arguments, which
            // rebuilds the tree so it shows the new alias.
            _settings.AliasBySubscriptionKeyHash[_currentlySelectedSubscriptionKeyHash] = txtBxAccountAlias.Text;
            TroveViewerSettings.SaveSettings(_settings);
            SettingsUi_Load(null, null);
         }
      }

      private void tvAccountCharacterTree_AfterSelect(object sender, TreeViewEventArgs e)
      {
         Console.WriteLine("AfterSelect: " + e.Node.Text);
         var accountNode = e.Node;
         // Goes up to the root, whose Tag holds the subscription key hash set during the load.
         while (accountNode.Parent != null)
            accountNode = accountNode.Parent;
         _currentlySelectedSubscriptionKeyHash = (string?)accountNode.Tag;
         btnAccountAlias.Enabled = true;
         // Shows the current alias, or the raw hash if there is none, selected so that typing
         // replaces it.
         txtBxAccountAlias.Text = _settings.AliasBySubscriptionKeyHash.GetValueOrDefault(_currentlySelectedSubscriptionKeyHash, _currentlySelectedSubscriptionKeyHash);
         txtBxAccountAlias.SelectAll();
      }

      private void cbHoverFrameStyle_SelectedIndexChanged(object? sender, EventArgs e)
      {
         if (_loadingUi || _settings == null)
            return;
         // Saves the enum name as a string, using Auto when nothing is selected, and calls
         // InvalidateCachedStyle after the save.
         _settings.HoverFrameStyle = cbHoverFrameStyle.SelectedItem?.ToString() ?? HoverFrameStyle.Auto.ToString();
         TroveViewerSettings.SaveSettings(_settings);
         ItemHoverFrameRenderer.InvalidateCachedStyle();
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Creates and lays out the controls with layout suspended, and connects the load, closing,
      /// check, select and click handlers.
      /// </summary>
      private void InitializeComponent()
      {
         components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsUi));
         this.llOpenJsonFolder = new System.Windows.Forms.LinkLabel();
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.llExportCSV = new System.Windows.Forms.LinkLabel();
         this.cbHoverFrameStyle = new System.Windows.Forms.ComboBox();
         this.lblHoverFrameStyle = new System.Windows.Forms.Label();
         this.groupBox2 = new System.Windows.Forms.GroupBox();
         this.btnAccountAlias = new System.Windows.Forms.Button();
         this.lblAccountName = new System.Windows.Forms.Label();
         this.txtBxAccountAlias = new System.Windows.Forms.TextBox();
         this.tvAccountCharacterTree = new RikTheVeggie.TriStateTreeView();
         this.groupBox1.SuspendLayout();
         this.groupBox2.SuspendLayout();
         this.SuspendLayout();
         // 
         // llOpenJsonFolder
         // 
         this.llOpenJsonFolder.ActiveLinkColor = System.Drawing.Color.Gold;
         this.llOpenJsonFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.llOpenJsonFolder.AutoSize = true;
         this.llOpenJsonFolder.BackColor = System.Drawing.Color.Transparent;
         this.llOpenJsonFolder.LinkColor = System.Drawing.Color.DodgerBlue;
         this.llOpenJsonFolder.Location = new System.Drawing.Point(6, 20);
         this.llOpenJsonFolder.Name = "llOpenJsonFolder";
         this.llOpenJsonFolder.Size = new System.Drawing.Size(187, 17);
         this.llOpenJsonFolder.TabIndex = 33;
         this.llOpenJsonFolder.TabStop = true;
         this.llOpenJsonFolder.Text = "Open Local Inventory Folder";
         this.llOpenJsonFolder.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
         this.llOpenJsonFolder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llOpenJsonFolder_LinkClicked);
         //
         // groupBox1
         //
         this.groupBox1.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
         this.groupBox1.BackColor = System.Drawing.Color.Transparent;
         this.groupBox1.Controls.Add(this.llExportCSV);
         this.groupBox1.Controls.Add(this.cbHoverFrameStyle);
         this.groupBox1.Controls.Add(this.lblHoverFrameStyle);
         this.groupBox1.Controls.Add(this.llOpenJsonFolder);
         this.groupBox1.ForeColor = System.Drawing.Color.LightGray;
         this.groupBox1.Location = new System.Drawing.Point(12, 12);
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.Size = new System.Drawing.Size(381, 67);
         this.groupBox1.TabIndex = 35;
         this.groupBox1.TabStop = false;
         this.groupBox1.Text = "Actions";
         //
         // llExportCSV
         //
         this.llExportCSV.ActiveLinkColor = System.Drawing.Color.Gold;
         this.llExportCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.llExportCSV.AutoSize = true;
         this.llExportCSV.BackColor = System.Drawing.Color.Transparent;
         this.llExportCSV.LinkColor = System.Drawing.Color.DodgerBlue;
         this.llExportCSV.Location = new System.Drawing.Point(6, 38);
         this.llExportCSV.Name = "llExportCSV";
         this.llExportCSV.Size = new System.Drawing.Size(79, 17);
         this.llExportCSV.TabIndex = 34;
         this.llExportCSV.TabStop = true;
         this.llExportCSV.Text = "Export CSV";
         this.llExportCSV.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
         this.llExportCSV.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llExportCSV_LinkClicked);
         // 
         // cbHoverFrameStyle
         //
         this.cbHoverFrameStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cbHoverFrameStyle.FormattingEnabled = true;
         this.cbHoverFrameStyle.Location = new System.Drawing.Point(197, 18);
         this.cbHoverFrameStyle.Name = "cbHoverFrameStyle";
         this.cbHoverFrameStyle.Size = new System.Drawing.Size(120, 24);
         this.cbHoverFrameStyle.TabIndex = 35;
         this.cbHoverFrameStyle.SelectedIndexChanged += new System.EventHandler(this.cbHoverFrameStyle_SelectedIndexChanged);
         //
         // lblHoverFrameStyle
         //
         this.lblHoverFrameStyle.AutoSize = true;
         this.lblHoverFrameStyle.Location = new System.Drawing.Point(197, 43);
         this.lblHoverFrameStyle.Name = "lblHoverFrameStyle";
         this.lblHoverFrameStyle.Size = new System.Drawing.Size(86, 17);
         this.lblHoverFrameStyle.TabIndex = 36;
         this.lblHoverFrameStyle.Text = "Hover frame";
         // 
         // groupBox2
         // 
         this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.groupBox2.BackColor = System.Drawing.Color.Transparent;
         this.groupBox2.Controls.Add(this.btnAccountAlias);
         this.groupBox2.Controls.Add(this.lblAccountName);
         this.groupBox2.Controls.Add(this.txtBxAccountAlias);
         this.groupBox2.Controls.Add(this.tvAccountCharacterTree);
         this.groupBox2.ForeColor = System.Drawing.Color.LightGray;
         this.groupBox2.Location = new System.Drawing.Point(12, 12);
         this.groupBox2.Name = "groupBox2";
         this.groupBox2.Size = new System.Drawing.Size(381, 339);
         this.groupBox2.TabIndex = 36;
         this.groupBox2.TabStop = false;
         this.groupBox2.Text = "Accounts to include";
         // 
         // btnAccountAlias
         // 
         this.btnAccountAlias.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnAccountAlias.Enabled = false;
         this.btnAccountAlias.ForeColor = System.Drawing.Color.Black;
         this.btnAccountAlias.Location = new System.Drawing.Point(248, 308);
         this.btnAccountAlias.Name = "btnAccountAlias";
         this.btnAccountAlias.Size = new System.Drawing.Size(111, 26);
         this.btnAccountAlias.TabIndex = 4;
         this.btnAccountAlias.Text = "Set Name";
         this.btnAccountAlias.UseVisualStyleBackColor = true;
         this.btnAccountAlias.Click += new System.EventHandler(this.btnAliasAccount_Click);
         // 
         // lblAccountName
         // 
         this.lblAccountName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.lblAccountName.AutoSize = true;
         this.lblAccountName.Location = new System.Drawing.Point(10, 311);
         this.lblAccountName.Name = "lblAccountName";
         this.lblAccountName.Size = new System.Drawing.Size(104, 17);
         this.lblAccountName.TabIndex = 3;
         this.lblAccountName.Text = "Account Name:";
         // 
         // txtBxAccountAlias
         // 
         this.txtBxAccountAlias.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
         this.txtBxAccountAlias.Location = new System.Drawing.Point(125, 309);
         this.txtBxAccountAlias.Name = "txtBxAccountAlias";
         this.txtBxAccountAlias.Size = new System.Drawing.Size(117, 23);
         this.txtBxAccountAlias.TabIndex = 2;
         // 
         // tvAccountCharacterTree
         // 
         this.tvAccountCharacterTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tvAccountCharacterTree.Location = new System.Drawing.Point(6, 23);
         this.tvAccountCharacterTree.Name = "tvAccountCharacterTree";
         this.tvAccountCharacterTree.Size = new System.Drawing.Size(369, 279);
         this.tvAccountCharacterTree.TabIndex = 1;
         this.tvAccountCharacterTree.TriStateStyleProperty = RikTheVeggie.TriStateTreeView.TriStateStyles.Installer;
         this.tvAccountCharacterTree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvAccountCharacterTree_AfterCheck);
         this.tvAccountCharacterTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvAccountCharacterTree_AfterSelect);
         // 
         // SettingsUi
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(37)))), ((int)(((byte)(36)))));
         this.ClientSize = new System.Drawing.Size(405, 91);
         this.Controls.Add(this.groupBox1);
         this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
         this.ForeColor = System.Drawing.Color.LightGray;
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "SettingsUi";
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "Trove Settings";
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingsUi_Closing);
         this.Load += new System.EventHandler(this.SettingsUi_Load);
         this.groupBox1.ResumeLayout(false);
         this.groupBox1.PerformLayout();
         this.groupBox2.ResumeLayout(false);
         this.groupBox2.PerformLayout();
         this.ResumeLayout(false);

      }
   }
}
