namespace QS_DMX_Color_Programming_Tool
{
    partial class frmMainPage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainPage));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTransfer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTest = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInterpolate = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tstNew = new System.Windows.Forms.ToolStripButton();
            this.tstOpen = new System.Windows.Forms.ToolStripButton();
            this.tstSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tstTransfer = new System.Windows.Forms.ToolStripButton();
            this.pnlProjectName = new System.Windows.Forms.Panel();
            this.lnkBelridor = new System.Windows.Forms.LinkLabel();
            this.lblTechSupportUS = new System.Windows.Forms.Label();
            this.lblTechSupportInt = new System.Windows.Forms.Label();
            this.txtProjectName = new System.Windows.Forms.TextBox();
            this.lblProjectName = new System.Windows.Forms.Label();
            this.grpColorFormat = new System.Windows.Forms.GroupBox();
            this.rboRGB = new System.Windows.Forms.RadioButton();
            this.rboCMY = new System.Windows.Forms.RadioButton();
            this.grpValueFormat = new System.Windows.Forms.GroupBox();
            this.rboHexaDecimal = new System.Windows.Forms.RadioButton();
            this.rboDecimal = new System.Windows.Forms.RadioButton();
            this.dgrConfiguration = new System.Windows.Forms.DataGridView();
            this.tstDisclaimer = new System.Windows.Forms.ToolStripStatusLabel();
            this.tstLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tstStatus = new System.Windows.Forms.StatusStrip();
            this.tstSpace = new System.Windows.Forms.ToolStripStatusLabel();
            this.tstRevision = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.pnlProjectName.SuspendLayout();
            this.grpColorFormat.SuspendLayout();
            this.grpValueFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrConfiguration)).BeginInit();
            this.tstStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuTransfer,
            this.mnuTest,
            this.mnuInterpolate,
            this.helpMenu});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(850, 24);
            this.menuStrip.TabIndex = 1;
            this.menuStrip.Text = "MenuStrip";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileNew,
            this.mnuFileOpen,
            this.mnuFileDefault,
            this.toolStripSeparator3,
            this.mnuFileSave,
            this.mnuFileSaveAs,
            this.toolStripSeparator5,
            this.mnuFileExit});
            this.mnuFile.ImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(35, 20);
            this.mnuFile.Text = "&File";
            // 
            // mnuFileNew
            // 
            this.mnuFileNew.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileNew.Image")));
            this.mnuFileNew.ImageTransparentColor = System.Drawing.Color.Black;
            this.mnuFileNew.Name = "mnuFileNew";
            this.mnuFileNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.mnuFileNew.Size = new System.Drawing.Size(159, 22);
            this.mnuFileNew.Click += new System.EventHandler(this.mnuFileNew_Click);
            // 
            // mnuFileOpen
            // 
            this.mnuFileOpen.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileOpen.Image")));
            this.mnuFileOpen.ImageTransparentColor = System.Drawing.Color.Black;
            this.mnuFileOpen.Name = "mnuFileOpen";
            this.mnuFileOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.mnuFileOpen.Size = new System.Drawing.Size(159, 22);
            this.mnuFileOpen.Text = "&Open";
            this.mnuFileOpen.Click += new System.EventHandler(this.mnuFileOpen_Click);
            // 
            // mnuFileDefault
            // 
            this.mnuFileDefault.Name = "mnuFileDefault";
            this.mnuFileDefault.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.mnuFileDefault.Size = new System.Drawing.Size(159, 22);
            this.mnuFileDefault.Text = "&Default";
            this.mnuFileDefault.Click += new System.EventHandler(this.mnuFileDefault_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(156, 6);
            // 
            // mnuFileSave
            // 
            this.mnuFileSave.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileSave.Image")));
            this.mnuFileSave.ImageTransparentColor = System.Drawing.Color.Black;
            this.mnuFileSave.Name = "mnuFileSave";
            this.mnuFileSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.mnuFileSave.Size = new System.Drawing.Size(159, 22);
            this.mnuFileSave.Text = "&Save";
            this.mnuFileSave.Click += new System.EventHandler(this.mnuFileSave_Click);
            // 
            // mnuFileSaveAs
            // 
            this.mnuFileSaveAs.Name = "mnuFileSaveAs";
            this.mnuFileSaveAs.Size = new System.Drawing.Size(159, 22);
            this.mnuFileSaveAs.Text = "Save &As";
            this.mnuFileSaveAs.Click += new System.EventHandler(this.mnuFileSaveAs_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(156, 6);
            // 
            // mnuFileExit
            // 
            this.mnuFileExit.Name = "mnuFileExit";
            this.mnuFileExit.Size = new System.Drawing.Size(159, 22);
            this.mnuFileExit.Text = "E&xit";
            this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
            // 
            // mnuTransfer
            // 
            this.mnuTransfer.Name = "mnuTransfer";
            this.mnuTransfer.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.T)));
            this.mnuTransfer.Size = new System.Drawing.Size(60, 20);
            this.mnuTransfer.Text = "&Transfer";
            this.mnuTransfer.Click += new System.EventHandler(this.mnuTransfer_Click);
            // 
            // mnuTest
            // 
            this.mnuTest.Name = "mnuTest";
            this.mnuTest.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.E)));
            this.mnuTest.Size = new System.Drawing.Size(40, 20);
            this.mnuTest.Text = "T&est";
            this.mnuTest.Click += new System.EventHandler(this.mnuTest_Click);
            // 
            // mnuInterpolate
            // 
            this.mnuInterpolate.Name = "mnuInterpolate";
            this.mnuInterpolate.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.I)));
            this.mnuInterpolate.Size = new System.Drawing.Size(73, 20);
            this.mnuInterpolate.Text = "&Interpolate";
            this.mnuInterpolate.Click += new System.EventHandler(this.mnuInterpolate_Click);
            // 
            // helpMenu
            // 
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Size = new System.Drawing.Size(40, 20);
            this.helpMenu.Text = "&Help";
            this.helpMenu.Click += new System.EventHandler(this.helpMenu_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstNew,
            this.tstOpen,
            this.tstSave,
            this.toolStripSeparator1,
            this.tstTransfer});
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(850, 25);
            this.toolStrip.TabIndex = 2;
            this.toolStrip.Text = "ToolStrip";
            // 
            // tstNew
            // 
            this.tstNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tstNew.Image = ((System.Drawing.Image)(resources.GetObject("tstNew.Image")));
            this.tstNew.ImageTransparentColor = System.Drawing.Color.Black;
            this.tstNew.Name = "tstNew";
            this.tstNew.Size = new System.Drawing.Size(23, 22);
            this.tstNew.Text = "New";
            this.tstNew.Click += new System.EventHandler(this.tstNew_Click);
            // 
            // tstOpen
            // 
            this.tstOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tstOpen.Image = ((System.Drawing.Image)(resources.GetObject("tstOpen.Image")));
            this.tstOpen.ImageTransparentColor = System.Drawing.Color.Black;
            this.tstOpen.Name = "tstOpen";
            this.tstOpen.Size = new System.Drawing.Size(23, 22);
            this.tstOpen.Text = "Open";
            this.tstOpen.Click += new System.EventHandler(this.tstOpen_Click);
            // 
            // tstSave
            // 
            this.tstSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tstSave.Image = ((System.Drawing.Image)(resources.GetObject("tstSave.Image")));
            this.tstSave.ImageTransparentColor = System.Drawing.Color.Black;
            this.tstSave.Name = "tstSave";
            this.tstSave.Size = new System.Drawing.Size(23, 22);
            this.tstSave.Text = "Save";
            this.tstSave.Click += new System.EventHandler(this.tstSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tstTransfer
            // 
            this.tstTransfer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tstTransfer.Image = ((System.Drawing.Image)(resources.GetObject("tstTransfer.Image")));
            this.tstTransfer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tstTransfer.Name = "tstTransfer";
            this.tstTransfer.Size = new System.Drawing.Size(23, 22);
            this.tstTransfer.ToolTipText = "Transfer";
            this.tstTransfer.Click += new System.EventHandler(this.tstTransfer_Click);
            // 
            // pnlProjectName
            // 
            this.pnlProjectName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlProjectName.Controls.Add(this.lnkBelridor);
            this.pnlProjectName.Controls.Add(this.lblTechSupportUS);
            this.pnlProjectName.Controls.Add(this.lblTechSupportInt);
            this.pnlProjectName.Controls.Add(this.txtProjectName);
            this.pnlProjectName.Controls.Add(this.lblProjectName);
            this.pnlProjectName.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlProjectName.Location = new System.Drawing.Point(0, 49);
            this.pnlProjectName.Name = "pnlProjectName";
            this.pnlProjectName.Size = new System.Drawing.Size(850, 60);
            this.pnlProjectName.TabIndex = 4;
            // 
            // lnkBelridor
            // 
            this.lnkBelridor.AutoSize = true;
            this.lnkBelridor.Location = new System.Drawing.Point(861, 33);
            this.lnkBelridor.Name = "lnkBelridor";
            this.lnkBelridor.Size = new System.Drawing.Size(86, 13);
            this.lnkBelridor.TabIndex = 3;
            this.lnkBelridor.TabStop = true;
            this.lnkBelridor.Text = "www.vendor.example ";
            this.lnkBelridor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkBelridor_LinkClicked);
            // 
            // lblTechSupportUS
            // 
            this.lblTechSupportUS.AutoSize = true;
            this.lblTechSupportUS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTechSupportUS.Location = new System.Drawing.Point(649, 12);
            this.lblTechSupportUS.Name = "lblTechSupportUS";
            this.lblTechSupportUS.Size = new System.Drawing.Size(298, 13);
            this.lblTechSupportUS.TabIndex = 2;
            this.lblTechSupportUS.Text = "Technical Support: 1 800 555 0100 \u00A0(USA/Canada)";
            // 
            // lblTechSupportInt
            // 
            this.lblTechSupportInt.AutoSize = true;
            this.lblTechSupportInt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTechSupportInt.Location = new System.Drawing.Point(750, 33);
            this.lblTechSupportInt.Name = "lblTechSupportInt";
            this.lblTechSupportInt.Size = new System.Drawing.Size(107, 13);
            this.lblTechSupportInt.TabIndex = 2;
            this.lblTechSupportInt.Text = "+ 1 555 010 0199";
            // 
            // txtProjectName
            // 
            this.txtProjectName.Location = new System.Drawing.Point(87, 19);
            this.txtProjectName.MaxLength = 258;
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.Size = new System.Drawing.Size(475, 20);
            this.txtProjectName.TabIndex = 1;
            this.txtProjectName.TextChanged += new System.EventHandler(this.txtProjectName_TextChanged);
            this.txtProjectName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProjectName_KeyPress);
            // 
            // lblProjectName
            // 
            this.lblProjectName.AutoSize = true;
            this.lblProjectName.Location = new System.Drawing.Point(10, 22);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.Size = new System.Drawing.Size(71, 13);
            this.lblProjectName.TabIndex = 0;
            this.lblProjectName.Text = "Project Name";
            // 
            // grpColorFormat
            // 
            this.grpColorFormat.Controls.Add(this.rboRGB);
            this.grpColorFormat.Controls.Add(this.rboCMY);
            this.grpColorFormat.Location = new System.Drawing.Point(49, 129);
            this.grpColorFormat.Name = "grpColorFormat";
            this.grpColorFormat.Size = new System.Drawing.Size(391, 74);
            this.grpColorFormat.TabIndex = 5;
            this.grpColorFormat.TabStop = false;
            this.grpColorFormat.Text = "groupBox1";
            // 
            // rboRGB
            // 
            this.rboRGB.AutoSize = true;
            this.rboRGB.Location = new System.Drawing.Point(23, 29);
            this.rboRGB.Name = "rboRGB";
            this.rboRGB.Size = new System.Drawing.Size(85, 17);
            this.rboRGB.TabIndex = 0;
            this.rboRGB.TabStop = true;
            this.rboRGB.Text = "radioButton1";
            this.rboRGB.UseVisualStyleBackColor = true;
            this.rboRGB.CheckedChanged += new System.EventHandler(this.rboRGB_CheckedChanged);
            // 
            // rboCMY
            // 
            this.rboCMY.AutoSize = true;
            this.rboCMY.Location = new System.Drawing.Point(212, 29);
            this.rboCMY.Name = "rboCMY";
            this.rboCMY.Size = new System.Drawing.Size(85, 17);
            this.rboCMY.TabIndex = 0;
            this.rboCMY.TabStop = true;
            this.rboCMY.Text = "radioButton1";
            this.rboCMY.UseVisualStyleBackColor = true;
            this.rboCMY.CheckedChanged += new System.EventHandler(this.rboCMY_CheckedChanged);
            // 
            // grpValueFormat
            // 
            this.grpValueFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpValueFormat.Controls.Add(this.rboHexaDecimal);
            this.grpValueFormat.Controls.Add(this.rboDecimal);
            this.grpValueFormat.Location = new System.Drawing.Point(520, 129);
            this.grpValueFormat.Name = "grpValueFormat";
            this.grpValueFormat.Size = new System.Drawing.Size(272, 74);
            this.grpValueFormat.TabIndex = 6;
            this.grpValueFormat.TabStop = false;
            this.grpValueFormat.Text = "groupBox1";
            // 
            // rboHexaDecimal
            // 
            this.rboHexaDecimal.AutoSize = true;
            this.rboHexaDecimal.Location = new System.Drawing.Point(164, 29);
            this.rboHexaDecimal.Name = "rboHexaDecimal";
            this.rboHexaDecimal.Size = new System.Drawing.Size(85, 17);
            this.rboHexaDecimal.TabIndex = 0;
            this.rboHexaDecimal.TabStop = true;
            this.rboHexaDecimal.Text = "radioButton1";
            this.rboHexaDecimal.UseVisualStyleBackColor = true;
            this.rboHexaDecimal.CheckedChanged += new System.EventHandler(this.rboHexaDecimal_CheckedChanged);
            // 
            // rboDecimal
            // 
            this.rboDecimal.AutoSize = true;
            this.rboDecimal.Location = new System.Drawing.Point(20, 29);
            this.rboDecimal.Name = "rboDecimal";
            this.rboDecimal.Size = new System.Drawing.Size(85, 17);
            this.rboDecimal.TabIndex = 0;
            this.rboDecimal.TabStop = true;
            this.rboDecimal.Text = "radioButton1";
            this.rboDecimal.UseVisualStyleBackColor = true;
            this.rboDecimal.CheckedChanged += new System.EventHandler(this.rboDecimal_CheckedChanged);
            // 
            // dgrConfiguration
            // 
            this.dgrConfiguration.AllowUserToAddRows = false;
            this.dgrConfiguration.AllowUserToDeleteRows = false;
            this.dgrConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgrConfiguration.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgrConfiguration.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgrConfiguration.Location = new System.Drawing.Point(49, 226);
            this.dgrConfiguration.Name = "dgrConfiguration";
            this.dgrConfiguration.Size = new System.Drawing.Size(743, 380);
            this.dgrConfiguration.TabIndex = 7;
            this.dgrConfiguration.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgrConfiguration_CellValueChanged);
            this.dgrConfiguration.Leave += new System.EventHandler(this.dgrConfiguration_Leave);
            this.dgrConfiguration.MouseLeave += new System.EventHandler(this.dgrConfiguration_MouseLeave);
            this.dgrConfiguration.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgrConfiguration_EditingControlShowing);
            this.dgrConfiguration.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgrConfiguration_KeyDown);
            this.dgrConfiguration.DataSourceChanged += new System.EventHandler(this.dgrConfiguration_DataSourceChanged);
            // 
            // tstDisclaimer
            // 
            this.tstDisclaimer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tstDisclaimer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tstDisclaimer.Name = "tstDisclaimer";
            this.tstDisclaimer.Size = new System.Drawing.Size(14, 17);
            this.tstDisclaimer.Text = "1";
            // 
            // tstLabel
            // 
            this.tstLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tstLabel.Name = "tstLabel";
            this.tstLabel.Size = new System.Drawing.Size(13, 17);
            this.tstLabel.Text = "2";
            // 
            // tstStatus
            // 
            this.tstStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstDisclaimer,
            this.tstLabel,
            this.tstSpace,
            this.tstRevision});
            this.tstStatus.Location = new System.Drawing.Point(0, 644);
            this.tstStatus.Name = "tstStatus";
            this.tstStatus.Size = new System.Drawing.Size(850, 22);
            this.tstStatus.TabIndex = 3;
            this.tstStatus.Text = "StatusStrip";
            // 
            // tstSpace
            // 
            this.tstSpace.AutoSize = false;
            this.tstSpace.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tstSpace.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tstSpace.Name = "tstSpace";
            this.tstSpace.Size = new System.Drawing.Size(74, 17);
            this.tstSpace.Text = "                ";
            // 
            // tstRevision
            // 
            this.tstRevision.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tstRevision.Name = "tstRevision";
            this.tstRevision.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tstRevision.Size = new System.Drawing.Size(26, 17);
            this.tstRevision.Text = "Rev";
            // 
            // frmMainPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(750, 0);
            this.ClientSize = new System.Drawing.Size(850, 666);
            this.Controls.Add(this.dgrConfiguration);
            this.Controls.Add(this.grpValueFormat);
            this.Controls.Add(this.grpColorFormat);
            this.Controls.Add(this.pnlProjectName);
            this.Controls.Add(this.tstStatus);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMainPage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmMainPage_Load);
            this.Activated += new System.EventHandler(this.frmMainPage_Activated);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.pnlProjectName.ResumeLayout(false);
            this.pnlProjectName.PerformLayout();
            this.grpColorFormat.ResumeLayout(false);
            this.grpColorFormat.PerformLayout();
            this.grpValueFormat.ResumeLayout(false);
            this.grpValueFormat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrConfiguration)).EndInit();
            this.tstStatus.ResumeLayout(false);
            this.tstStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuFileNew;
        private System.Windows.Forms.ToolStripMenuItem mnuFileOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mnuFileSave;
        private System.Windows.Forms.ToolStripMenuItem mnuFileSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem mnuFileExit;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tstNew;
        private System.Windows.Forms.ToolStripButton tstOpen;
        private System.Windows.Forms.ToolStripButton tstSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuFileDefault;
        private System.Windows.Forms.Panel pnlProjectName;
        private System.Windows.Forms.TextBox txtProjectName;
        private System.Windows.Forms.Label lblProjectName;
        private System.Windows.Forms.GroupBox grpColorFormat;
        private System.Windows.Forms.GroupBox grpValueFormat;
        private System.Windows.Forms.RadioButton rboRGB;
        private System.Windows.Forms.RadioButton rboCMY;
        private System.Windows.Forms.RadioButton rboHexaDecimal;
        private System.Windows.Forms.RadioButton rboDecimal;
        private System.Windows.Forms.DataGridView dgrConfiguration;
        private System.Windows.Forms.ToolStripMenuItem mnuTransfer;
        private System.Windows.Forms.ToolStripMenuItem mnuInterpolate;
        private System.Windows.Forms.ToolStripMenuItem mnuTest;
        private System.Windows.Forms.ToolStripMenuItem helpMenu;
        private System.Windows.Forms.ToolStripButton tstTransfer;
        private System.Windows.Forms.ToolStripStatusLabel tstDisclaimer;
        private System.Windows.Forms.ToolStripStatusLabel tstLabel;
        private System.Windows.Forms.StatusStrip tstStatus;
        private System.Windows.Forms.ToolStripStatusLabel tstRevision;
        private System.Windows.Forms.ToolStripStatusLabel tstSpace;
        private System.Windows.Forms.Label lblTechSupportInt;
        private System.Windows.Forms.Label lblTechSupportUS;
        private System.Windows.Forms.LinkLabel lnkBelridor;
    }
}
