using CalroZo.Sdk.Ddo.Enums;

namespace CalroZo.Trove.Viewer;

partial class TroveForm
{
    /// <summary>
    ///  Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    ///  Required method for Designer support - do not modify
    ///  the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TroveForm));
        this.lSearchText = new System.Windows.Forms.Label();
        this.tSearchText = new System.Windows.Forms.TextBox();
        this.lbResults = new MultiColumnListBox();
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.btnClearSearchText = new System.Windows.Forms.Button();
        this.tbMinLevel = new System.Windows.Forms.TextBox();
        this.lTo = new System.Windows.Forms.Label();
        this.tbMaxLevel = new System.Windows.Forms.TextBox();
        this.filterSidebar = new FilterSidebar();
        this.cbSearchDescriptions = new System.Windows.Forms.CheckBox();
        this.btnSettings = new System.Windows.Forms.Button();
        this.btnNextPage = new System.Windows.Forms.Button();
        this.btnPrevPage = new System.Windows.Forms.Button();
        this.lPagination = new System.Windows.Forms.Label();
        this.tbStatusStrip = new System.Windows.Forms.TextBox();
        this.lItemCount = new System.Windows.Forms.Label();
        this.lLastUpdate = new System.Windows.Forms.Label();
        this.cbExactMatch = new System.Windows.Forms.CheckBox();
        this.lServerLabel = new System.Windows.Forms.Label();
        this.cbServerSelect = new System.Windows.Forms.ComboBox();
        this.lSortOrder = new System.Windows.Forms.Label();
        this.cbSortOrder = new System.Windows.Forms.ComboBox();
        ((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
        this.SuspendLayout();
        // 
        // lSearchText
        // 
        this.lSearchText.BackColor = System.Drawing.Color.Transparent;
        this.lSearchText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
        this.lSearchText.ForeColor = System.Drawing.Color.LightGray;
        this.lSearchText.Image = ((System.Drawing.Image)(resources.GetObject("lSearchText.Image")));
        this.lSearchText.Location = new System.Drawing.Point(220, 9);
        this.lSearchText.Margin = new System.Windows.Forms.Padding(0);
        this.lSearchText.Name = "lSearchText";
        this.lSearchText.Size = new System.Drawing.Size(60, 29);
        this.lSearchText.TabIndex = 12;
        this.lSearchText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // tSearchText
        // 
        this.tSearchText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(37)))), ((int)(((byte)(36)))));
        this.tSearchText.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.tSearchText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.tSearchText.ForeColor = System.Drawing.Color.LightGray;
        this.tSearchText.Location = new System.Drawing.Point(281, 14);
        this.tSearchText.Name = "tSearchText";
        this.tSearchText.Size = new System.Drawing.Size(152, 14);
        this.tSearchText.TabIndex = 11;
        this.tSearchText.TextChanged += new System.EventHandler(this.tSearchText_TextChanged);
        // 
        // lbResults
        // 
        this.lbResults.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
        this.lbResults.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        this.lbResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
        this.lbResults.ForeColor = System.Drawing.Color.White;
        this.lbResults.Location = new System.Drawing.Point(220, 76);
        this.lbResults.Name = "lbResults";
        this.lbResults.Size = new System.Drawing.Size(444, 284);
        this.lbResults.TabIndex = 10;
        this.lbResults.ItemMouseMove += new System.EventHandler<System.Windows.Forms.MouseEventArgs>(this.lbResults_MouseMove);
        // 
        // pictureBox1
        // 
        this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
        this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
        this.pictureBox1.ErrorImage = null;
        this.pictureBox1.InitialImage = null;
        this.pictureBox1.Location = new System.Drawing.Point(279, 9);
        this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.Size = new System.Drawing.Size(152, 29);
        this.pictureBox1.TabIndex = 19;
        this.pictureBox1.TabStop = false;
        // 
        // btnClearSearchText
        // 
        this.btnClearSearchText.BackColor = System.Drawing.Color.Transparent;
        this.btnClearSearchText.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClearSearchText.BackgroundImage")));
        this.btnClearSearchText.FlatAppearance.BorderSize = 0;
        this.btnClearSearchText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnClearSearchText.Location = new System.Drawing.Point(430, 9);
        this.btnClearSearchText.Name = "btnClearSearchText";
        this.btnClearSearchText.Size = new System.Drawing.Size(22, 24);
        this.btnClearSearchText.TabIndex = 20;
        this.btnClearSearchText.UseVisualStyleBackColor = false;
        this.btnClearSearchText.Click += new System.EventHandler(this.btnClearSearchText_Click);
        // 
        // tbMinLevel
        // 
        this.tbMinLevel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(37)))), ((int)(((byte)(36)))));
        this.tbMinLevel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.tbMinLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.tbMinLevel.ForeColor = System.Drawing.Color.LightGray;
        this.tbMinLevel.Location = new System.Drawing.Point(458, 12);
        this.tbMinLevel.Name = "tbMinLevel";
        this.tbMinLevel.Size = new System.Drawing.Size(28, 21);
        this.tbMinLevel.TabIndex = 22;
        this.tbMinLevel.Text = "0";
        this.tbMinLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.tbMinLevel.TextChanged += new System.EventHandler(this.tbMinLevel_TextChanged);
        // 
        // lTo
        // 
        this.lTo.AutoSize = true;
        this.lTo.BackColor = System.Drawing.Color.Transparent;
        this.lTo.Font = new System.Drawing.Font("Copperplate Gothic Light", 9F);
        this.lTo.ForeColor = System.Drawing.Color.LightGray;
        this.lTo.Location = new System.Drawing.Point(489, 15);
        this.lTo.Name = "lTo";
        this.lTo.Size = new System.Drawing.Size(21, 12);
        this.lTo.TabIndex = 23;
        this.lTo.Text = "to";
        // 
        // tbMaxLevel
        // 
        this.tbMaxLevel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(37)))), ((int)(((byte)(36)))));
        this.tbMaxLevel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.tbMaxLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.tbMaxLevel.ForeColor = System.Drawing.Color.LightGray;
        this.tbMaxLevel.Location = new System.Drawing.Point(512, 12);
        this.tbMaxLevel.Name = "tbMaxLevel";
        this.tbMaxLevel.Size = new System.Drawing.Size(28, 21);
        this.tbMaxLevel.TabIndex = 24;
        this.tbMaxLevel.Text = "99";
        this.tbMaxLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.tbMaxLevel.TextChanged += new System.EventHandler(this.tbMaxLevel_TextChanged);
        // 
        // filterSidebar
        // 
        this.filterSidebar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(37)))), ((int)(((byte)(36)))));
        this.filterSidebar.Dock = System.Windows.Forms.DockStyle.Left;
        this.filterSidebar.Location = new System.Drawing.Point(0, 0);
        this.filterSidebar.Name = "filterSidebar";
        this.filterSidebar.Size = new System.Drawing.Size(200, 451);
        this.filterSidebar.TabIndex = 44;
        this.filterSidebar.FiltersChanged += new System.EventHandler(this.FilterSidebar_FiltersChanged);
        // 
        // cbSearchDescriptions
        // 
        this.cbSearchDescriptions.AutoSize = true;
        this.cbSearchDescriptions.BackColor = System.Drawing.Color.Transparent;
        this.cbSearchDescriptions.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cbSearchDescriptions.Checked = true;
        this.cbSearchDescriptions.CheckState = System.Windows.Forms.CheckState.Checked;
        this.cbSearchDescriptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.cbSearchDescriptions.ForeColor = System.Drawing.Color.LightGray;
        this.cbSearchDescriptions.Location = new System.Drawing.Point(228, 39);
        this.cbSearchDescriptions.Name = "cbSearchDescriptions";
        this.cbSearchDescriptions.Size = new System.Drawing.Size(136, 19);
        this.cbSearchDescriptions.TabIndex = 31;
        this.cbSearchDescriptions.Text = "Search Descriptions";
        this.cbSearchDescriptions.UseVisualStyleBackColor = false;
        this.cbSearchDescriptions.CheckedChanged += new System.EventHandler(this.SearchChanged);
        // 
        // btnSettings
        // 
        this.btnSettings.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Right));
        this.btnSettings.BackColor = System.Drawing.Color.Maroon;
        this.btnSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnSettings.Font = new System.Drawing.Font("Copperplate Gothic Light", 10F);
        this.btnSettings.ForeColor = System.Drawing.Color.PaleGoldenrod;
        this.btnSettings.Location = new System.Drawing.Point(636, 414);
        this.btnSettings.Name = "btnSettings";
        this.btnSettings.Size = new System.Drawing.Size(28, 29);
        this.btnSettings.TabIndex = 32;
        this.btnSettings.Text = "⚙️";
        this.btnSettings.UseVisualStyleBackColor = false;
        this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
        // 
        // btnNextPage
        // 
        this.btnNextPage.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Right));
        this.btnNextPage.BackColor = System.Drawing.Color.Maroon;
        this.btnNextPage.Enabled = false;
        this.btnNextPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnNextPage.Font = new System.Drawing.Font("Copperplate Gothic Light", 10F);
        this.btnNextPage.ForeColor = System.Drawing.Color.PaleGoldenrod;
        this.btnNextPage.Location = new System.Drawing.Point(636, 381);
        this.btnNextPage.Name = "btnNextPage";
        this.btnNextPage.Size = new System.Drawing.Size(28, 29);
        this.btnNextPage.TabIndex = 34;
        this.btnNextPage.Text = ">";
        this.btnNextPage.UseVisualStyleBackColor = false;
        this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
        // 
        // btnPrevPage
        // 
        this.btnPrevPage.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Right));
        this.btnPrevPage.BackColor = System.Drawing.Color.Maroon;
        this.btnPrevPage.Enabled = false;
        this.btnPrevPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnPrevPage.Font = new System.Drawing.Font("Copperplate Gothic Light", 10F);
        this.btnPrevPage.ForeColor = System.Drawing.Color.PaleGoldenrod;
        this.btnPrevPage.Location = new System.Drawing.Point(602, 381);
        this.btnPrevPage.Name = "btnPrevPage";
        this.btnPrevPage.Size = new System.Drawing.Size(28, 29);
        this.btnPrevPage.TabIndex = 35;
        this.btnPrevPage.Text = "<";
        this.btnPrevPage.UseVisualStyleBackColor = false;
        this.btnPrevPage.Click += new System.EventHandler(this.btnPrevPage_Click);
        // 
        // lPagination
        // 
        this.lPagination.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Right));
        this.lPagination.BackColor = System.Drawing.Color.Transparent;
        this.lPagination.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.lPagination.ForeColor = System.Drawing.Color.LightGray;
        this.lPagination.Location = new System.Drawing.Point(426, 385);
        this.lPagination.Name = "lPagination";
        this.lPagination.Size = new System.Drawing.Size(170, 15);
        this.lPagination.TabIndex = 36;
        this.lPagination.Text = "{ replaced at runtime }";
        this.lPagination.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        //
        // tbStatusStrip
        // 
        this.tbStatusStrip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Left)));
        this.tbStatusStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(37)))), ((int)(((byte)(36)))));
        this.tbStatusStrip.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.tbStatusStrip.ForeColor = System.Drawing.Color.LightGray;
        this.tbStatusStrip.Location = new System.Drawing.Point(222, 419);
        this.tbStatusStrip.Multiline = true;
        this.tbStatusStrip.Name = "tbStatusStrip";
        this.tbStatusStrip.ReadOnly = true;
        this.tbStatusStrip.Size = new System.Drawing.Size(230, 16);
        this.tbStatusStrip.TabIndex = 37;
        this.tbStatusStrip.WordWrap = false;
        this.tbStatusStrip.MouseEnter += new System.EventHandler(this.tbStatusStrip_MouseEnter);
        this.tbStatusStrip.MouseLeave += new System.EventHandler(this.tbStatusStrip_MouseLeave);
        // 
        // lItemCount
        // 
        this.lItemCount.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
        this.lItemCount.BackColor = System.Drawing.Color.Transparent;
        this.lItemCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.lItemCount.ForeColor = System.Drawing.Color.LightGray;
        this.lItemCount.Location = new System.Drawing.Point(222, 376);
        this.lItemCount.Name = "lItemCount";
        this.lItemCount.Size = new System.Drawing.Size(232, 15);
        this.lItemCount.TabIndex = 40;
        this.lItemCount.Text = "Items: <pending an item change>";
        this.lItemCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lLastUpdate
        // 
        this.lLastUpdate.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
        this.lLastUpdate.BackColor = System.Drawing.Color.Transparent;
        this.lLastUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.lLastUpdate.ForeColor = System.Drawing.Color.LightGray;
        this.lLastUpdate.Location = new System.Drawing.Point(222, 391);
        this.lLastUpdate.Name = "lLastUpdate";
        this.lLastUpdate.Size = new System.Drawing.Size(232, 15);
        this.lLastUpdate.TabIndex = 41;
        this.lLastUpdate.Text = "Last Update: <pending an item change>";
        this.lLastUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // cbExactMatch
        // 
        this.cbExactMatch.AutoSize = true;
        this.cbExactMatch.BackColor = System.Drawing.Color.Transparent;
        this.cbExactMatch.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cbExactMatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.cbExactMatch.ForeColor = System.Drawing.Color.LightGray;
        this.cbExactMatch.Location = new System.Drawing.Point(228, 57);
        this.cbExactMatch.Name = "cbExactMatch";
        this.cbExactMatch.Size = new System.Drawing.Size(56, 19);
        this.cbExactMatch.TabIndex = 42;
        this.cbExactMatch.Text = "Exact";
        this.cbExactMatch.UseVisualStyleBackColor = false;
        this.cbExactMatch.CheckedChanged += new System.EventHandler(this.SearchChanged);
        //
        // lSortOrder
        //
        this.lSortOrder.AutoSize = true;
        this.lSortOrder.BackColor = System.Drawing.Color.Transparent;
        this.lSortOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
        this.lSortOrder.ForeColor = System.Drawing.Color.LightGray;
        this.lSortOrder.Location = new System.Drawing.Point(376, 33);
        this.lSortOrder.Name = "lSortOrder";
        this.lSortOrder.Size = new System.Drawing.Size(37, 15);
        this.lSortOrder.TabIndex = 47;
        this.lSortOrder.Text = "Sort:";
        //
        // cbSortOrder
        //
        this.cbSortOrder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(37)))), ((int)(((byte)(36)))));
        this.cbSortOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbSortOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.cbSortOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.cbSortOrder.ForeColor = System.Drawing.Color.LightGray;
        this.cbSortOrder.FormattingEnabled = true;
        this.cbSortOrder.Items.AddRange(new object[] {
            "Alphabetical",
            "Character",
            "Account"});
        this.cbSortOrder.Location = new System.Drawing.Point(376, 53);
        this.cbSortOrder.Name = "cbSortOrder";
        this.cbSortOrder.Size = new System.Drawing.Size(120, 23);
        this.cbSortOrder.TabIndex = 48;
        this.cbSortOrder.SelectedIndexChanged += new System.EventHandler(this.SearchChanged);
        //
        // lServerLabel
        // 
        this.lServerLabel.AutoSize = true;
        this.lServerLabel.BackColor = System.Drawing.Color.Transparent;
        this.lServerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
        this.lServerLabel.ForeColor = System.Drawing.Color.LightGray;
        this.lServerLabel.Location = new System.Drawing.Point(543, 32);
        this.lServerLabel.Name = "lServerLabel";
        this.lServerLabel.Size = new System.Drawing.Size(52, 15);
        this.lServerLabel.TabIndex = 45;
        this.lServerLabel.Text = "Server:";
        // 
        // cbServerSelect
        // 
        this.cbServerSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(37)))), ((int)(((byte)(36)))));
        this.cbServerSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbServerSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;       
        this.cbServerSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.cbServerSelect.ForeColor = System.Drawing.Color.LightGray;
        this.cbServerSelect.FormattingEnabled = true;
        this.cbServerSelect.Location = new System.Drawing.Point(543, 52);
        this.cbServerSelect.Name = "cbServerSelect";
        this.cbServerSelect.Size = new System.Drawing.Size(120, 23);
        this.cbServerSelect.TabIndex = 46;
        this.cbServerSelect.SelectedIndexChanged += new System.EventHandler(this.cbServerSelect_SelectedIndexChanged);
        // 
        // TroveForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.Control;
        this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
        this.ClientSize = new System.Drawing.Size(676, 451);
        this.Controls.Add(this.cbServerSelect);
        this.Controls.Add(this.lServerLabel);
        this.Controls.Add(this.cbSortOrder);
        this.Controls.Add(this.lSortOrder);
        this.Controls.Add(this.tbStatusStrip);
        this.Controls.Add(this.lPagination);
        this.Controls.Add(this.btnPrevPage);
        this.Controls.Add(this.btnNextPage);
        this.Controls.Add(this.btnSettings);
        this.Controls.Add(this.cbSearchDescriptions);
        this.Controls.Add(this.tbMaxLevel);
        this.Controls.Add(this.lTo);
        this.Controls.Add(this.tbMinLevel);
        this.Controls.Add(this.btnClearSearchText);
        this.Controls.Add(this.lSearchText);
        this.Controls.Add(this.tSearchText);
        this.Controls.Add(this.lbResults);
        this.Controls.Add(this.pictureBox1);
        this.Controls.Add(this.lItemCount);
        this.Controls.Add(this.lLastUpdate);
        this.Controls.Add(this.cbExactMatch);
        this.Controls.Add(this.filterSidebar);
        this.DoubleBuffered = true;
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MinimumSize = new System.Drawing.Size(692, 490);
        this.Name = "TroveForm";
        this.Text = "Trove";
        this.Load += new System.EventHandler(this.TroveForm_Load);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label lSearchText;
    private System.Windows.Forms.TextBox tSearchText;
    private MultiColumnListBox lbResults;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Button btnClearSearchText;
    private System.Windows.Forms.TextBox tbMinLevel;
    private System.Windows.Forms.Label lTo;
    private System.Windows.Forms.TextBox tbMaxLevel;
    private FilterSidebar filterSidebar;
    private System.Windows.Forms.CheckBox cbSearchDescriptions;
    private System.Windows.Forms.Button btnSettings;
    private System.Windows.Forms.Button btnNextPage;
    private System.Windows.Forms.Button btnPrevPage;
    private System.Windows.Forms.Label lPagination;
    private System.Windows.Forms.TextBox tbStatusStrip;
    private System.Windows.Forms.Label lItemCount;
    private System.Windows.Forms.Label lLastUpdate;
    private System.Windows.Forms.CheckBox cbExactMatch;
    private System.Windows.Forms.Label lServerLabel;
    private System.Windows.Forms.ComboBox cbServerSelect;
    private System.Windows.Forms.Label lSortOrder;
    private System.Windows.Forms.ComboBox cbSortOrder;
    private readonly System.Windows.Forms.ToolTip _syncToolTip = new System.Windows.Forms.ToolTip();
}
