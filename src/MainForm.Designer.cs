namespace ReAlchemy
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.label1 = new System.Windows.Forms.Label();
            this.btSetIngredients = new System.Windows.Forms.Button();
            this.lblICount = new System.Windows.Forms.Label();
            this.btFill = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lblPotionName = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblValue = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmsAdvOptions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiMessage = new System.Windows.Forms.ToolStripMenuItem();
            this.tssSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiUseOverrides = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPriorities = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiImport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReport = new System.Windows.Forms.ToolStripMenuItem();
            this.lblStatus = new System.Windows.Forms.Label();
            this.progCalc = new System.Windows.Forms.ProgressBar();
            this.button1 = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbFilterFavourites = new System.Windows.Forms.CheckBox();
            this.tboxFValue = new System.Windows.Forms.TextBox();
            this.cboxFValueOp = new System.Windows.Forms.ComboBox();
            this.lblFValue = new System.Windows.Forms.Label();
            this.tboxFEffCVal = new System.Windows.Forms.TextBox();
            this.cboxFEffCOp = new System.Windows.Forms.ComboBox();
            this.lblFEffCount = new System.Windows.Forms.Label();
            this.cboxFIngrCount = new System.Windows.Forms.ComboBox();
            this.lblFIngrCount = new System.Windows.Forms.Label();
            this.btnFRemEff = new System.Windows.Forms.Button();
            this.btnFClrEff = new System.Windows.Forms.Button();
            this.btnFAddEffE = new System.Windows.Forms.Button();
            this.btnFAddEff = new System.Windows.Forms.Button();
            this.lboxEffFilters = new System.Windows.Forms.ListBox();
            this.btnFAddIngrE = new System.Windows.Forms.Button();
            this.btnFClrIngr = new System.Windows.Forms.Button();
            this.btnFRemIngr = new System.Windows.Forms.Button();
            this.btnFAddIngr = new System.Windows.Forms.Button();
            this.lboxIngrFilters = new System.Windows.Forms.ListBox();
            this.cboxEffKindFilter = new System.Windows.Forms.ComboBox();
            this.lblEffKindFilter = new System.Windows.Forms.Label();
            this.tboxEffectFilter = new System.Windows.Forms.TextBox();
            this.lblEffectFilter = new System.Windows.Forms.Label();
            this.btnClearFilters = new System.Windows.Forms.Button();
            this.btnApplyFilters = new System.Windows.Forms.Button();
            this.tboxIngrFilter = new System.Windows.Forms.TextBox();
            this.lblIngrFilter = new System.Windows.Forms.Label();
            this.tboxNameFilter = new System.Windows.Forms.TextBox();
            this.lblNameFilter = new System.Windows.Forms.Label();
            this.olvRecipes = new BrightIdeasSoftware.VirtualObjectListView();
            this.olvcFavourite = new BrightIdeasSoftware.OLVColumn();
            this.olvcName = new BrightIdeasSoftware.OLVColumn();
            this.olvcIngredients = new BrightIdeasSoftware.OLVColumn();
            this.olvcIngrCount = new BrightIdeasSoftware.OLVColumn();
            this.olvcEffects = new BrightIdeasSoftware.OLVColumn();
            this.olvcEffectCount = new BrightIdeasSoftware.OLVColumn();
            this.olvcValue = new BrightIdeasSoftware.OLVColumn();
            this.olvcPotionCount = new BrightIdeasSoftware.OLVColumn();
            this.olvcTotalValue = new BrightIdeasSoftware.OLVColumn();
            this.olvMakeOne = new BrightIdeasSoftware.OLVColumn();
            this.olvcMake = new BrightIdeasSoftware.OLVColumn();
            this.imgListFavourites = new System.Windows.Forms.ImageList(this.components);
            this.imgListCollapse = new System.Windows.Forms.ImageList(this.components);
            this.lblFilterSH = new System.Windows.Forms.Label();
            this.olvSelEffects = new BrightIdeasSoftware.ObjectListView();
            this.olvcEffectName = new BrightIdeasSoftware.OLVColumn();
            this.olvcEffectDescription = new BrightIdeasSoftware.OLVColumn();
            this.olvcIngrWin = new BrightIdeasSoftware.OLVColumn();
            this.olvSwapPair = new BrightIdeasSoftware.OLVColumn();
            this.ttHelp = new System.Windows.Forms.ToolTip(this.components);
            this.cbPPurification = new System.Windows.Forms.CheckBox();
            this.cbPImpPoisons = new System.Windows.Forms.CheckBox();
            this.cbPImpElixirs = new System.Windows.Forms.CheckBox();
            this.lblPLoreLevel = new System.Windows.Forms.Label();
            this.lblPFortifyAlch = new System.Windows.Forms.Label();
            this.lblPAlchLevel = new System.Windows.Forms.Label();
            this.olvIngredients = new BrightIdeasSoftware.ObjectListView();
            this.olvcIngredient = new BrightIdeasSoftware.OLVColumn();
            this.btLoadScribed = new System.Windows.Forms.Button();
            this.fBrowseScribed = new System.Windows.Forms.FolderBrowserDialog();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setLoadScribedLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createDesktopShortcutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClearFavorites = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vanillaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enderalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabCStats = new System.Windows.Forms.TabControl();
            this.tpVanilla = new System.Windows.Forms.TabPage();
            this.cbPPhysician = new System.Windows.Forms.CheckBox();
            this.cboxPLoreLevel = new System.Windows.Forms.ComboBox();
            this.tboxPFortifyAlch = new System.Windows.Forms.TextBox();
            this.tboxPAlchLevel = new System.Windows.Forms.TextBox();
            this.tpEnderal = new System.Windows.Forms.TabPage();
            this.cbEPPurity = new System.Windows.Forms.CheckBox();
            this.cbEPMasterBrewer = new System.Windows.Forms.CheckBox();
            this.cbEPPoisonCook = new System.Windows.Forms.CheckBox();
            this.lblEPOintmentLore = new System.Windows.Forms.Label();
            this.cboxEPOintmentLore = new System.Windows.Forms.ComboBox();
            this.lblEPFortifyAlchemy = new System.Windows.Forms.Label();
            this.tboxEPFortifyAlch = new System.Windows.Forms.TextBox();
            this.lblEPAlchLevel = new System.Windows.Forms.Label();
            this.tboxEPAlchLevel = new System.Windows.Forms.TextBox();
            this.cmsRecipeDrop = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiMakeOne = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMakeAmount = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMakeAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiCopyToClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUnsort = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsAdvOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvRecipes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvSelEffects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvIngredients)).BeginInit();
            this.mainMenu.SuspendLayout();
            this.tabCStats.SuspendLayout();
            this.tpVanilla.SuspendLayout();
            this.tpEnderal.SuspendLayout();
            this.cmsRecipeDrop.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 400);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Ingredients used:";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // btSetIngredients
            // 
            this.btSetIngredients.Location = new System.Drawing.Point(15, 25);
            this.btSetIngredients.Name = "btSetIngredients";
            this.btSetIngredients.Size = new System.Drawing.Size(139, 23);
            this.btSetIngredients.TabIndex = 1;
            this.btSetIngredients.Text = "Set Ingredients";
            this.btSetIngredients.UseVisualStyleBackColor = true;
            this.btSetIngredients.Click += new System.EventHandler(this.btSetIngredients_Click);
            // 
            // lblICount
            // 
            this.lblICount.AutoSize = true;
            this.lblICount.Location = new System.Drawing.Point(106, 400);
            this.lblICount.Name = "lblICount";
            this.lblICount.Size = new System.Drawing.Size(48, 13);
            this.lblICount.TabIndex = 2;
            this.lblICount.Text = "lblICount";
            // 
            // btFill
            // 
            this.btFill.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btFill.Location = new System.Drawing.Point(21, 336);
            this.btFill.Name = "btFill";
            this.btFill.Size = new System.Drawing.Size(139, 53);
            this.btFill.TabIndex = 4;
            this.btFill.Text = "Find Recipes / Update";
            this.btFill.UseVisualStyleBackColor = true;
            this.btFill.Click += new System.EventHandler(this.btFill_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(182, 398);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 20);
            this.label2.TabIndex = 6;
            this.label2.Text = "Name:";
            // 
            // lblPotionName
            // 
            this.lblPotionName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPotionName.AutoSize = false;
            this.lblPotionName.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblPotionName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPotionName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPotionName.Location = new System.Drawing.Point(240, 395);
            this.lblPotionName.Name = "lblPotionName";
            this.lblPotionName.Size = new System.Drawing.Size(420, 26);
            this.lblPotionName.TabIndex = 7;
            this.lblPotionName.Text = "-";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(963, 399);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 20);
            this.label5.TabIndex = 12;
            this.label5.Text = "Value:";
            // 
            // lblValue
            // 
            this.lblValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblValue.AutoSize = false;
            this.lblValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValue.Location = new System.Drawing.Point(1023, 395);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(80, 26);
            this.lblValue.TabIndex = 13;
            this.lblValue.Text = "-";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.ContextMenuStrip = this.cmsAdvOptions;
            this.label6.Location = new System.Drawing.Point(175, 548);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Status:";
            // 
            // cmsAdvOptions
            // 
            this.cmsAdvOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiMessage,
            this.tssSeparator1,
            this.tsmiUseOverrides,
            this.tsmiPriorities,
            this.tsmiImport,
            this.tsmiReport});
            this.cmsAdvOptions.Name = "cmsAdvOptions";
            this.cmsAdvOptions.Size = new System.Drawing.Size(228, 120);
            // 
            // tsmiMessage
            // 
            this.tsmiMessage.Name = "tsmiMessage";
            this.tsmiMessage.Size = new System.Drawing.Size(227, 22);
            this.tsmiMessage.Text = "These Are Advanced Options";
            this.tsmiMessage.ToolTipText = "Be careful Please, you CAN \r\nscrew up things easily!";
            // 
            // tssSeparator1
            // 
            this.tssSeparator1.Name = "tssSeparator1";
            this.tssSeparator1.Size = new System.Drawing.Size(224, 6);
            // 
            // tsmiUseOverrides
            // 
            this.tsmiUseOverrides.Name = "tsmiUseOverrides";
            this.tsmiUseOverrides.Size = new System.Drawing.Size(227, 22);
            this.tsmiUseOverrides.Text = "Use manual order overrides";
            this.tsmiUseOverrides.Click += new System.EventHandler(this.tsmiUseOverrides_Click);
            // 
            // tsmiPriorities
            // 
            this.tsmiPriorities.Name = "tsmiPriorities";
            this.tsmiPriorities.Size = new System.Drawing.Size(227, 22);
            this.tsmiPriorities.Text = "Modify Priorities";
            this.tsmiPriorities.Click += new System.EventHandler(this.tsmiPriorities_Click);
            // 
            // tsmiImport
            // 
            this.tsmiImport.Name = "tsmiImport";
            this.tsmiImport.Size = new System.Drawing.Size(227, 22);
            this.tsmiImport.Text = "Import JSON";
            this.tsmiImport.Click += new System.EventHandler(this.tsmiImport_Click);
            // 
            // tsmiReport
            // 
            this.tsmiReport.Name = "tsmiReport";
            this.tsmiReport.Size = new System.Drawing.Size(227, 22);
            this.tsmiReport.Text = "Report";
            this.tsmiReport.Click += new System.EventHandler(this.tsmiReport_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(221, 548);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(34, 13);
            this.lblStatus.TabIndex = 16;
            this.lblStatus.Text = "no list";
            // 
            // progCalc
            // 
            this.progCalc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progCalc.Location = new System.Drawing.Point(392, 539);
            this.progCalc.Name = "progCalc";
            this.progCalc.Size = new System.Drawing.Size(749, 23);
            this.progCalc.TabIndex = 17;
            this.progCalc.Visible = false;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.Location = new System.Drawing.Point(21, 538);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(140, 23);
            this.button1.TabIndex = 29;
            this.button1.Text = "Exit";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(175, 48);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.olvRecipes);
            this.splitContainer1.Size = new System.Drawing.Size(969, 344);
            this.splitContainer1.SplitterDistance = 124;
            this.splitContainer1.TabIndex = 31;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.cbFilterFavourites);
            this.panel2.Controls.Add(this.tboxFValue);
            this.panel2.Controls.Add(this.cboxFValueOp);
            this.panel2.Controls.Add(this.lblFValue);
            this.panel2.Controls.Add(this.tboxFEffCVal);
            this.panel2.Controls.Add(this.cboxFEffCOp);
            this.panel2.Controls.Add(this.lblFEffCount);
            this.panel2.Controls.Add(this.cboxFIngrCount);
            this.panel2.Controls.Add(this.lblFIngrCount);
            this.panel2.Controls.Add(this.btnFRemEff);
            this.panel2.Controls.Add(this.btnFClrEff);
            this.panel2.Controls.Add(this.btnFAddEffE);
            this.panel2.Controls.Add(this.btnFAddEff);
            this.panel2.Controls.Add(this.lboxEffFilters);
            this.panel2.Controls.Add(this.btnFAddIngrE);
            this.panel2.Controls.Add(this.btnFClrIngr);
            this.panel2.Controls.Add(this.btnFRemIngr);
            this.panel2.Controls.Add(this.btnFAddIngr);
            this.panel2.Controls.Add(this.lboxIngrFilters);
            this.panel2.Controls.Add(this.cboxEffKindFilter);
            this.panel2.Controls.Add(this.lblEffKindFilter);
            this.panel2.Controls.Add(this.tboxEffectFilter);
            this.panel2.Controls.Add(this.lblEffectFilter);
            this.panel2.Controls.Add(this.btnClearFilters);
            this.panel2.Controls.Add(this.btnApplyFilters);
            this.panel2.Controls.Add(this.tboxIngrFilter);
            this.panel2.Controls.Add(this.lblIngrFilter);
            this.panel2.Controls.Add(this.tboxNameFilter);
            this.panel2.Controls.Add(this.lblNameFilter);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(969, 124);
            this.panel2.TabIndex = 33;
            this.panel2.Enter += new System.EventHandler(this.OnFilterBoxEnter);
            this.panel2.Leave += new System.EventHandler(this.OnFilterBoxLeave);
            // 
            // cbFilterFavourites
            // 
            this.cbFilterFavourites.AutoSize = true;
            this.cbFilterFavourites.Location = new System.Drawing.Point(549, 94);
            this.cbFilterFavourites.Name = "cbFilterFavourites";
            this.cbFilterFavourites.Size = new System.Drawing.Size(99, 17);
            this.cbFilterFavourites.TabIndex = 78;
            this.cbFilterFavourites.Text = "Only Favourites";
            this.cbFilterFavourites.UseVisualStyleBackColor = true;
            this.cbFilterFavourites.CheckedChanged += new System.EventHandler(this.cbFilterFavourites_CheckedChanged);
            // 
            // tboxFValue
            // 
            this.tboxFValue.Location = new System.Drawing.Point(597, 67);
            this.tboxFValue.Name = "tboxFValue";
            this.tboxFValue.Size = new System.Drawing.Size(48, 20);
            this.tboxFValue.TabIndex = 77;
            this.tboxFValue.Text = "0";
            this.tboxFValue.TextChanged += new System.EventHandler(this.tboxFValue_TextChanged);
            this.tboxFValue.Validating += new System.ComponentModel.CancelEventHandler(this.tboxFValue_Validating);
            // 
            // cboxFValueOp
            // 
            this.cboxFValueOp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxFValueOp.FormattingEnabled = true;
            this.cboxFValueOp.Items.AddRange(new object[] {
            "Any",
            "=",
            "<=",
            ">="});
            this.cboxFValueOp.Location = new System.Drawing.Point(549, 66);
            this.cboxFValueOp.Name = "cboxFValueOp";
            this.cboxFValueOp.Size = new System.Drawing.Size(42, 21);
            this.cboxFValueOp.TabIndex = 76;
            this.cboxFValueOp.SelectedIndexChanged += new System.EventHandler(this.cboxFValueOp_SelectedIndexChanged);
            // 
            // lblFValue
            // 
            this.lblFValue.AutoSize = true;
            this.lblFValue.Location = new System.Drawing.Point(546, 47);
            this.lblFValue.Name = "lblFValue";
            this.lblFValue.Size = new System.Drawing.Size(37, 13);
            this.lblFValue.TabIndex = 75;
            this.lblFValue.Text = "Value:";
            this.ttHelp.SetToolTip(this.lblFValue, "Filter by potion value and operand.");
            // 
            // tboxFEffCVal
            // 
            this.tboxFEffCVal.Location = new System.Drawing.Point(597, 23);
            this.tboxFEffCVal.Name = "tboxFEffCVal";
            this.tboxFEffCVal.Size = new System.Drawing.Size(48, 20);
            this.tboxFEffCVal.TabIndex = 74;
            this.tboxFEffCVal.Text = "1";
            this.tboxFEffCVal.TextChanged += new System.EventHandler(this.tboxFEffCVal_TextChanged);
            this.tboxFEffCVal.Validating += new System.ComponentModel.CancelEventHandler(this.tboxFEffCVal_Validating);
            // 
            // cboxFEffCOp
            // 
            this.cboxFEffCOp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxFEffCOp.FormattingEnabled = true;
            this.cboxFEffCOp.Items.AddRange(new object[] {
            "Any",
            "=",
            "<=",
            ">="});
            this.cboxFEffCOp.Location = new System.Drawing.Point(549, 22);
            this.cboxFEffCOp.Name = "cboxFEffCOp";
            this.cboxFEffCOp.Size = new System.Drawing.Size(42, 21);
            this.cboxFEffCOp.TabIndex = 73;
            this.cboxFEffCOp.SelectedIndexChanged += new System.EventHandler(this.cboxFEffCOp_SelectedIndexChanged);
            // 
            // lblFEffCount
            // 
            this.lblFEffCount.AutoSize = true;
            this.lblFEffCount.Location = new System.Drawing.Point(545, 4);
            this.lblFEffCount.Name = "lblFEffCount";
            this.lblFEffCount.Size = new System.Drawing.Size(69, 13);
            this.lblFEffCount.TabIndex = 72;
            this.lblFEffCount.Text = "Effect Count:";
            this.ttHelp.SetToolTip(this.lblFEffCount, "Filter by effect count  and operand (more, less, equal)");
            // 
            // cboxFIngrCount
            // 
            this.cboxFIngrCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxFIngrCount.FormattingEnabled = true;
            this.cboxFIngrCount.Items.AddRange(new object[] {
            "Any",
            "2",
            "3"});
            this.cboxFIngrCount.Location = new System.Drawing.Point(6, 98);
            this.cboxFIngrCount.Name = "cboxFIngrCount";
            this.cboxFIngrCount.Size = new System.Drawing.Size(85, 21);
            this.cboxFIngrCount.TabIndex = 71;
            this.cboxFIngrCount.SelectedIndexChanged += new System.EventHandler(this.cboxFIngrCount_SelectedIndexChanged);
            // 
            // lblFIngrCount
            // 
            this.lblFIngrCount.AutoSize = true;
            this.lblFIngrCount.Location = new System.Drawing.Point(3, 83);
            this.lblFIngrCount.Name = "lblFIngrCount";
            this.lblFIngrCount.Size = new System.Drawing.Size(88, 13);
            this.lblFIngrCount.TabIndex = 70;
            this.lblFIngrCount.Text = "Ingredient Count:";
            this.ttHelp.SetToolTip(this.lblFIngrCount, "How many ingredients must be used in making a potion.");
            // 
            // btnFRemEff
            // 
            this.btnFRemEff.Location = new System.Drawing.Point(503, 93);
            this.btnFRemEff.Name = "btnFRemEff";
            this.btnFRemEff.Size = new System.Drawing.Size(37, 23);
            this.btnFRemEff.TabIndex = 69;
            this.btnFRemEff.Text = "Del";
            this.btnFRemEff.UseVisualStyleBackColor = true;
            this.btnFRemEff.Click += new System.EventHandler(this.btnFRemEff_Click);
            // 
            // btnFClrEff
            // 
            this.btnFClrEff.Location = new System.Drawing.Point(503, 64);
            this.btnFClrEff.Name = "btnFClrEff";
            this.btnFClrEff.Size = new System.Drawing.Size(37, 23);
            this.btnFClrEff.TabIndex = 68;
            this.btnFClrEff.Text = "Clr";
            this.btnFClrEff.UseVisualStyleBackColor = true;
            this.btnFClrEff.Click += new System.EventHandler(this.btnFClrEff_Click);
            // 
            // btnFAddEffE
            // 
            this.btnFAddEffE.Location = new System.Drawing.Point(503, 28);
            this.btnFAddEffE.Name = "btnFAddEffE";
            this.btnFAddEffE.Size = new System.Drawing.Size(36, 23);
            this.btnFAddEffE.TabIndex = 67;
            this.btnFAddEffE.Text = "Ex.";
            this.btnFAddEffE.UseVisualStyleBackColor = true;
            this.btnFAddEffE.Click += new System.EventHandler(this.btnFAddEff_Click);
            // 
            // btnFAddEff
            // 
            this.btnFAddEff.Location = new System.Drawing.Point(503, 4);
            this.btnFAddEff.Name = "btnFAddEff";
            this.btnFAddEff.Size = new System.Drawing.Size(36, 23);
            this.btnFAddEff.TabIndex = 66;
            this.btnFAddEff.Text = "Inc.";
            this.btnFAddEff.UseVisualStyleBackColor = true;
            this.btnFAddEff.Click += new System.EventHandler(this.btnFAddEff_Click);
            // 
            // lboxEffFilters
            // 
            this.lboxEffFilters.FormattingEnabled = true;
            this.lboxEffFilters.Location = new System.Drawing.Point(356, 47);
            this.lboxEffFilters.Name = "lboxEffFilters";
            this.lboxEffFilters.Size = new System.Drawing.Size(140, 69);
            this.lboxEffFilters.TabIndex = 65;
            this.lboxEffFilters.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lboxEffFilters_KeyDown);
            // 
            // btnFAddIngrE
            // 
            this.btnFAddIngrE.Location = new System.Drawing.Point(312, 28);
            this.btnFAddIngrE.Name = "btnFAddIngrE";
            this.btnFAddIngrE.Size = new System.Drawing.Size(38, 23);
            this.btnFAddIngrE.TabIndex = 64;
            this.btnFAddIngrE.Text = "Ex.";
            this.btnFAddIngrE.UseVisualStyleBackColor = true;
            this.btnFAddIngrE.Click += new System.EventHandler(this.btnFAddIngr_Click);
            // 
            // btnFClrIngr
            // 
            this.btnFClrIngr.Location = new System.Drawing.Point(311, 64);
            this.btnFClrIngr.Name = "btnFClrIngr";
            this.btnFClrIngr.Size = new System.Drawing.Size(38, 23);
            this.btnFClrIngr.TabIndex = 63;
            this.btnFClrIngr.Text = "Clr";
            this.btnFClrIngr.UseVisualStyleBackColor = true;
            this.btnFClrIngr.Click += new System.EventHandler(this.btnFClrIngr_Click);
            // 
            // btnFRemIngr
            // 
            this.btnFRemIngr.Location = new System.Drawing.Point(311, 93);
            this.btnFRemIngr.Name = "btnFRemIngr";
            this.btnFRemIngr.Size = new System.Drawing.Size(38, 23);
            this.btnFRemIngr.TabIndex = 62;
            this.btnFRemIngr.Text = "Del";
            this.btnFRemIngr.UseVisualStyleBackColor = true;
            this.btnFRemIngr.Click += new System.EventHandler(this.btnFRemIngr_Click);
            // 
            // btnFAddIngr
            // 
            this.btnFAddIngr.Location = new System.Drawing.Point(311, 4);
            this.btnFAddIngr.Name = "btnFAddIngr";
            this.btnFAddIngr.Size = new System.Drawing.Size(39, 23);
            this.btnFAddIngr.TabIndex = 61;
            this.btnFAddIngr.Text = "Inc.";
            this.btnFAddIngr.UseVisualStyleBackColor = true;
            this.btnFAddIngr.Click += new System.EventHandler(this.btnFAddIngr_Click);
            // 
            // lboxIngrFilters
            // 
            this.lboxIngrFilters.FormattingEnabled = true;
            this.lboxIngrFilters.Location = new System.Drawing.Point(161, 47);
            this.lboxIngrFilters.Name = "lboxIngrFilters";
            this.lboxIngrFilters.Size = new System.Drawing.Size(144, 69);
            this.lboxIngrFilters.TabIndex = 60;
            this.lboxIngrFilters.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lboxIngrFilters_KeyDown);
            // 
            // cboxEffKindFilter
            // 
            this.cboxEffKindFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxEffKindFilter.FormattingEnabled = true;
            this.cboxEffKindFilter.Items.AddRange(new object[] {
            "All",
            "Potions",
            "Pure Potions",
            "Have Positives",
            "Poisons",
            "Pure Poisons",
            "Have Negatives"});
            this.cboxEffKindFilter.Location = new System.Drawing.Point(6, 59);
            this.cboxEffKindFilter.Name = "cboxEffKindFilter";
            this.cboxEffKindFilter.Size = new System.Drawing.Size(149, 21);
            this.cboxEffKindFilter.TabIndex = 59;
            this.cboxEffKindFilter.SelectedIndexChanged += new System.EventHandler(this.cboxEffKindFilter_SelectedIndexChanged);
            // 
            // lblEffKindFilter
            // 
            this.lblEffKindFilter.AutoSize = true;
            this.lblEffKindFilter.Location = new System.Drawing.Point(3, 43);
            this.lblEffKindFilter.Name = "lblEffKindFilter";
            this.lblEffKindFilter.Size = new System.Drawing.Size(79, 13);
            this.lblEffKindFilter.TabIndex = 58;
            this.lblEffKindFilter.Text = "Kind of Effects:";
            this.ttHelp.SetToolTip(this.lblEffKindFilter, "Choose what kind of effects you want to show.");
            // 
            // tboxEffectFilter
            // 
            this.tboxEffectFilter.Location = new System.Drawing.Point(356, 20);
            this.tboxEffectFilter.Name = "tboxEffectFilter";
            this.tboxEffectFilter.Size = new System.Drawing.Size(141, 20);
            this.tboxEffectFilter.TabIndex = 57;
            this.tboxEffectFilter.Enter += new System.EventHandler(this.tboxEffectFilter_Enter);
            this.tboxEffectFilter.Leave += new System.EventHandler(this.tboxEffectFilter_Leave);
            // 
            // lblEffectFilter
            // 
            this.lblEffectFilter.AutoSize = true;
            this.lblEffectFilter.Location = new System.Drawing.Point(353, 4);
            this.lblEffectFilter.Name = "lblEffectFilter";
            this.lblEffectFilter.Size = new System.Drawing.Size(53, 13);
            this.lblEffectFilter.TabIndex = 56;
            this.lblEffectFilter.Text = "By Effect:";
            this.ttHelp.SetToolTip(this.lblEffectFilter, "Filter by specific effect.\r\nInclude or Exclude options available.");
            // 
            // btnClearFilters
            // 
            this.btnClearFilters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearFilters.Enabled = false;
            this.btnClearFilters.Location = new System.Drawing.Point(872, 57);
            this.btnClearFilters.Name = "btnClearFilters";
            this.btnClearFilters.Size = new System.Drawing.Size(92, 36);
            this.btnClearFilters.TabIndex = 55;
            this.btnClearFilters.Text = "Clear Filters";
            this.btnClearFilters.UseVisualStyleBackColor = true;
            this.btnClearFilters.Click += new System.EventHandler(this.btnClearFilters_Click);
            // 
            // btnApplyFilters
            // 
            this.btnApplyFilters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApplyFilters.Enabled = false;
            this.btnApplyFilters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApplyFilters.Location = new System.Drawing.Point(872, 15);
            this.btnApplyFilters.Name = "btnApplyFilters";
            this.btnApplyFilters.Size = new System.Drawing.Size(92, 36);
            this.btnApplyFilters.TabIndex = 54;
            this.btnApplyFilters.Text = "Apply Filters";
            this.btnApplyFilters.UseVisualStyleBackColor = true;
            this.btnApplyFilters.Click += new System.EventHandler(this.btnApplyFilters_Click);
            // 
            // tboxIngrFilter
            // 
            this.tboxIngrFilter.Location = new System.Drawing.Point(161, 20);
            this.tboxIngrFilter.Name = "tboxIngrFilter";
            this.tboxIngrFilter.Size = new System.Drawing.Size(144, 20);
            this.tboxIngrFilter.TabIndex = 53;
            this.tboxIngrFilter.TextChanged += new System.EventHandler(this.tboxIngrFilter_TextChanged);
            this.tboxIngrFilter.Enter += new System.EventHandler(this.OnFilterIngrEnter);
            this.tboxIngrFilter.Leave += new System.EventHandler(this.OnFilterIngrLeave);
            // 
            // lblIngrFilter
            // 
            this.lblIngrFilter.AutoSize = true;
            this.lblIngrFilter.Location = new System.Drawing.Point(158, 4);
            this.lblIngrFilter.Name = "lblIngrFilter";
            this.lblIngrFilter.Size = new System.Drawing.Size(72, 13);
            this.lblIngrFilter.TabIndex = 52;
            this.lblIngrFilter.Text = "By Ingredient:";
            this.ttHelp.SetToolTip(this.lblIngrFilter, "Type here to find ingredient.\r\nPress \"Inc.\" - \"Include\" button if you want\r\nit to be in all listed potions.\r\nPress \"Ex.\" - \"Exclude\" button to filter out\r\nall potions that have this ingredient.");
            // 
            // tboxNameFilter
            // 
            this.tboxNameFilter.Location = new System.Drawing.Point(6, 20);
            this.tboxNameFilter.Name = "tboxNameFilter";
            this.tboxNameFilter.Size = new System.Drawing.Size(149, 20);
            this.tboxNameFilter.TabIndex = 51;
            this.tboxNameFilter.TextChanged += new System.EventHandler(this.tboxNameFilter_TextChanged);
            // 
            // lblNameFilter
            // 
            this.lblNameFilter.AutoSize = true;
            this.lblNameFilter.Location = new System.Drawing.Point(3, 4);
            this.lblNameFilter.Name = "lblNameFilter";
            this.lblNameFilter.Size = new System.Drawing.Size(53, 13);
            this.lblNameFilter.TabIndex = 50;
            this.lblNameFilter.Text = "By Name:";
            this.ttHelp.SetToolTip(this.lblNameFilter, "Show only potions containing\r\nthis string in their name.");
            // 
            // olvRecipes
            // 
            this.olvRecipes.AllColumns.Add(this.olvcFavourite);
            this.olvRecipes.AllColumns.Add(this.olvcName);
            this.olvRecipes.AllColumns.Add(this.olvcIngredients);
            this.olvRecipes.AllColumns.Add(this.olvcIngrCount);
            this.olvRecipes.AllColumns.Add(this.olvcEffects);
            this.olvRecipes.AllColumns.Add(this.olvcEffectCount);
            this.olvRecipes.AllColumns.Add(this.olvcValue);
            this.olvRecipes.AllColumns.Add(this.olvcPotionCount);
            this.olvRecipes.AllColumns.Add(this.olvcTotalValue);
            this.olvRecipes.AllColumns.Add(this.olvMakeOne);
            this.olvRecipes.AllColumns.Add(this.olvcMake);
            this.olvRecipes.BackColor = System.Drawing.SystemColors.Window;
            this.olvRecipes.CellEditUseWholeCell = false;
            this.olvRecipes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvcFavourite,
            this.olvcName,
            this.olvcIngredients,
            this.olvcIngrCount,
            this.olvcEffects,
            this.olvcEffectCount,
            this.olvcValue,
            this.olvcPotionCount,
            this.olvcTotalValue,
            this.olvMakeOne,
            this.olvcMake});
            this.olvRecipes.ContextMenuStrip = this.cmsRecipeDrop;
            this.olvRecipes.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvRecipes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvRecipes.FullRowSelect = true;
            this.olvRecipes.GridLines = true;
            this.olvRecipes.HasCollapsibleGroups = false;
            this.olvRecipes.HideSelection = false;
            this.olvRecipes.Location = new System.Drawing.Point(0, 0);
            this.olvRecipes.MultiSelect = false;
            this.olvRecipes.Name = "olvRecipes";
            this.olvRecipes.RowHeight = 52;
            this.olvRecipes.ShowCommandMenuOnRightClick = true;
            this.olvRecipes.ShowFilterMenuOnRightClick = false;
            this.olvRecipes.ShowGroups = false;
            this.olvRecipes.Size = new System.Drawing.Size(969, 216);
            this.olvRecipes.SmallImageList = this.imgListFavourites;
            this.olvRecipes.Sorting = System.Windows.Forms.SortOrder.Descending;
            this.olvRecipes.TabIndex = 7;
            this.olvRecipes.UnfocusedSelectedBackColor = System.Drawing.SystemColors.Highlight;
            this.olvRecipes.UnfocusedSelectedForeColor = System.Drawing.Color.White;
            this.olvRecipes.UseCompatibleStateImageBehavior = false;
            this.olvRecipes.View = System.Windows.Forms.View.Details;
            this.olvRecipes.VirtualMode = true;
            this.olvRecipes.BeforeSorting += new System.EventHandler<BrightIdeasSoftware.BeforeSortingEventArgs>(this.olvRecipes_BeforeSorting);
            this.olvRecipes.ButtonClick += new System.EventHandler<BrightIdeasSoftware.CellClickEventArgs>(this.olvRecipes_ButtonClick);
            this.olvRecipes.CellClick += new System.EventHandler<BrightIdeasSoftware.CellClickEventArgs>(this.olvRecipes_CellClick);
            this.olvRecipes.CellRightClick += new System.EventHandler<BrightIdeasSoftware.CellRightClickEventArgs>(this.olvRecipes_CellRightClick);
            this.olvRecipes.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.olvRecipes_FormatCell);
            this.olvRecipes.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.olvRecipes_FormatRow);
            this.olvRecipes.ItemActivate += new System.EventHandler(this.olvRecipes_ItemActivate);
            this.olvRecipes.SelectedIndexChanged += new System.EventHandler(this.olvRecipes_SelectedIndexChanged);
            // 
            // olvcFavourite
            // 
            this.olvcFavourite.AspectName = "Favourite";
            this.olvcFavourite.AspectToStringFormat = "";
            this.olvcFavourite.IsEditable = false;
            this.olvcFavourite.Text = "Favourite";
            this.olvcFavourite.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvcFavourite.ToolTipText = "Favourite Recipe, will be persistently marked with Star (Sortable)";
            // 
            // olvcName
            // 
            this.olvcName.AspectName = "Name";
            this.olvcName.Text = "Name";
            this.olvcName.ToolTipText = "Potion/Poison name";
            this.olvcName.Width = 155;
            this.olvcName.WordWrap = true;
            // 
            // olvcIngredients
            // 
            this.olvcIngredients.AspectName = "IngredientStr";
            this.olvcIngredients.Sortable = false;
            this.olvcIngredients.Text = "Ingredients";
            this.olvcIngredients.ToolTipText = "Ingredients used in recipe";
            this.olvcIngredients.Width = 183;
            this.olvcIngredients.WordWrap = true;
            // 
            // olvcIngrCount
            // 
            this.olvcIngrCount.AspectName = "IngredientCount";
            this.olvcIngrCount.Text = "I#";
            this.olvcIngrCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvcIngrCount.ToolTipText = "How many ingredients used";
            this.olvcIngrCount.Width = 30;
            // 
            // olvcEffects
            // 
            this.olvcEffects.AspectName = "EffectStr";
            this.olvcEffects.FillsFreeSpace = true;
            this.olvcEffects.Sortable = false;
            this.olvcEffects.Text = "Effects";
            this.olvcEffects.ToolTipText = "Recipe effect description";
            this.olvcEffects.Width = 303;
            this.olvcEffects.WordWrap = true;
            // 
            // olvcEffectCount
            // 
            this.olvcEffectCount.AspectName = "EffectCount";
            this.olvcEffectCount.Text = "E#";
            this.olvcEffectCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvcEffectCount.ToolTipText = "How many effects this potion will have";
            this.olvcEffectCount.Width = 30;
            // 
            // olvcValue
            // 
            this.olvcValue.AspectName = "Value";
            this.olvcValue.Text = "Value";
            this.olvcValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvcValue.ToolTipText = "Value of created potion";
            this.olvcValue.Width = 50;
            // 
            // olvcPotionCount
            // 
            this.olvcPotionCount.AspectName = "PotionCount";
            this.olvcPotionCount.Text = "P#";
            this.olvcPotionCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvcPotionCount.ToolTipText = "How many potions of this kind can you make";
            this.olvcPotionCount.Width = 32;
            // 
            // olvcTotalValue
            // 
            this.olvcTotalValue.AspectName = "TotalValue";
            this.olvcTotalValue.Text = "Total";
            this.olvcTotalValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvcTotalValue.ToolTipText = "Total value if you make all potions of this kind (Value * Count) ";
            this.olvcTotalValue.Width = 50;
            // 
            // olvMakeOne
            // 
            this.olvMakeOne.AspectName = "MakeOneBtnStr";
            this.olvMakeOne.IsButton = true;
            this.olvMakeOne.Sortable = false;
            this.olvMakeOne.Text = "Make";
            this.olvMakeOne.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvMakeOne.ToolTipText = "Make one potion";
            this.olvMakeOne.Width = 40;
            // 
            // olvcMake
            // 
            this.olvcMake.AspectName = "MakeBtnStr";
            this.olvcMake.AspectToStringFormat = "";
            this.olvcMake.ImageAspectName = "";
            this.olvcMake.IsButton = true;
            this.olvcMake.IsEditable = false;
            this.olvcMake.Sortable = false;
            this.olvcMake.Text = "Make";
            this.olvcMake.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvcMake.ToolTipText = "Make other amount of potions";
            this.olvcMake.UseFiltering = false;
            this.olvcMake.Width = 40;
            // 
            // imgListFavourites
            // 
            this.imgListFavourites.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListFavourites.ImageStream")));
            this.imgListFavourites.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListFavourites.Images.SetKeyName(0, "rating.png");
            this.imgListFavourites.Images.SetKeyName(1, "star.png");
            // 
            // imgListCollapse
            // 
            this.imgListCollapse.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListCollapse.ImageStream")));
            this.imgListCollapse.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListCollapse.Images.SetKeyName(0, "CollapseIco16.png");
            this.imgListCollapse.Images.SetKeyName(1, "ExpandIco16.png");
            // 
            // lblFilterSH
            // 
            this.lblFilterSH.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFilterSH.BackColor = System.Drawing.SystemColors.Control;
            this.lblFilterSH.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFilterSH.ImageIndex = 0;
            this.lblFilterSH.ImageList = this.imgListCollapse;
            this.lblFilterSH.Location = new System.Drawing.Point(172, 24);
            this.lblFilterSH.Name = "lblFilterSH";
            this.lblFilterSH.Size = new System.Drawing.Size(969, 23);
            this.lblFilterSH.TabIndex = 32;
            this.lblFilterSH.Text = "Hide Filters";
            this.lblFilterSH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFilterSH.Click += new System.EventHandler(this.lblFilterSH_Click);
            // 
            // olvSelEffects
            // 
            this.olvSelEffects.AllColumns.Add(this.olvcEffectName);
            this.olvSelEffects.AllColumns.Add(this.olvcEffectDescription);
            this.olvSelEffects.AllColumns.Add(this.olvcIngrWin);
            this.olvSelEffects.AllColumns.Add(this.olvSwapPair);
            this.olvSelEffects.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olvSelEffects.CellEditUseWholeCell = false;
            this.olvSelEffects.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvcEffectName,
            this.olvcEffectDescription,
            this.olvcIngrWin,
            this.olvSwapPair});
            this.olvSelEffects.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvSelEffects.Location = new System.Drawing.Point(392, 422);
            this.olvSelEffects.Name = "olvSelEffects";
            this.olvSelEffects.ShowGroups = false;
            this.olvSelEffects.Size = new System.Drawing.Size(748, 114);
            this.olvSelEffects.TabIndex = 35;
            this.olvSelEffects.UseCompatibleStateImageBehavior = false;
            this.olvSelEffects.View = System.Windows.Forms.View.Details;
            this.olvSelEffects.ButtonClick += new System.EventHandler<BrightIdeasSoftware.CellClickEventArgs>(this.olvSelEffects_ButtonClick);
            this.olvSelEffects.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.olvSelEffects_FormatRow);
            // 
            // olvcEffectName
            // 
            this.olvcEffectName.AspectName = "first.Base.ReqName";
            this.olvcEffectName.Text = "Effect";
            this.olvcEffectName.Width = 140;
            // 
            // olvcEffectDescription
            // 
            this.olvcEffectDescription.AspectName = "Description";
            this.olvcEffectDescription.FillsFreeSpace = true;
            this.olvcEffectDescription.Text = "Description";
            // 
            // olvcIngrWin
            // 
            this.olvcIngrWin.AspectName = "winner.Ingr.Name";
            this.olvcIngrWin.Text = "Ingredient Wins";
            this.olvcIngrWin.Width = 90;
            // 
            // olvSwapPair
            // 
            this.olvSwapPair.AspectName = "SwappedStr";
            this.olvSwapPair.ButtonSizing = BrightIdeasSoftware.OLVColumn.ButtonSizingMode.FixedBounds;
            this.olvSwapPair.IsButton = true;
            this.olvSwapPair.IsEditable = false;
            this.olvSwapPair.Text = "Wrong?";
            // 
            // ttHelp
            // 
            this.ttHelp.AutoPopDelay = 8000;
            this.ttHelp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ttHelp.InitialDelay = 500;
            this.ttHelp.ReshowDelay = 100;
            this.ttHelp.ToolTipTitle = "Info";
            this.ttHelp.Popup += new System.Windows.Forms.PopupEventHandler(this.ttHelp_Popup);
            // 
            // cbPPurification
            // 
            this.cbPPurification.AutoSize = true;
            this.cbPPurification.Location = new System.Drawing.Point(4, 196);
            this.cbPPurification.Name = "cbPPurification";
            this.cbPPurification.Size = new System.Drawing.Size(52, 17);
            this.cbPPurification.TabIndex = 42;
            this.cbPPurification.Text = "Purity";
            this.ttHelp.SetToolTip(this.cbPPurification, "You have Purification perk.\r\nAll potions you brew will be pure\r\npotions/poisons, as adverse effects\r\nare removed.");
            this.cbPPurification.UseVisualStyleBackColor = true;
            this.cbPPurification.CheckedChanged += new System.EventHandler(this.cbPPurification_CheckedChanged);
            // 
            // cbPImpPoisons
            // 
            this.cbPImpPoisons.AutoSize = true;
            this.cbPImpPoisons.Location = new System.Drawing.Point(4, 172);
            this.cbPImpPoisons.Name = "cbPImpPoisons";
            this.cbPImpPoisons.Size = new System.Drawing.Size(67, 17);
            this.cbPImpPoisons.TabIndex = 41;
            this.cbPImpPoisons.Text = "Poisoner";
            this.ttHelp.SetToolTip(this.cbPImpPoisons, "You have Improved Poisons perk.");
            this.cbPImpPoisons.UseVisualStyleBackColor = true;
            this.cbPImpPoisons.CheckedChanged += new System.EventHandler(this.cbPImpPoisons_CheckedChanged);
            // 
            // cbPImpElixirs
            // 
            this.cbPImpElixirs.AutoSize = true;
            this.cbPImpElixirs.Location = new System.Drawing.Point(4, 149);
            this.cbPImpElixirs.Name = "cbPImpElixirs";
            this.cbPImpElixirs.Size = new System.Drawing.Size(78, 17);
            this.cbPImpElixirs.TabIndex = 40;
            this.cbPImpElixirs.Text = "Benefactor";
            this.ttHelp.SetToolTip(this.cbPImpElixirs, "You have Improved Elixirs perk.");
            this.cbPImpElixirs.UseVisualStyleBackColor = true;
            this.cbPImpElixirs.CheckedChanged += new System.EventHandler(this.cbPImpElixirs_CheckedChanged);
            // 
            // lblPLoreLevel
            // 
            this.lblPLoreLevel.AutoSize = true;
            this.lblPLoreLevel.Location = new System.Drawing.Point(3, 83);
            this.lblPLoreLevel.Name = "lblPLoreLevel";
            this.lblPLoreLevel.Size = new System.Drawing.Size(109, 13);
            this.lblPLoreLevel.TabIndex = 38;
            this.lblPLoreLevel.Text = "Alchemist Perk Level:";
            this.ttHelp.SetToolTip(this.lblPLoreLevel, "Your Alchemical Lore level.\r\nThis perk starts Alchemy perk tree,\r\nWithout it your potions will be Duds,\r\nconsidering you were not born with\r\nAlchemy skill.");
            // 
            // lblPFortifyAlch
            // 
            this.lblPFortifyAlch.AutoSize = true;
            this.lblPFortifyAlch.Location = new System.Drawing.Point(3, 44);
            this.lblPFortifyAlch.Name = "lblPFortifyAlch";
            this.lblPFortifyAlch.Size = new System.Drawing.Size(81, 13);
            this.lblPFortifyAlch.TabIndex = 37;
            this.lblPFortifyAlch.Text = "Fortify Alchemy:";
            this.ttHelp.SetToolTip(this.lblPFortifyAlch, "All alchemy skill fortification buffs.\r\nPossibly from enchanted items.");
            // 
            // lblPAlchLevel
            // 
            this.lblPAlchLevel.AutoSize = true;
            this.lblPAlchLevel.Location = new System.Drawing.Point(6, 5);
            this.lblPAlchLevel.Name = "lblPAlchLevel";
            this.lblPAlchLevel.Size = new System.Drawing.Size(79, 13);
            this.lblPAlchLevel.TabIndex = 35;
            this.lblPAlchLevel.Text = "Alchemy Level:";
            this.ttHelp.SetToolTip(this.lblPAlchLevel, "Your current Achemy skill level\r\n(As shown in Potion Crafting menu)");
            // 
            // olvIngredients
            // 
            this.olvIngredients.AllColumns.Add(this.olvcIngredient);
            this.olvIngredients.AlternateRowBackColor = System.Drawing.SystemColors.Window;
            this.olvIngredients.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.olvIngredients.BackColor = System.Drawing.SystemColors.Window;
            this.olvIngredients.CellEditUseWholeCell = false;
            this.olvIngredients.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvcIngredient});
            this.olvIngredients.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvIngredients.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olvIngredients.ForeColor = System.Drawing.SystemColors.Highlight;
            this.olvIngredients.HasCollapsibleGroups = false;
            this.olvIngredients.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvIngredients.Location = new System.Drawing.Point(175, 422);
            this.olvIngredients.MultiSelect = false;
            this.olvIngredients.Name = "olvIngredients";
            this.olvIngredients.ShowGroups = false;
            this.olvIngredients.Size = new System.Drawing.Size(211, 114);
            this.olvIngredients.TabIndex = 36;
            this.olvIngredients.UseCompatibleStateImageBehavior = false;
            this.olvIngredients.View = System.Windows.Forms.View.Details;
            // 
            // olvcIngredient
            // 
            this.olvcIngredient.AspectName = "Name";
            this.olvcIngredient.FillsFreeSpace = true;
            this.olvcIngredient.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olvcIngredient.Text = "Ingredients Used";
            this.olvcIngredient.Width = 209;
            // 
            // btLoadScribed
            // 
            this.btLoadScribed.Location = new System.Drawing.Point(15, 55);
            this.btLoadScribed.Name = "btLoadScribed";
            this.btLoadScribed.Size = new System.Drawing.Size(138, 21);
            this.btLoadScribed.TabIndex = 37;
            this.btLoadScribed.Text = "Load Scribed";
            this.btLoadScribed.UseVisualStyleBackColor = true;
            this.btLoadScribed.Click += new System.EventHandler(this.btLoadScribed_Click);
            // 
            // fBrowseScribed
            // 
            this.fBrowseScribed.Description = "Select Ingredient Scribe script log Location, see Documentation";
            this.fBrowseScribed.HelpRequest += new System.EventHandler(this.fBrowseScribed_HelpRequest);
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.modeToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(1156, 24);
            this.mainMenu.TabIndex = 38;
            this.mainMenu.Text = "menuMain";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setLoadScribedLocationToolStripMenuItem,
            this.createDesktopShortcutToolStripMenuItem,
            this.tsmiClearFavorites,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // setLoadScribedLocationToolStripMenuItem
            // 
            this.setLoadScribedLocationToolStripMenuItem.Name = "setLoadScribedLocationToolStripMenuItem";
            this.setLoadScribedLocationToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.setLoadScribedLocationToolStripMenuItem.Text = "Set &Load Scribed Location";
            this.setLoadScribedLocationToolStripMenuItem.Click += new System.EventHandler(this.setLoadScribedLocationToolStripMenuItem_Click);
            // 
            // createDesktopShortcutToolStripMenuItem
            // 
            this.createDesktopShortcutToolStripMenuItem.Name = "createDesktopShortcutToolStripMenuItem";
            this.createDesktopShortcutToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.createDesktopShortcutToolStripMenuItem.Text = "Create Desktop &Shortcut";
            this.createDesktopShortcutToolStripMenuItem.Click += new System.EventHandler(this.createDesktopShortcutToolStripMenuItem_Click);
            // 
            // tsmiClearFavorites
            // 
            this.tsmiClearFavorites.Name = "tsmiClearFavorites";
            this.tsmiClearFavorites.Size = new System.Drawing.Size(210, 22);
            this.tsmiClearFavorites.Text = "Clear &Favorite Recipes";
            this.tsmiClearFavorites.Click += new System.EventHandler(this.tsmiClearFavorites_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(207, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // modeToolStripMenuItem
            // 
            this.modeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.vanillaToolStripMenuItem,
            this.enderalToolStripMenuItem});
            this.modeToolStripMenuItem.Name = "modeToolStripMenuItem";
            this.modeToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            this.modeToolStripMenuItem.Text = "&Mode";
            this.modeToolStripMenuItem.Click += new System.EventHandler(this.modeToolStripMenuItem_Click);
            // 
            // vanillaToolStripMenuItem
            // 
            this.vanillaToolStripMenuItem.Name = "vanillaToolStripMenuItem";
            this.vanillaToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.vanillaToolStripMenuItem.Text = "&Vanilla";
            this.vanillaToolStripMenuItem.Click += new System.EventHandler(this.vanillaToolStripMenuItem_Click);
            // 
            // enderalToolStripMenuItem
            // 
            this.enderalToolStripMenuItem.Name = "enderalToolStripMenuItem";
            this.enderalToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.enderalToolStripMenuItem.Text = "&Enderal";
            this.enderalToolStripMenuItem.Click += new System.EventHandler(this.enderalToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.aboutToolStripMenuItem.Text = "&About/License";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // tabCStats
            // 
            this.tabCStats.Controls.Add(this.tpVanilla);
            this.tabCStats.Controls.Add(this.tpEnderal);
            this.tabCStats.Location = new System.Drawing.Point(15, 82);
            this.tabCStats.Name = "tabCStats";
            this.tabCStats.SelectedIndex = 0;
            this.tabCStats.Size = new System.Drawing.Size(154, 252);
            this.tabCStats.TabIndex = 39;
            this.tabCStats.Enter += new System.EventHandler(this.OnPlayerBoxEnter);
            this.tabCStats.Leave += new System.EventHandler(this.OnPlayerBoxLeave);
            // 
            // tpVanilla
            // 
            this.tpVanilla.Controls.Add(this.cbPPhysician);
            this.tpVanilla.Controls.Add(this.cbPPurification);
            this.tpVanilla.Controls.Add(this.cbPImpPoisons);
            this.tpVanilla.Controls.Add(this.cbPImpElixirs);
            this.tpVanilla.Controls.Add(this.cboxPLoreLevel);
            this.tpVanilla.Controls.Add(this.lblPLoreLevel);
            this.tpVanilla.Controls.Add(this.lblPFortifyAlch);
            this.tpVanilla.Controls.Add(this.tboxPFortifyAlch);
            this.tpVanilla.Controls.Add(this.tboxPAlchLevel);
            this.tpVanilla.Controls.Add(this.lblPAlchLevel);
            this.tpVanilla.Location = new System.Drawing.Point(4, 22);
            this.tpVanilla.Name = "tpVanilla";
            this.tpVanilla.Padding = new System.Windows.Forms.Padding(3);
            this.tpVanilla.Size = new System.Drawing.Size(146, 226);
            this.tpVanilla.TabIndex = 0;
            this.tpVanilla.Text = "Player (Vanilla):";
            this.tpVanilla.UseVisualStyleBackColor = true;
            // 
            // cbPPhysician
            // 
            this.cbPPhysician.AutoSize = true;
            this.cbPPhysician.Location = new System.Drawing.Point(4, 126);
            this.cbPPhysician.Name = "cbPPhysician";
            this.cbPPhysician.Size = new System.Drawing.Size(71, 17);
            this.cbPPhysician.TabIndex = 43;
            this.cbPPhysician.Text = "Physician";
            this.cbPPhysician.UseVisualStyleBackColor = true;
            this.cbPPhysician.CheckedChanged += new System.EventHandler(this.cbPPhysician_CheckedChanged);
            // 
            // cboxPLoreLevel
            // 
            this.cboxPLoreLevel.AllowDrop = true;
            this.cboxPLoreLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxPLoreLevel.FormattingEnabled = true;
            this.cboxPLoreLevel.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.cboxPLoreLevel.Location = new System.Drawing.Point(4, 99);
            this.cboxPLoreLevel.Name = "cboxPLoreLevel";
            this.cboxPLoreLevel.Size = new System.Drawing.Size(114, 21);
            this.cboxPLoreLevel.TabIndex = 39;
            this.cboxPLoreLevel.SelectedValueChanged += new System.EventHandler(this.cboxPLoreLevel_SelectedValueChanged);
            // 
            // tboxPFortifyAlch
            // 
            this.tboxPFortifyAlch.Location = new System.Drawing.Point(4, 60);
            this.tboxPFortifyAlch.Name = "tboxPFortifyAlch";
            this.tboxPFortifyAlch.Size = new System.Drawing.Size(114, 20);
            this.tboxPFortifyAlch.TabIndex = 36;
            this.tboxPFortifyAlch.Text = "0";
            this.tboxPFortifyAlch.TextChanged += new System.EventHandler(this.tboxPFortifyAlch_TextChanged);
            this.tboxPFortifyAlch.Validating += new System.ComponentModel.CancelEventHandler(this.tboxPFortifyAlch_Validating);
            this.tboxPFortifyAlch.Validated += new System.EventHandler(this.tboxPFortifyAlch_Validated);
            // 
            // tboxPAlchLevel
            // 
            this.tboxPAlchLevel.Location = new System.Drawing.Point(4, 21);
            this.tboxPAlchLevel.Name = "tboxPAlchLevel";
            this.tboxPAlchLevel.Size = new System.Drawing.Size(114, 20);
            this.tboxPAlchLevel.TabIndex = 34;
            this.tboxPAlchLevel.Text = "0";
            this.tboxPAlchLevel.TextChanged += new System.EventHandler(this.tboxPAlchLevel_TextChanged);
            this.tboxPAlchLevel.Validating += new System.ComponentModel.CancelEventHandler(this.tboxPAlchLevel_Validating);
            this.tboxPAlchLevel.Validated += new System.EventHandler(this.tboxPAlchLevel_Validated);
            // 
            // tpEnderal
            // 
            this.tpEnderal.Controls.Add(this.cbEPPurity);
            this.tpEnderal.Controls.Add(this.cbEPMasterBrewer);
            this.tpEnderal.Controls.Add(this.cbEPPoisonCook);
            this.tpEnderal.Controls.Add(this.lblEPOintmentLore);
            this.tpEnderal.Controls.Add(this.cboxEPOintmentLore);
            this.tpEnderal.Controls.Add(this.lblEPFortifyAlchemy);
            this.tpEnderal.Controls.Add(this.tboxEPFortifyAlch);
            this.tpEnderal.Controls.Add(this.lblEPAlchLevel);
            this.tpEnderal.Controls.Add(this.tboxEPAlchLevel);
            this.tpEnderal.Location = new System.Drawing.Point(4, 22);
            this.tpEnderal.Name = "tpEnderal";
            this.tpEnderal.Padding = new System.Windows.Forms.Padding(3);
            this.tpEnderal.Size = new System.Drawing.Size(146, 226);
            this.tpEnderal.TabIndex = 1;
            this.tpEnderal.Text = "Player (Enderal):";
            this.tpEnderal.UseVisualStyleBackColor = true;
            // 
            // cbEPPurity
            // 
            this.cbEPPurity.AutoSize = true;
            this.cbEPPurity.Location = new System.Drawing.Point(8, 174);
            this.cbEPPurity.Name = "cbEPPurity";
            this.cbEPPurity.Size = new System.Drawing.Size(52, 17);
            this.cbEPPurity.TabIndex = 8;
            this.cbEPPurity.Text = "Purity";
            this.cbEPPurity.UseVisualStyleBackColor = true;
            this.cbEPPurity.CheckedChanged += new System.EventHandler(this.cbEPPurity_CheckedChanged);
            // 
            // cbEPMasterBrewer
            // 
            this.cbEPMasterBrewer.AutoSize = true;
            this.cbEPMasterBrewer.Location = new System.Drawing.Point(8, 151);
            this.cbEPMasterBrewer.Name = "cbEPMasterBrewer";
            this.cbEPMasterBrewer.Size = new System.Drawing.Size(94, 17);
            this.cbEPMasterBrewer.TabIndex = 7;
            this.cbEPMasterBrewer.Text = "Master Brewer";
            this.cbEPMasterBrewer.UseVisualStyleBackColor = true;
            this.cbEPMasterBrewer.CheckedChanged += new System.EventHandler(this.cbEPMasterBrewer_CheckedChanged);
            // 
            // cbEPPoisonCook
            // 
            this.cbEPPoisonCook.AutoSize = true;
            this.cbEPPoisonCook.Location = new System.Drawing.Point(8, 128);
            this.cbEPPoisonCook.Name = "cbEPPoisonCook";
            this.cbEPPoisonCook.Size = new System.Drawing.Size(86, 17);
            this.cbEPPoisonCook.TabIndex = 6;
            this.cbEPPoisonCook.Text = "Poison Cook";
            this.cbEPPoisonCook.UseVisualStyleBackColor = true;
            this.cbEPPoisonCook.CheckedChanged += new System.EventHandler(this.cbEPPoisonCook_CheckedChanged);
            // 
            // lblEPOintmentLore
            // 
            this.lblEPOintmentLore.AutoSize = true;
            this.lblEPOintmentLore.Location = new System.Drawing.Point(7, 81);
            this.lblEPOintmentLore.Name = "lblEPOintmentLore";
            this.lblEPOintmentLore.Size = new System.Drawing.Size(76, 13);
            this.lblEPOintmentLore.TabIndex = 5;
            this.lblEPOintmentLore.Text = "Ointment Lore:";
            // 
            // cboxEPOintmentLore
            // 
            this.cboxEPOintmentLore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxEPOintmentLore.FormattingEnabled = true;
            this.cboxEPOintmentLore.Items.AddRange(new object[] {
            "0",
            "1",
            "2"});
            this.cboxEPOintmentLore.Location = new System.Drawing.Point(6, 97);
            this.cboxEPOintmentLore.Name = "cboxEPOintmentLore";
            this.cboxEPOintmentLore.Size = new System.Drawing.Size(132, 21);
            this.cboxEPOintmentLore.TabIndex = 4;
            this.cboxEPOintmentLore.SelectedValueChanged += new System.EventHandler(this.cboxEPOintmentLore_SelectedValueChanged);
            // 
            // lblEPFortifyAlchemy
            // 
            this.lblEPFortifyAlchemy.AutoSize = true;
            this.lblEPFortifyAlchemy.Location = new System.Drawing.Point(7, 42);
            this.lblEPFortifyAlchemy.Name = "lblEPFortifyAlchemy";
            this.lblEPFortifyAlchemy.Size = new System.Drawing.Size(81, 13);
            this.lblEPFortifyAlchemy.TabIndex = 3;
            this.lblEPFortifyAlchemy.Text = "Fortify Alchemy:";
            // 
            // tboxEPFortifyAlch
            // 
            this.tboxEPFortifyAlch.Location = new System.Drawing.Point(6, 58);
            this.tboxEPFortifyAlch.Name = "tboxEPFortifyAlch";
            this.tboxEPFortifyAlch.Size = new System.Drawing.Size(134, 20);
            this.tboxEPFortifyAlch.TabIndex = 2;
            this.tboxEPFortifyAlch.Text = "0";
            this.tboxEPFortifyAlch.TextChanged += new System.EventHandler(this.tboxEPFortifyAlch_TextChanged);
            this.tboxEPFortifyAlch.Validating += new System.ComponentModel.CancelEventHandler(this.tboxEPFortifyAlch_Validating);
            this.tboxEPFortifyAlch.Validated += new System.EventHandler(this.tboxEPFortifyAlch_Validated);
            // 
            // lblEPAlchLevel
            // 
            this.lblEPAlchLevel.AutoSize = true;
            this.lblEPAlchLevel.Location = new System.Drawing.Point(7, 4);
            this.lblEPAlchLevel.Name = "lblEPAlchLevel";
            this.lblEPAlchLevel.Size = new System.Drawing.Size(79, 13);
            this.lblEPAlchLevel.TabIndex = 1;
            this.lblEPAlchLevel.Text = "Alchemy Level:";
            // 
            // tboxEPAlchLevel
            // 
            this.tboxEPAlchLevel.Location = new System.Drawing.Point(6, 21);
            this.tboxEPAlchLevel.Name = "tboxEPAlchLevel";
            this.tboxEPAlchLevel.Size = new System.Drawing.Size(134, 20);
            this.tboxEPAlchLevel.TabIndex = 0;
            this.tboxEPAlchLevel.Text = "0";
            this.tboxEPAlchLevel.TextChanged += new System.EventHandler(this.tboxEPAlchLevel_TextChanged);
            this.tboxEPAlchLevel.Validating += new System.ComponentModel.CancelEventHandler(this.tboxEPAlchLevel_Validating);
            this.tboxEPAlchLevel.Validated += new System.EventHandler(this.tboxEPAlchLevel_Validated);
            // 
            // cmsRecipeDrop
            // 
            this.cmsRecipeDrop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiMakeOne,
            this.tsmiMakeAmount,
            this.tsmiMakeAll,
            this.toolStripSeparator1,
            this.tsmiCopyToClipboard,
            this.tsmiUnsort});
            this.cmsRecipeDrop.Name = "cmsRecipeDrop";
            this.cmsRecipeDrop.Size = new System.Drawing.Size(174, 120);
            // 
            // tsmiMakeOne
            // 
            this.tsmiMakeOne.Name = "tsmiMakeOne";
            this.tsmiMakeOne.Size = new System.Drawing.Size(173, 22);
            this.tsmiMakeOne.Text = "Make &One";
            this.tsmiMakeOne.Click += new System.EventHandler(this.tsmiMakeOne_Click);
            // 
            // tsmiMakeAmount
            // 
            this.tsmiMakeAmount.Name = "tsmiMakeAmount";
            this.tsmiMakeAmount.Size = new System.Drawing.Size(173, 22);
            this.tsmiMakeAmount.Text = "Make A&mount ...";
            this.tsmiMakeAmount.Click += new System.EventHandler(this.tsmiMakeAmount_Click);
            // 
            // tsmiMakeAll
            // 
            this.tsmiMakeAll.Name = "tsmiMakeAll";
            this.tsmiMakeAll.Size = new System.Drawing.Size(173, 22);
            this.tsmiMakeAll.Text = "Make &All";
            this.tsmiMakeAll.Click += new System.EventHandler(this.tsmiMakeAll_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(170, 6);
            // 
            // tsmiCopyToClipboard
            // 
            this.tsmiCopyToClipboard.Name = "tsmiCopyToClipboard";
            this.tsmiCopyToClipboard.Size = new System.Drawing.Size(173, 22);
            this.tsmiCopyToClipboard.Text = "&Copy To Clipboard";
            this.tsmiCopyToClipboard.Click += new System.EventHandler(this.tsmiCopyToClipboard_Click);
            // 
            // tsmiUnsort
            // 
            this.tsmiUnsort.Name = "tsmiUnsort";
            this.tsmiUnsort.Size = new System.Drawing.Size(173, 22);
            this.tsmiUnsort.Text = "Do Not &Sort";
            this.tsmiUnsort.Click += new System.EventHandler(this.tsmiUnsort_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1156, 570);
            this.Controls.Add(this.tabCStats);
            this.Controls.Add(this.mainMenu);
            this.Controls.Add(this.btLoadScribed);
            this.Controls.Add(this.olvIngredients);
            this.Controls.Add(this.olvSelEffects);
            this.Controls.Add(this.lblFilterSH);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.progCalc);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblPotionName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btFill);
            this.Controls.Add(this.lblICount);
            this.Controls.Add(this.btSetIngredients);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mainMenu;
            this.MinimumSize = new System.Drawing.Size(950, 465);
            this.Name = "MainForm";
            this.Text = "Skyrim ReAlchemy Calculator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.cmsAdvOptions.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvRecipes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvSelEffects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvIngredients)).EndInit();
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.tabCStats.ResumeLayout(false);
            this.tpVanilla.ResumeLayout(false);
            this.tpVanilla.PerformLayout();
            this.tpEnderal.ResumeLayout(false);
            this.tpEnderal.PerformLayout();
            this.cmsRecipeDrop.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btSetIngredients;
        private System.Windows.Forms.Label lblICount;
        private System.Windows.Forms.Button btFill;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblPotionName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ProgressBar progCalc;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnFAddIngrE;
        private System.Windows.Forms.Button btnFClrIngr;
        private System.Windows.Forms.Button btnFRemIngr;
        private System.Windows.Forms.Button btnFAddIngr;
        private System.Windows.Forms.ListBox lboxIngrFilters;
        private System.Windows.Forms.ComboBox cboxEffKindFilter;
        private System.Windows.Forms.Label lblEffKindFilter;
        private System.Windows.Forms.TextBox tboxEffectFilter;
        private System.Windows.Forms.Label lblEffectFilter;
        private System.Windows.Forms.Button btnClearFilters;
        private System.Windows.Forms.Button btnApplyFilters;
        private System.Windows.Forms.TextBox tboxIngrFilter;
        private System.Windows.Forms.Label lblIngrFilter;
        private System.Windows.Forms.TextBox tboxNameFilter;
        private System.Windows.Forms.Label lblNameFilter;
        private System.Windows.Forms.Label lblFilterSH;
        private System.Windows.Forms.ImageList imgListCollapse;
        private System.Windows.Forms.Button btnFRemEff;
        private System.Windows.Forms.Button btnFClrEff;
        private System.Windows.Forms.Button btnFAddEffE;
        private System.Windows.Forms.Button btnFAddEff;
        private System.Windows.Forms.ListBox lboxEffFilters;
        private System.Windows.Forms.ComboBox cboxFIngrCount;
        private System.Windows.Forms.Label lblFIngrCount;
        private System.Windows.Forms.Label lblFEffCount;
        private System.Windows.Forms.TextBox tboxFEffCVal;
        private System.Windows.Forms.ComboBox cboxFEffCOp;
        private System.Windows.Forms.Label lblFValue;
        private System.Windows.Forms.TextBox tboxFValue;
        private System.Windows.Forms.ComboBox cboxFValueOp;
        private BrightIdeasSoftware.VirtualObjectListView olvRecipes;
        private BrightIdeasSoftware.OLVColumn olvcName;
        private BrightIdeasSoftware.OLVColumn olvcIngredients;
        private BrightIdeasSoftware.OLVColumn olvcIngrCount;
        private BrightIdeasSoftware.OLVColumn olvcEffects;
        private BrightIdeasSoftware.OLVColumn olvcEffectCount;
        private BrightIdeasSoftware.OLVColumn olvcValue;
        private BrightIdeasSoftware.ObjectListView olvSelEffects;
        private BrightIdeasSoftware.OLVColumn olvcEffectName;
        private BrightIdeasSoftware.OLVColumn olvcEffectDescription;
        private BrightIdeasSoftware.OLVColumn olvSwapPair;
        private BrightIdeasSoftware.OLVColumn olvcIngrWin;
        private System.Windows.Forms.ToolTip ttHelp;
        private BrightIdeasSoftware.ObjectListView olvIngredients;
        private BrightIdeasSoftware.OLVColumn olvcIngredient;
        private System.Windows.Forms.ContextMenuStrip cmsAdvOptions;
        private System.Windows.Forms.ToolStripMenuItem tsmiPriorities;
        private System.Windows.Forms.ToolStripMenuItem tsmiImport;
        private System.Windows.Forms.ToolStripMenuItem tsmiMessage;
        private System.Windows.Forms.ToolStripSeparator tssSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiUseOverrides;
        private System.Windows.Forms.ToolStripMenuItem tsmiReport;
        private System.Windows.Forms.Button btLoadScribed;
        private System.Windows.Forms.FolderBrowserDialog fBrowseScribed;
        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setLoadScribedLocationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createDesktopShortcutToolStripMenuItem;
        private System.Windows.Forms.TabControl tabCStats;
        private System.Windows.Forms.TabPage tpVanilla;
        private System.Windows.Forms.CheckBox cbPPhysician;
        private System.Windows.Forms.CheckBox cbPPurification;
        private System.Windows.Forms.CheckBox cbPImpPoisons;
        private System.Windows.Forms.CheckBox cbPImpElixirs;
        private System.Windows.Forms.ComboBox cboxPLoreLevel;
        private System.Windows.Forms.Label lblPLoreLevel;
        private System.Windows.Forms.Label lblPFortifyAlch;
        private System.Windows.Forms.TextBox tboxPFortifyAlch;
        private System.Windows.Forms.TextBox tboxPAlchLevel;
        private System.Windows.Forms.Label lblPAlchLevel;
        private System.Windows.Forms.TabPage tpEnderal;
        private System.Windows.Forms.Label lblEPAlchLevel;
        private System.Windows.Forms.TextBox tboxEPAlchLevel;
        private System.Windows.Forms.TextBox tboxEPFortifyAlch;
        private System.Windows.Forms.Label lblEPFortifyAlchemy;
        private System.Windows.Forms.Label lblEPOintmentLore;
        private System.Windows.Forms.ComboBox cboxEPOintmentLore;
        private System.Windows.Forms.CheckBox cbEPPoisonCook;
        private System.Windows.Forms.CheckBox cbEPPurity;
        private System.Windows.Forms.CheckBox cbEPMasterBrewer;
        private System.Windows.Forms.ToolStripMenuItem modeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vanillaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enderalToolStripMenuItem;
        private BrightIdeasSoftware.OLVColumn olvcPotionCount;
        private BrightIdeasSoftware.OLVColumn olvcTotalValue;
        private System.Windows.Forms.ContextMenuStrip cmsRecipeDrop;
        private System.Windows.Forms.ToolStripMenuItem tsmiMakeOne;
        private System.Windows.Forms.ToolStripMenuItem tsmiMakeAll;
        private BrightIdeasSoftware.OLVColumn olvcMake;
        private BrightIdeasSoftware.OLVColumn olvMakeOne;
        private System.Windows.Forms.ToolStripMenuItem tsmiMakeAmount;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopyToClipboard;
        private BrightIdeasSoftware.OLVColumn olvcFavourite;
        private System.Windows.Forms.ImageList imgListFavourites;
        private System.Windows.Forms.ToolStripMenuItem tsmiClearFavorites;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.CheckBox cbFilterFavourites;
        private System.Windows.Forms.ToolStripMenuItem tsmiUnsort;
    }
}
