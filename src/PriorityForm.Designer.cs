namespace ReAlchemy
{
    partial class PriorityForm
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabOrdering = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSavePriorities = new System.Windows.Forms.Button();
            this.olvEffectIngr = new BrightIdeasSoftware.ObjectListView();
            this.olvcIngrName = new BrightIdeasSoftware.OLVColumn();
            this.olvPriority = new BrightIdeasSoftware.OLVColumn();
            this.olvCost = new BrightIdeasSoftware.OLVColumn();
            this.tabOverrides = new System.Windows.Forms.TabPage();
            this.btnCleanAllInvalid = new System.Windows.Forms.Button();
            this.btnRemoveOverride = new System.Windows.Forms.Button();
            this.olvOverrides = new BrightIdeasSoftware.ObjectListView();
            this.olvcDescription = new BrightIdeasSoftware.OLVColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbEffect = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabOrdering.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvEffectIngr)).BeginInit();
            this.tabOverrides.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvOverrides)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(373, 405);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabOrdering);
            this.tabControl1.Controls.Add(this.tabOverrides);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 62);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(367, 293);
            this.tabControl1.TabIndex = 6;
            // 
            // tabOrdering
            // 
            this.tabOrdering.Controls.Add(this.panel1);
            this.tabOrdering.Controls.Add(this.olvEffectIngr);
            this.tabOrdering.Location = new System.Drawing.Point(4, 22);
            this.tabOrdering.Name = "tabOrdering";
            this.tabOrdering.Padding = new System.Windows.Forms.Padding(3);
            this.tabOrdering.Size = new System.Drawing.Size(359, 267);
            this.tabOrdering.TabIndex = 0;
            this.tabOrdering.Text = "Ingredient Priorities";
            this.tabOrdering.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSavePriorities);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 240);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(353, 24);
            this.panel1.TabIndex = 9;
            // 
            // btnSavePriorities
            // 
            this.btnSavePriorities.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSavePriorities.Location = new System.Drawing.Point(0, 0);
            this.btnSavePriorities.Name = "btnSavePriorities";
            this.btnSavePriorities.Size = new System.Drawing.Size(110, 24);
            this.btnSavePriorities.TabIndex = 8;
            this.btnSavePriorities.Text = "Save Current Order";
            this.btnSavePriorities.UseVisualStyleBackColor = true;
            this.btnSavePriorities.Click += new System.EventHandler(this.btnSavePriorities_Click);
            // 
            // olvEffectIngr
            // 
            this.olvEffectIngr.AllColumns.Add(this.olvcIngrName);
            this.olvEffectIngr.AllColumns.Add(this.olvPriority);
            this.olvEffectIngr.AllColumns.Add(this.olvCost);
            this.olvEffectIngr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olvEffectIngr.CellEditUseWholeCell = false;
            this.olvEffectIngr.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvcIngrName,
            this.olvPriority,
            this.olvCost});
            this.olvEffectIngr.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvEffectIngr.FullRowSelect = true;
            this.olvEffectIngr.Location = new System.Drawing.Point(3, 3);
            this.olvEffectIngr.MultiSelect = false;
            this.olvEffectIngr.Name = "olvEffectIngr";
            this.olvEffectIngr.ShowGroups = false;
            this.olvEffectIngr.Size = new System.Drawing.Size(350, 231);
            this.olvEffectIngr.TabIndex = 6;
            this.olvEffectIngr.UseCompatibleStateImageBehavior = false;
            this.olvEffectIngr.View = System.Windows.Forms.View.Details;
            this.olvEffectIngr.AfterSorting += new System.EventHandler<BrightIdeasSoftware.AfterSortingEventArgs>(this.olvEffectIngr_AfterSorting);
            this.olvEffectIngr.ModelDropped += new System.EventHandler<BrightIdeasSoftware.ModelDropEventArgs>(this.olvEffectIngr_ModelDropped);
            // 
            // olvcIngrName
            // 
            this.olvcIngrName.AspectName = "IngredientName";
            this.olvcIngrName.FillsFreeSpace = true;
            this.olvcIngrName.Text = "Ingredient Name";
            this.olvcIngrName.Width = 173;
            // 
            // olvPriority
            // 
            this.olvPriority.AspectName = "Priority";
            this.olvPriority.Text = "Priority";
            // 
            // olvCost
            // 
            this.olvCost.AspectName = "Cost";
            this.olvCost.Text = "Cost";
            // 
            // tabOverrides
            // 
            this.tabOverrides.Controls.Add(this.btnCleanAllInvalid);
            this.tabOverrides.Controls.Add(this.btnRemoveOverride);
            this.tabOverrides.Controls.Add(this.olvOverrides);
            this.tabOverrides.Location = new System.Drawing.Point(4, 22);
            this.tabOverrides.Name = "tabOverrides";
            this.tabOverrides.Padding = new System.Windows.Forms.Padding(3);
            this.tabOverrides.Size = new System.Drawing.Size(359, 267);
            this.tabOverrides.TabIndex = 1;
            this.tabOverrides.Text = "Manual Overrides";
            this.tabOverrides.UseVisualStyleBackColor = true;
            // 
            // btnCleanAllInvalid
            // 
            this.btnCleanAllInvalid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCleanAllInvalid.Location = new System.Drawing.Point(135, 235);
            this.btnCleanAllInvalid.Name = "btnCleanAllInvalid";
            this.btnCleanAllInvalid.Size = new System.Drawing.Size(98, 23);
            this.btnCleanAllInvalid.TabIndex = 2;
            this.btnCleanAllInvalid.Text = "Clean All Invalid";
            this.btnCleanAllInvalid.UseVisualStyleBackColor = true;
            this.btnCleanAllInvalid.Click += new System.EventHandler(this.btnCleanAllInvalid_Click);
            // 
            // btnRemoveOverride
            // 
            this.btnRemoveOverride.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRemoveOverride.Location = new System.Drawing.Point(7, 235);
            this.btnRemoveOverride.Name = "btnRemoveOverride";
            this.btnRemoveOverride.Size = new System.Drawing.Size(122, 23);
            this.btnRemoveOverride.TabIndex = 1;
            this.btnRemoveOverride.Text = "Remove Selected";
            this.btnRemoveOverride.UseVisualStyleBackColor = true;
            this.btnRemoveOverride.Click += new System.EventHandler(this.btnRemoveOverride_Click);
            // 
            // olvOverrides
            // 
            this.olvOverrides.AllColumns.Add(this.olvcDescription);
            this.olvOverrides.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olvOverrides.CellEditUseWholeCell = false;
            this.olvOverrides.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvcDescription});
            this.olvOverrides.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvOverrides.FullRowSelect = true;
            this.olvOverrides.HasCollapsibleGroups = false;
            this.olvOverrides.Location = new System.Drawing.Point(4, 3);
            this.olvOverrides.Name = "olvOverrides";
            this.olvOverrides.ShowGroups = false;
            this.olvOverrides.Size = new System.Drawing.Size(352, 225);
            this.olvOverrides.TabIndex = 0;
            this.olvOverrides.UseCompatibleStateImageBehavior = false;
            this.olvOverrides.View = System.Windows.Forms.View.Details;
            this.olvOverrides.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.olvOverrides_FormatRow);
            // 
            // olvcDescription
            // 
            this.olvcDescription.AspectName = "Description";
            this.olvcDescription.FillsFreeSpace = true;
            this.olvcDescription.Text = "Prefer";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cbEffect);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(367, 53);
            this.panel2.TabIndex = 7;
            // 
            // cbEffect
            // 
            this.cbEffect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbEffect.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbEffect.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbEffect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEffect.FormattingEnabled = true;
            this.cbEffect.Location = new System.Drawing.Point(9, 24);
            this.cbEffect.Name = "cbEffect";
            this.cbEffect.Size = new System.Drawing.Size(349, 21);
            this.cbEffect.TabIndex = 3;
            this.cbEffect.SelectedIndexChanged += new System.EventHandler(this.cbEffect_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Effect:";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnClose);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 361);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(367, 41);
            this.panel3.TabIndex = 8;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.Location = new System.Drawing.Point(8, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(101, 24);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // PriorityForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(373, 405);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(345, 264);
            this.Name = "PriorityForm";
            this.Text = "Reordering";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PriorityForm_FormClosing);
            this.Load += new System.EventHandler(this.PriorityForm_Load);
            this.Shown += new System.EventHandler(this.PriorityForm_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabOrdering.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvEffectIngr)).EndInit();
            this.tabOverrides.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvOverrides)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabOrdering;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSavePriorities;
        private BrightIdeasSoftware.ObjectListView olvEffectIngr;
        private BrightIdeasSoftware.OLVColumn olvcIngrName;
        private BrightIdeasSoftware.OLVColumn olvPriority;
        private BrightIdeasSoftware.OLVColumn olvCost;
        private System.Windows.Forms.TabPage tabOverrides;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox cbEffect;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnClose;
        private BrightIdeasSoftware.ObjectListView olvOverrides;
        private BrightIdeasSoftware.OLVColumn olvcDescription;
        private System.Windows.Forms.Button btnRemoveOverride;
        private System.Windows.Forms.Button btnCleanAllInvalid;
    }
}
