namespace RegEdit
{
    partial class RegEditor
    {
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegEditor));
            System.Windows.Forms.ImageList images = new System.Windows.Forms.ImageList();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem13 = new System.Windows.Forms.MenuItem();
            this.menuFileExport = new System.Windows.Forms.MenuItem();
            this.menuFileImport = new System.Windows.Forms.MenuItem();
            this.menuFileDiff = new System.Windows.Forms.MenuItem();
            this.menuClean = new System.Windows.Forms.MenuItem();
            this.menuReloadRegistry = new System.Windows.Forms.MenuItem();
            this.menuItem10 = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem8 = new System.Windows.Forms.MenuItem();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItem11 = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menuItem12 = new System.Windows.Forms.MenuItem();
            this.RegEditPanel = new System.Windows.Forms.Panel();
            this.ListViewPanel = new System.Windows.Forms.Panel();
            this.RegListView = new System.Windows.Forms.ListView();
            this.contextMenuList = new System.Windows.Forms.ContextMenu();
            this.menuEditValue = new System.Windows.Forms.MenuItem();
            this.menuNew = new System.Windows.Forms.MenuItem();
            this.menuNewDWORD = new System.Windows.Forms.MenuItem();
            this.menuNewString = new System.Windows.Forms.MenuItem();
            this.menuNewBinary = new System.Windows.Forms.MenuItem();
            this.menuDeleteValue = new System.Windows.Forms.MenuItem();
            this.menuRenameValue = new System.Windows.Forms.MenuItem();
            this.TVLVSplitter = new System.Windows.Forms.Splitter();
            this.TreeViewPanel = new System.Windows.Forms.Panel();
            this.RegTreeView = new System.Windows.Forms.TreeView();
            this.contextMenuTree = new System.Windows.Forms.ContextMenu();
            this.menuAddKey = new System.Windows.Forms.MenuItem();
            this.menuDeleteKey = new System.Windows.Forms.MenuItem();
            this.menuRenameKey = new System.Windows.Forms.MenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.RegEditPanel.SuspendLayout();
            this.ListViewPanel.SuspendLayout();
            this.TreeViewPanel.SuspendLayout();
            this.SuspendLayout();
            images.Images.Clear();
            images.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource"))));
            images.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource1"))));
            this.mainMenu1.MenuItems.Add(this.menuItem13);
            this.mainMenu1.MenuItems.Add(this.menuItem10);
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.menuItem13.MenuItems.Add(this.menuFileExport);
            this.menuItem13.MenuItems.Add(this.menuFileImport);
            this.menuItem13.MenuItems.Add(this.menuFileDiff);
            this.menuItem13.MenuItems.Add(this.menuClean);
            this.menuItem13.MenuItems.Add(this.menuReloadRegistry);
            this.menuItem13.Text = "File";
            this.menuFileExport.Text = "Export";
            this.menuFileExport.Click += new System.EventHandler(this.menuFileExport_Click);
            this.menuFileImport.Text = "Import";
            this.menuFileImport.Click += new System.EventHandler(this.menuFileImport_Click);
            this.menuFileDiff.Text = "Diff";
            this.menuFileDiff.Click += new System.EventHandler(this.menuFileDiff_Click);
            this.menuClean.Text = "Clean";
            this.menuClean.Click += new System.EventHandler(this.menuClean_Click);
            this.menuReloadRegistry.Text = "Reload Registry";
            this.menuReloadRegistry.Click += new System.EventHandler(this.menuReloadRegistry_Click);
            this.menuItem10.Text = "";
            this.menuItem1.MenuItems.Add(this.menuItem2);
            this.menuItem1.MenuItems.Add(this.menuItem3);
            this.menuItem1.MenuItems.Add(this.menuItem4);
            this.menuItem1.MenuItems.Add(this.menuItem11);
            this.menuItem1.MenuItems.Add(this.menuItem5);
            this.menuItem1.MenuItems.Add(this.menuItem6);
            this.menuItem1.MenuItems.Add(this.menuItem12);
            this.menuItem1.Text = "Edit";
            this.menuItem2.Text = "Edit Value";
            this.menuItem2.Click += new System.EventHandler(this.menuEditValue_Click);
            this.menuItem3.MenuItems.Add(this.menuItem8);
            this.menuItem3.MenuItems.Add(this.menuItem9);
            this.menuItem3.MenuItems.Add(this.menuItem7);
            this.menuItem3.Text = "New Value";
            this.menuItem8.Checked = true;
            this.menuItem8.Text = "DWORD";
            this.menuItem8.Click += new System.EventHandler(this.menuNewDWORD_Click);
            this.menuItem9.Text = "String";
            this.menuItem9.Click += new System.EventHandler(this.menuNewString_Click);
            this.menuItem7.Text = "Binary";
            this.menuItem7.Click += new System.EventHandler(this.menuNewBinary_Click);
            this.menuItem4.Text = "Delete Value";
            this.menuItem4.Click += new System.EventHandler(this.menuDeleteValue_Click);
            this.menuItem11.Text = "Rename Value";
            this.menuItem11.Click += new System.EventHandler(this.menuRenameValue_Click);
            this.menuItem5.Text = "New Key";
            this.menuItem5.Click += new System.EventHandler(this.menuAddKey_Click);
            this.menuItem6.Text = "Delete Key";
            this.menuItem6.Click += new System.EventHandler(this.menuDeleteKey_Click);
            this.menuItem12.Text = "Rename Key";
            this.menuItem12.Click += new System.EventHandler(this.menuRenameKey_Click);
            this.RegEditPanel.Controls.Add(this.ListViewPanel);
            this.RegEditPanel.Controls.Add(this.TVLVSplitter);
            this.RegEditPanel.Controls.Add(this.TreeViewPanel);
            this.RegEditPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RegEditPanel.Location = new System.Drawing.Point(0, 0);
            this.RegEditPanel.Name = "RegEditPanel";
            this.RegEditPanel.Size = new System.Drawing.Size(638, 455);
            this.ListViewPanel.Controls.Add(this.RegListView);
            this.ListViewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListViewPanel.Location = new System.Drawing.Point(179, 0);
            this.ListViewPanel.Name = "ListViewPanel";
            this.ListViewPanel.Size = new System.Drawing.Size(459, 455);
            this.RegListView.ContextMenu = this.contextMenuList;
            this.RegListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RegListView.FullRowSelect = true;
            this.RegListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.RegListView.Location = new System.Drawing.Point(0, 0);
            this.RegListView.Name = "RegListView";
            this.RegListView.Size = new System.Drawing.Size(459, 455);
            this.RegListView.TabIndex = 0;
            this.RegListView.View = System.Windows.Forms.View.Details;
            this.contextMenuList.MenuItems.Add(this.menuEditValue);
            this.contextMenuList.MenuItems.Add(this.menuNew);
            this.contextMenuList.MenuItems.Add(this.menuDeleteValue);
            this.contextMenuList.MenuItems.Add(this.menuRenameValue);
            this.menuEditValue.Text = "Edit";
            this.menuEditValue.Click += new System.EventHandler(this.menuEditValue_Click);
            this.menuNew.MenuItems.Add(this.menuNewDWORD);
            this.menuNew.MenuItems.Add(this.menuNewString);
            this.menuNew.MenuItems.Add(this.menuNewBinary);
            this.menuNew.Text = "New";
            this.menuNewDWORD.Text = "DWORD";
            this.menuNewDWORD.Click += new System.EventHandler(this.menuNewDWORD_Click);
            this.menuNewString.Text = "String";
            this.menuNewString.Click += new System.EventHandler(this.menuNewString_Click);
            this.menuNewBinary.Text = "Binary";
            this.menuNewBinary.Click += new System.EventHandler(this.menuNewBinary_Click);
            this.menuDeleteValue.Text = "Delete";
            this.menuDeleteValue.Click += new System.EventHandler(this.menuDeleteValue_Click);
            this.menuRenameValue.Text = "Rename";
            this.menuRenameValue.Click += new System.EventHandler(this.menuRenameValue_Click);
            this.TVLVSplitter.Location = new System.Drawing.Point(176, 0);
            this.TVLVSplitter.Name = "TVLVSplitter";
            this.TVLVSplitter.Size = new System.Drawing.Size(3, 455);
            this.TreeViewPanel.Controls.Add(this.RegTreeView);
            this.TreeViewPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.TreeViewPanel.Location = new System.Drawing.Point(0, 0);
            this.TreeViewPanel.Name = "TreeViewPanel";
            this.TreeViewPanel.Size = new System.Drawing.Size(176, 455);
            this.RegTreeView.ContextMenu = this.contextMenuTree;
            this.RegTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RegTreeView.ImageIndex = 0;
            this.RegTreeView.ImageList = images;
            this.RegTreeView.Location = new System.Drawing.Point(0, 0);
            this.RegTreeView.Name = "RegTreeView";
            this.RegTreeView.SelectedImageIndex = 1;
            this.RegTreeView.Size = new System.Drawing.Size(176, 455);
            this.RegTreeView.TabIndex = 0;
            this.RegTreeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.RegTreeView_BeforeExpand);
            this.RegTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.RegTreeView_AfterSelect);
            this.contextMenuTree.MenuItems.Add(this.menuAddKey);
            this.contextMenuTree.MenuItems.Add(this.menuDeleteKey);
            this.contextMenuTree.MenuItems.Add(this.menuRenameKey);
            this.menuAddKey.Text = "New";
            this.menuAddKey.Click += new System.EventHandler(this.menuAddKey_Click);
            this.menuDeleteKey.Text = "Delete";
            this.menuDeleteKey.Click += new System.EventHandler(this.menuDeleteKey_Click);
            this.menuRenameKey.Text = "Rename";
            this.menuRenameKey.Click += new System.EventHandler(this.menuRenameKey_Click);
            this.openFileDialog1.FileName = "openFileDialog1";
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.RegEditPanel);
            this.Menu = this.mainMenu1;
            this.Name = "RegEditor";
            this.Text = "BRASATEC RegEdit";
            this.Load += new System.EventHandler(this.RegEditor_Load);
            this.RegEditPanel.ResumeLayout(false);
            this.ListViewPanel.ResumeLayout(false);
            this.TreeViewPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
