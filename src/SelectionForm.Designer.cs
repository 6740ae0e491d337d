namespace LANNOLOR.Amelia.Tools.SelectionUI
{
    partial class SelectionForm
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.listTreeView = new System.Windows.Forms.TreeView();
            this.buttonImport = new System.Windows.Forms.Button();
            this.buttonClearHighlight = new System.Windows.Forms.Button();
            this.buttonHighlight = new System.Windows.Forms.Button();
            this.buttonDeleteList = new System.Windows.Forms.Button();
            this.buttonRetrieve = new System.Windows.Forms.Button();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.labelSelectionLists = new System.Windows.Forms.Label();
            this.labelSelectionItems = new System.Windows.Forms.Label();
            this.buttonInsert = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.selectionTreeList = new DevExpress.XtraTreeList.TreeList();
            this.buttonDeleteItems = new System.Windows.Forms.Button();
            this.buttonEditSelection = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectionTreeList)).BeginInit();
            this.SuspendLayout();
            // 
            // listTreeView
            // 
            this.listTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listTreeView.HideSelection = false;
            this.listTreeView.LabelEdit = true;
            this.listTreeView.Location = new System.Drawing.Point(0, 13);
            this.listTreeView.Name = "listTreeView";
            this.listTreeView.ShowLines = false;
            this.listTreeView.ShowPlusMinus = false;
            this.listTreeView.ShowRootLines = false;
            this.listTreeView.Size = new System.Drawing.Size(180, 303);
            this.listTreeView.TabIndex = 15;
            this.listTreeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.ListTreeView_AfterLabelEdit);
            this.listTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ListTreeView_AfterSelect);
            this.listTreeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListTreeView_KeyDown);
            // 
            // buttonImport
            // 
            this.buttonImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonImport.Location = new System.Drawing.Point(387, 74);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(110, 23);
            this.buttonImport.TabIndex = 12;
            this.buttonImport.Text = "Import from file...";
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new System.EventHandler(this.ButtonImport_Click);
            // 
            // buttonClearHighlight
            // 
            this.buttonClearHighlight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClearHighlight.Location = new System.Drawing.Point(387, 171);
            this.buttonClearHighlight.Name = "buttonClearHighlight";
            this.buttonClearHighlight.Size = new System.Drawing.Size(110, 23);
            this.buttonClearHighlight.TabIndex = 13;
            this.buttonClearHighlight.Text = "Clear all highlights";
            this.buttonClearHighlight.UseVisualStyleBackColor = true;
            this.buttonClearHighlight.Click += new System.EventHandler(this.ButtonClearHighlight_Click);
            // 
            // buttonHighlight
            // 
            this.buttonHighlight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHighlight.Location = new System.Drawing.Point(387, 142);
            this.buttonHighlight.Name = "buttonHighlight";
            this.buttonHighlight.Size = new System.Drawing.Size(110, 23);
            this.buttonHighlight.TabIndex = 11;
            this.buttonHighlight.Text = "Highlight";
            this.buttonHighlight.UseVisualStyleBackColor = true;
            this.buttonHighlight.Click += new System.EventHandler(this.ButtonHighlight_Click);
            // 
            // buttonDeleteList
            // 
            this.buttonDeleteList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDeleteList.Location = new System.Drawing.Point(387, 244);
            this.buttonDeleteList.Name = "buttonDeleteList";
            this.buttonDeleteList.Size = new System.Drawing.Size(110, 23);
            this.buttonDeleteList.TabIndex = 10;
            this.buttonDeleteList.Text = "Delete selection";
            this.buttonDeleteList.UseVisualStyleBackColor = true;
            this.buttonDeleteList.Click += new System.EventHandler(this.ButtonDeleteList_Click);
            // 
            // buttonRetrieve
            // 
            this.buttonRetrieve.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRetrieve.Location = new System.Drawing.Point(387, 113);
            this.buttonRetrieve.Name = "buttonRetrieve";
            this.buttonRetrieve.Size = new System.Drawing.Size(110, 23);
            this.buttonRetrieve.TabIndex = 9;
            this.buttonRetrieve.Text = "Transfer to map";
            this.buttonRetrieve.UseVisualStyleBackColor = true;
            this.buttonRetrieve.Click += new System.EventHandler(this.ButtonRetrieve_Click);
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonUpdate.Location = new System.Drawing.Point(387, 45);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(110, 23);
            this.buttonUpdate.TabIndex = 8;
            this.buttonUpdate.Text = "Update from map";
            this.buttonUpdate.UseVisualStyleBackColor = true;
            this.buttonUpdate.Click += new System.EventHandler(this.ButtonUpdate_Click);
            // 
            // labelSelectionLists
            // 
            this.labelSelectionLists.AutoSize = true;
            this.labelSelectionLists.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSelectionLists.Location = new System.Drawing.Point(0, 0);
            this.labelSelectionLists.Name = "labelSelectionLists";
            this.labelSelectionLists.Size = new System.Drawing.Size(56, 13);
            this.labelSelectionLists.TabIndex = 16;
            this.labelSelectionLists.Text = "Selections";
            // 
            // labelSelectionItems
            // 
            this.labelSelectionItems.AutoSize = true;
            this.labelSelectionItems.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSelectionItems.Location = new System.Drawing.Point(0, 0);
            this.labelSelectionItems.Name = "labelSelectionItems";
            this.labelSelectionItems.Size = new System.Drawing.Size(92, 13);
            this.labelSelectionItems.TabIndex = 17;
            this.labelSelectionItems.Text = "Items selection list";
            // 
            // buttonInsert
            // 
            this.buttonInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonInsert.Location = new System.Drawing.Point(387, 16);
            this.buttonInsert.Name = "buttonInsert";
            this.buttonInsert.Size = new System.Drawing.Size(110, 23);
            this.buttonInsert.TabIndex = 20;
            this.buttonInsert.Text = "Add selection";
            this.buttonInsert.UseVisualStyleBackColor = true;
            this.buttonInsert.Click += new System.EventHandler(this.ButtonAdd_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.listTreeView);
            this.splitContainer1.Panel1.Controls.Add(this.labelSelectionLists);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.selectionTreeList);
            this.splitContainer1.Panel2.Controls.Add(this.labelSelectionItems);
            this.splitContainer1.Size = new System.Drawing.Size(378, 316);
            this.splitContainer1.SplitterDistance = 180;
            this.splitContainer1.TabIndex = 21;
            // 
            // selectionTreeList
            // 
            this.selectionTreeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionTreeList.Location = new System.Drawing.Point(0, 13);
            this.selectionTreeList.Name = "selectionTreeList";
            this.selectionTreeList.OptionsView.ShowColumns = false;
            this.selectionTreeList.Size = new System.Drawing.Size(194, 303);
            this.selectionTreeList.TabIndex = 18;
            this.selectionTreeList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SelectionTreeList_KeyDown);
            // 
            // buttonDeleteItems
            // 
            this.buttonDeleteItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDeleteItems.Location = new System.Drawing.Point(387, 274);
            this.buttonDeleteItems.Name = "buttonDeleteItems";
            this.buttonDeleteItems.Size = new System.Drawing.Size(110, 23);
            this.buttonDeleteItems.TabIndex = 22;
            this.buttonDeleteItems.Text = "Delete items";
            this.buttonDeleteItems.UseVisualStyleBackColor = true;
            this.buttonDeleteItems.Click += new System.EventHandler(this.ButtonDeleteItems_Click);
            // 
            // buttonEditSelection
            // 
            this.buttonEditSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEditSelection.Location = new System.Drawing.Point(387, 214);
            this.buttonEditSelection.Name = "buttonEditSelection";
            this.buttonEditSelection.Size = new System.Drawing.Size(110, 23);
            this.buttonEditSelection.TabIndex = 23;
            this.buttonEditSelection.Text = "Edit selection";
            this.buttonEditSelection.UseVisualStyleBackColor = true;
            this.buttonEditSelection.Click += new System.EventHandler(this.ButtonEditSelection_Click);
            // 
            // SelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(440, 220);
            this.Controls.Add(this.buttonEditSelection);
            this.Controls.Add(this.buttonDeleteItems);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.buttonInsert);
            this.Controls.Add(this.buttonImport);
            this.Controls.Add(this.buttonClearHighlight);
            this.Controls.Add(this.buttonHighlight);
            this.Controls.Add(this.buttonDeleteList);
            this.Controls.Add(this.buttonRetrieve);
            this.Controls.Add(this.buttonUpdate);
            this.Name = "SelectionForm";
            this.Size = new System.Drawing.Size(500, 322);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.selectionTreeList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView listTreeView;
        private System.Windows.Forms.Button buttonImport;
        private System.Windows.Forms.Button buttonClearHighlight;
        private System.Windows.Forms.Button buttonHighlight;
        private System.Windows.Forms.Button buttonDeleteList;
        private System.Windows.Forms.Button buttonRetrieve;
        private System.Windows.Forms.Button buttonUpdate;
        private System.Windows.Forms.Label labelSelectionLists;
        private System.Windows.Forms.Label labelSelectionItems;
        private System.Windows.Forms.Button buttonInsert;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevExpress.XtraTreeList.TreeList selectionTreeList;
        private System.Windows.Forms.Button buttonDeleteItems;
        private System.Windows.Forms.Button buttonEditSelection;
    }
}
