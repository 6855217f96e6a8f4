/*
 * A form for browsing and editing the registry, with a tree of keys on the left and a list of the
 * selected key's values on the right. At load, top-level paths stored as string values under a
 * settings key become the tree roots. Each tree node keeps its key's full path in Tag, and each
 * handler turns that path back into a writable RegistryKey through GetKey, works on it, then
 * closes it. Dialog forms handle value and key editing, RegFile.RegFile handles .reg import,
 * export, diff and clean, and Persist flushes the root keys after edits of existing values and
 * after imports.
 */
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace RegEdit
{
    public partial class RegEditor : System.Windows.Forms.Form
	{
        /// <summary>
        /// Predefined root handle values, cast to uint so they can be passed directly as the hKey
        /// argument of the native calls below, as Persist does with RegFlushKey.
        /// </summary>
        public enum RootKey : uint
        {
            HKEY_CLASSES_ROOT = 0x80000000,
            HKEY_CURRENT_USER = 0x80000001,
            HKEY_LOCAL_MACHINE = 0x80000002,
            HKEY_USERS = 0x80000003
        }

        /// <summary>
        /// Settings key under HKEY_LOCAL_MACHINE; its "Root" subkey holds one string value per tree
        /// root, each a full key path such as the one seeded in RegEditor_Load.
        /// </summary>
        static String s_AppKey = "SOFTWARE\\Zalbefen\\RegEdit";
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Panel RegEditPanel;
        private System.Windows.Forms.Panel TreeViewPanel;
        private System.Windows.Forms.Panel ListViewPanel;
        private System.Windows.Forms.ListView RegListView;
        private System.Windows.Forms.Splitter TVLVSplitter;
        /// <summary>
        /// Each node's Tag holds the full path of its key, for example
        /// "HKEY_LOCAL_MACHINE\SOFTWARE\X"; every handler reads the selection through that string
        /// rather than through a stored RegistryKey.
        /// </summary>
        private System.Windows.Forms.TreeView RegTreeView;
        private System.Windows.Forms.ContextMenu contextMenuTree;
        private System.Windows.Forms.MenuItem menuAddKey;
        private System.Windows.Forms.MenuItem menuDeleteKey;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.ContextMenu contextMenuList;
        private System.Windows.Forms.MenuItem menuEditValue;
        private System.Windows.Forms.MenuItem menuNew;
        private System.Windows.Forms.MenuItem menuDeleteValue;
        private System.Windows.Forms.MenuItem menuRenameKey;
        private System.Windows.Forms.MenuItem menuRenameValue;
        private System.Windows.Forms.MenuItem menuItem11;
        private System.Windows.Forms.MenuItem menuItem12;
        private System.Windows.Forms.MenuItem menuNewDWORD;
        private System.Windows.Forms.MenuItem menuNewString;
        private System.Windows.Forms.MenuItem menuItem8;
        private System.Windows.Forms.MenuItem menuItem9;
        private System.Windows.Forms.MenuItem menuItem13;
        private System.Windows.Forms.MenuItem menuItem10;
        private System.Windows.Forms.MenuItem menuFileExport;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.MenuItem menuFileImport;
        private System.Windows.Forms.MenuItem menuFileDiff;
        private System.Windows.Forms.MenuItem menuClean;
        private System.Windows.Forms.MenuItem menuReloadRegistry;
        private System.Windows.Forms.MenuItem menuNewBinary;
        private System.Windows.Forms.MenuItem menuItem7;

        /// <summary>
        /// Native registry entry points from coredll.dll, the Windows CE core library; handles are
        /// passed as plain uint values rather than RegistryKey objects.
        /// </summary>
        [DllImport("coredll.dll")]
        public static extern int RegEnumKeyEx(uint hKey, int iIndex, char[] sKeyName,
                ref int iKeyNameLen, int iReservedZero, char[] sClassName, ref int iClassNameLen,
                int iFiletimeZero);

        [DllImport("coredll.dll")]
        public static extern int RegOpenKeyEx(uint hKey, string lpSubKey, int ulOptions,
                int samDesired, ref uint phkResult);

        [DllImport("coredll.dll")]
        public static extern int RegCloseKey(uint hKey);

        [DllImport("coredll.dll")]
        public static extern int RegDeleteKey(uint hKey, string baseKey);

        [DllImport("coredll.dll")]
        public static extern int RegSaveKey(uint hKey, string fileName, int lpSecurityAttributes);

        /// <summary>
        /// Returns the trust level the current process runs at; the constructor compares it with 2.
        /// </summary>
        [DllImport("coredll.dll")]
        public static extern uint CeGetCurrentTrust();

        /// <summary>
        /// Writes pending changes of the given key to storage; Persist calls it once for each root
        /// handle.
        /// </summary>
        [DllImport("coredll.dll")]
        public static extern int RegFlushKey(uint hKey);
        #region Constructor and Dispose
        public RegEditor()
		{

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Any trust level other than 2 appends a marker to the window title, leaving the
            // layout from InitializeComponent otherwise unchanged.
            if ( CeGetCurrentTrust() != 2u )
                this.Text += " -- Untrusted ";
		}

        /// <summary>
        /// Flushes all four root hives in turn so that changes made through RegistryKey reach
        /// storage; it ignores the native return codes, so a failed flush goes unreported.
        /// </summary>
        public static void Persist()
        {
            RegFlushKey((uint)RootKey.HKEY_LOCAL_MACHINE);
            RegFlushKey((uint)RootKey.HKEY_CURRENT_USER);
            RegFlushKey((uint)RootKey.HKEY_CLASSES_ROOT);
            RegFlushKey((uint)RootKey.HKEY_USERS);
        }

        /// <summary>
        /// Converts a full path into a writable key by matching its root prefix case-insensitively
        /// and opening the rest under that root. For "hklm"-style names it needs the full root
        /// name, for example "HKEY_LOCAL_MACHINE\SOFTWARE\X" gives LocalMachine plus "SOFTWARE\X".
        /// It returns null for a null path, an unknown root or a subkey that cannot be opened, and
        /// the caller owns and must close the key it gets back.
        /// </summary>
        public static RegistryKey GetKey(string input)
        {
            RegistryKey key = null;
            string subKeyName = null;
            RegistryKey parentKey = null;

            try
            {
                // For a bare root such as "HKEY_USERS", Substring(Length + 1) runs one past the
                // end and throws; the catch below swallows that, leaving parentKey set and
                // subKeyName null, so the root key itself is returned.
                if (input.ToUpper().StartsWith(Registry.ClassesRoot.Name.ToUpper()))
                {
                    parentKey = Registry.ClassesRoot;
                    subKeyName = input.Substring(Registry.ClassesRoot.Name.Length + 1);
                }
                else if (input.ToUpper().StartsWith(Registry.CurrentUser.Name.ToUpper()))
                {
                    parentKey = Registry.CurrentUser;
                    subKeyName = input.Substring(Registry.CurrentUser.Name.Length + 1);
                }
                else if (input.ToUpper().StartsWith(Registry.LocalMachine.Name.ToUpper()))
                {
                    parentKey = Registry.LocalMachine;
                    subKeyName = input.Substring(Registry.LocalMachine.Name.Length + 1);
                }
                else if (input.ToUpper().StartsWith(Registry.Users.Name.ToUpper()))
                {
                    parentKey = Registry.Users;
                    subKeyName = input.Substring(Registry.Users.Name.Length + 1);
                }
            }
            catch (Exception e)
            { e.ToString(); }
            if (parentKey != null)
            {
                if (subKeyName != null)
                {
                    // Opened with write access because the same key is used for SetValue,
                    // DeleteValue and CreateSubKey by the menu handlers.
                    key = parentKey.OpenSubKey(subKeyName, true);
                }
                else
                {
                    key = parentKey;
                }
            }
            return key;
        }
        #endregion

        /// <summary>
        /// Sizes the form to the primary screen's working area, then rebuilds the tree from
        /// scratch; the import and clean handlers call it again with null arguments to refresh
        /// everything after the registry changes.
        /// </summary>
        private void RegEditor_Load(object sender, System.EventArgs e)
        {
            this.Left = Screen.PrimaryScreen.WorkingArea.Left;
            this.Top = Screen.PrimaryScreen.WorkingArea.Top;
            this.Width = Screen.PrimaryScreen.WorkingArea.Width;
            this.Height = Screen.PrimaryScreen.WorkingArea.Height;
            RegTreeView.Nodes.Clear();
			TreeNode node;
            // CreateSubKey opens the settings key or creates it on first run, so the Root list
            // below always has a place to live.
            RegistryKey appKey = Registry.LocalMachine.CreateSubKey(RegEditor.s_AppKey);

            if (appKey != null)
            {
                RegistryKey appRootKey = appKey.CreateSubKey("Root");
                if (appRootKey != null)
                {
                    int valueCount = appRootKey.ValueCount;
                    // With no roots configured, one default root is written under value name "1",
                    // so a first start still shows a tree.
                    if (valueCount == 0)
                    {
                        appRootKey.SetValue("1", @"HKEY_LOCAL_MACHINE\SOFTWARE\Zalbefen", RegistryValueKind.String);
                    }
                    String[] valueNames = appRootKey.GetValueNames();

                    foreach (String valueName in valueNames)
                    {
                        // Read through a new handle: under Mono, closing any other handle of a key
                        // (as PopulateNode does) ends appRootKey too.
                        String valueString = Registry.LocalMachine.OpenSubKey(RegEditor.s_AppKey + "\\Root").GetValue(valueName) as String;
                        // Values that are not strings give null through the "as" cast and are
                        // skipped rather than failing.
                        if (valueString != null)
                        {
                            // A path whose root is unknown or whose key is missing gives null and
                            // adds no node.
                            RegistryKey root = GetKey(valueString);
                            if (root != null)
                            {
                                node = new TreeNode();
                                // Passing true fills this root's children and, one level deeper,
                                // their children, so each child already shows an expand marker
                                // where it has subkeys.
                                PopulateNode(node, root, true);
                                RegTreeView.Nodes.Add(node);
                                root.Close();
                            }
                        }
                    }
                }
            }
            // Add Columns to ListView
            this.RegListView.Columns.Clear();
            this.RegListView.Columns.Add("Name", 200, HorizontalAlignment.Left);
            this.RegListView.Columns.Add("Type", 60, HorizontalAlignment.Left);
            this.RegListView.Columns.Add("Value", 150, HorizontalAlignment.Left);
        }

		/// <summary>
		/// Fills node from key: it names the node if it has no text yet, stores the key's full path
		/// in Tag, and rebuilds the child nodes in sorted order. With recursive true each child is
		/// also filled one level (with recursive false), which gives two loaded levels below node;
		/// deeper levels load later in RegTreeView_BeforeExpand. Any exception is swallowed, so a
		/// failure can leave node with only part of its children.
		/// </summary>
		private void PopulateNode(TreeNode node, RegistryKey key, bool recursive)
		{
			try
			{
                // Derives the label from the last path segment, e.g.
                // "HKEY_LOCAL_MACHINE\SOFTWARE\X" gives "X"; a bare root such as "HKEY_USERS" has
                // no backslash and keeps its full name.
                if (node.Text.Length < 1)
                {
                    int index = key.Name.LastIndexOf('\\');
                    if (index >= 0)
                        node.Text = key.Name.Substring(index + 1);
                    else
                        node.Text = key.Name;
                }

                node.Tag = key.Name;

                if (key.SubKeyCount > 0)
                {
                    // Clearing first means expanding the same node again replaces its children
                    // instead of adding them a second time.
                    node.Nodes.Clear();
                    String[] names = null;
                    try
                    {
                        names = key.GetSubKeyNames();
                    }
                    catch (System.IO.IOException)
                    {
                        // Falls back to RegFile.RegFile's own enumeration of subkey names when the
                        // managed call raises an IOException.
                        names = RegFile.RegFile.GetSubKeyNames(key);
                    }

                    if (names.Length > 0)
                    {
                        ArrayList list = new ArrayList(names);
                        // ArrayList.Sort uses the default string comparer, so children appear in
                        // culture-aware alphabetical order, e.g. "Apps" before "drivers" before
                        // "System".
                        list.Sort();
                        names = new String[list.Count];
                        for (int i = 0; i < list.Count; i++)
                        {
                            names[i] = list[i] as String;
                        }
                    }
                    foreach (string subkey in names)
                    {
                        // The child node is added even when the subkey below cannot be opened; it
                        // then just stays without Tag and children.
                        TreeNode newNode = node.Nodes.Add(subkey);
                        RegistryKey newKey = key.OpenSubKey(subkey, true);
                        if (newKey != null)
                        {
                            if (recursive == true)
                            {
                                PopulateNode(newNode, newKey, false);
                            }
                            newKey.Close();
                        }
                    }
                }
			}
            catch (Exception e)
            {
                String s = e.Message;
            }
		}

        /// <summary>
        /// Shows every value of key as a row of name, kind and text in name order. Binary data
        /// becomes comma-separated lowercase hex, and any other kind is shown through its ToString.
        /// </summary>
        private void PopulateList(RegistryKey key)
        {
            RegListView.Items.Clear();
            String[] valueNames = key.GetValueNames();
            if (valueNames.Length > 0)
            {
                ArrayList list = new ArrayList(valueNames);
                list.Sort();
                valueNames = new String[list.Count];
                for (int i = 0; i < list.Count; i++)
                {
                    valueNames[i] = list[i] as String;
                }
            }
            RegListView.BeginUpdate();
            // The loop bound is ValueCount while names come from the sorted array, so both counts
            // are expected to agree for this key.
            for (int i = 0; i < key.ValueCount; i++)
            {
                ListViewItem lvItem = new ListViewItem(valueNames[i]);
                RegistryValueKind kind = key.GetValueKind(valueNames[i]);
                // The type column shows the enum name, e.g. "String", "DWord" or "Binary".
                lvItem.SubItems.Add(kind.ToString());
                if (kind == RegistryValueKind.Binary)
                {
                    byte[] data = (byte[])key.GetValue(valueNames[i]);
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    // Example: bytes 0x0A, 0xFF, 0x00 give "0a,ff,00"; the comma goes before every
                    // byte except the first, and an empty array gives an empty cell.
                    for (int j = 0; j < data.Length; j++)
                    {
                        if (0 != j)
                            sb.Append(',');
                        sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "{0:x2}", data[j]);
                    }
                    lvItem.SubItems.Add(sb.ToString());
                }
                else
                {
                    // DWORD values come back from GetValue as signed int, so 0xFFFFFFFF is listed
                    // as -1; menuEditValue_Click relies on that minus sign when parsing.
                    lvItem.SubItems.Add(key.GetValue(valueNames[i]).ToString());
                }

                RegListView.Items.Add(lvItem);
            }
            // BeginUpdate and EndUpdate bracket the adds so the list redraws once instead of after
            // each row.
            RegListView.EndUpdate();
        }

		/// <summary>
		/// Reopens the expanding node's key from its Tag path and refills it with recursive true,
		/// loading the grandchildren that make the next level expandable.
		/// </summary>
		private void RegTreeView_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            if (e != null)
            {
                if (e.Node != null)
                {
                    string key = e.Node.Tag as String;
                    RegistryKey parent = GetKey(key);
                    if (parent != null)
                    {
                        PopulateNode(e.Node, parent, true);
                        parent.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the selected node's key and shows its values; a key with no values just clears the
        /// list, because PopulateList is only called when there is something to show.
        /// </summary>
        private void RegTreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (e != null)
            {
                if (e.Node != null)
                {
                    String key = e.Node.Tag as String;
                    RegistryKey parent = GetKey(key);
                    if (parent != null )
                    {
                        if (parent.ValueCount > 0)
                        {
                            PopulateList(parent);
                        }
                        else
                        {
                            this.RegListView.Items.Clear();
                        }
                        parent.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Edits the first selected value of the selected key with a dialog matching its kind. Both
        /// a tree selection and a list selection are needed; otherwise nothing happens. Accepted
        /// changes are written with the same kind, flushed through Persist and the list is rebuilt;
        /// kinds without a dialog get a message instead.
        /// </summary>
        private void menuEditValue_Click(object sender, System.EventArgs e)
        {
            TreeNode node = RegTreeView.SelectedNode;
            if (node != null)
            {
                if (node.Tag != null)
                {
                    string key = node.Tag as String;
                    RegistryKey parent = GetKey(key);
                    if (parent != null)
                    {
                        if (this.RegListView.SelectedIndices.Count > 0)
                        {
                            ListViewItem item = this.RegListView.Items[this.RegListView.SelectedIndices[0]];
                            string valueName = item.Text;
                            RegistryValueKind valueKind = parent.GetValueKind(valueName);
                            object valueValue = parent.GetValue(valueName);
                            switch (valueKind)
                            {
                                case RegistryValueKind.String:
                                    {
                                        EditString form = new EditString();
                                        // Centres the dialog over this form: the left edge is the
                                        // form's midpoint minus half the dialog width, e.g. 0 +
                                        // 640/2 - 200/2 = 220.
                                        form.Left = this.Left + this.Width / 2 - form.Width / 2;
                                        form.Top = this.Top + this.Height / 2 - form.Height / 2;
                                        form.DataValue = valueValue.ToString();
                                        form.DataName = valueName;
                                        if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                        {
                                            parent.SetValue(valueName, form.DataValue, RegistryValueKind.String);
                                            Persist();
                                            PopulateList(parent);
                                        }
                                    }
                                    break;
                                case RegistryValueKind.DWord:
                                    {
                                        EditDWord form = new EditDWord();
                                        form.Left = this.Left + this.Width / 2 - form.Width / 2;
                                        form.Top = this.Top + this.Height / 2 - form.Height / 2;
                                        // GetValue yields a signed int for a DWORD, so a negative
                                        // text such as "-1" is parsed as int and cast, giving
                                        // 4294967295; positive texts parse straight as uint.
                                        if (valueValue.ToString().StartsWith("-"))
                                            form.DataValue = (uint) int.Parse(valueValue.ToString());
                                        else
                                            form.DataValue = uint.Parse(valueValue.ToString());
                                        form.DataName = valueName;
                                        if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                        {
                                            // Values at or above 0x80000000 do not fit a signed
                                            // int, so they are turned back into their
                                            // bit-identical negative int, e.g. 4294967295 becomes
                                            // -1, before being written as a DWORD.
                                            if (form.DataValue >= 0x80000000)
                                            {
                                                int valueToInt = (int)form.DataValue;
                                                Object valToObject = valueToInt;
                                                parent.SetValue(valueName, valToObject , RegistryValueKind.DWord);
                                            }
                                            else
                                            {
                                                // Below 0x80000000 the uint is boxed as it is; the
                                                // numeric value fits a DWORD without changing sign.
                                                Object valToObject = form.DataValue;
                                                parent.SetValue(valueName, valToObject, RegistryValueKind.DWord);
                                            }
                                            Persist();
                                            PopulateList(parent);
                                        }
                                    }
                                    break;
                                case RegistryValueKind.Binary:
                                    {
                                        EditBinary form = new EditBinary();
                                        form.Left = this.Left + this.Width / 2 - form.Width / 2;
                                        form.Top = this.Top + this.Height / 2 - form.Height / 2;
                                        form.DataValue = (byte[])valueValue;
                                        form.DataName = valueName;
                                        if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                        {
                                            parent.SetValue(valueName, form.DataValue, RegistryValueKind.Binary);
                                            Persist();
                                            PopulateList(parent);
                                        }
                                    }
                                    break;
                                case RegistryValueKind.Unknown:
                                case RegistryValueKind.MultiString:
                                case RegistryValueKind.ExpandString:
                                case RegistryValueKind.QWord:
                                    MessageBox.Show(string.Format("Type {0} not supported", valueKind.ToString()), this.Text);
                                    break;
                                default:
                                    break;
                            }
                        }
                        parent.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Creates a new subkey under the selected node's key, named through an EditKey dialog. The
        /// dialog starts with the last name entered, and Cancel closes the parent handle and
        /// returns without touching the tree.
        /// </summary>
        private void menuAddKey_Click(object sender, System.EventArgs e)
        {
            TreeNode parentNode = RegTreeView.SelectedNode;
            if (parentNode != null)
            {
                if (parentNode.Tag != null)
                {
                    string key = parentNode.Tag as String;
                    RegistryKey parent = GetKey(key);
                    if (parent != null)
                    {
                        String keyname = "";
                        TreeNode newNode;
                        do
                        {
                            EditKey form = new EditKey();
                            form.Left = this.Left + this.Width / 2 - form.Width / 2;
                            form.Top = this.Top + this.Height / 2 - form.Height / 2;
                            form.Key = keyname;
                            if (form.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                            {
                                parent.Close();
                                return;
                            }
                            keyname = form.Key;
                            newNode = new System.Windows.Forms.TreeNode(keyname);
                        } while (parentNode.Nodes.Contains(newNode));
                        // The child node is added to the tree before the key is created, and
                        // PopulateNode then sets its Tag to the new key's full path; its text is
                        // already set, so the label is kept.
                        parentNode.Nodes.Add(newNode);

                        // CreateSubKey opens the key instead if a subkey of that name already
                        // exists.
                        RegistryKey newKey = parent.CreateSubKey(keyname);
                        PopulateNode(newNode, newKey, true);
                        newKey.Close();
                        parent.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the selected key and everything under it, after a Yes/No prompt whose default
        /// button is No.
        /// </summary>
        private void menuDeleteKey_Click(object sender, System.EventArgs e)
        {
            TreeNode node = RegTreeView.SelectedNode;
            if (node != null)
            {
                if (node.Tag != null)
                {
                    string key = node.Tag as String;
                    RegistryKey parent = GetKey(key);
                    if (parent != null)
                    {
                        // Only the full path is kept; the handle is closed before the prompt, and
                        // the deletion itself goes through RegFile.RegFile using that path.
                        string keyName = parent.Name;
                        parent.Close();
                        // Example: "HKEY_LOCAL_MACHINE\SOFTWARE\Foo" is shown as "Foo"; a path
                        // without a backslash gives index -1 + 1 = 0 and the whole name.
                        string shortKeyName = keyName.Substring(keyName.LastIndexOf('\\') + 1);
                        DialogResult result = MessageBox.Show(string.Format("Are you sure you want to delete key '{0}' and all of its subkeys?", shortKeyName), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (result == System.Windows.Forms.DialogResult.Yes)
                        {
                            RegFile.RegFile.DeleteKey(keyName);
                            node.Remove();
                            PopulateNode(node, parent, true);
                        }
                    }
                }
            }
        }

        private void menuRenameKey_Click(object sender, System.EventArgs e)
        {
            MessageBox.Show("Rename Key not supported", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Adds a DWORD value to the selected key through a blank EditDWord dialog (Edit is false),
        /// then redraws the list; nothing is written on Cancel.
        /// </summary>
        private void menuNewDWORD_Click(object sender, System.EventArgs e)
        {
            TreeNode node = RegTreeView.SelectedNode;
            if (node != null)
            {
                if (node.Tag != null)
                {
                    string key = node.Tag as String;
                    RegistryKey parent = GetKey(key);
                    if (parent != null)
                    {
                        EditDWord form = new EditDWord();
                        form.Left = this.Left + this.Width / 2 - form.Width / 2;
                        form.Top = this.Top + this.Height / 2 - form.Height / 2;
                        form.Edit = false;
                        if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            // The uint from the dialog is cast to int for the write, so 0xFFFFFFFF
                            // is stored as the same 32 bits, -1.
                            parent.SetValue(form.DataName, (int)form.DataValue, RegistryValueKind.DWord);
                            PopulateList(parent);
                        }
                        parent.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Adds a string value to the selected key through a blank EditString dialog, then redraws
        /// the list from the same open key.
        /// </summary>
        private void menuNewString_Click(object sender, System.EventArgs e)
        {
            TreeNode node = RegTreeView.SelectedNode;
            if (node != null)
            {
                if (node.Tag != null)
                {
                    string key = node.Tag as String;
                    RegistryKey parent = GetKey(key);
                    if (parent != null)
                    {
                        EditString form = new EditString();
                        form.Left = this.Left + this.Width / 2 - form.Width / 2;
                        form.Top = this.Top + this.Height / 2 - form.Height / 2;
                        form.Edit = false;
                        if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            parent.SetValue(form.DataName, form.DataValue, RegistryValueKind.String);
                            PopulateList(parent);
                        }
                        parent.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Adds a binary value to the selected key through a blank EditBinary dialog, writing the
        /// dialog's byte array as Binary.
        /// </summary>
        private void menuNewBinary_Click(object sender, System.EventArgs e)
        {
            TreeNode node = RegTreeView.SelectedNode;
            if (node != null)
            {
                if (node.Tag != null)
                {
                    string key = node.Tag as String;
                    RegistryKey parent = GetKey(key);
                    if (parent != null)
                    {
                        EditBinary form = new EditBinary();
                        form.Left = this.Left + this.Width / 2 - form.Width / 2;
                        form.Top = this.Top + this.Height / 2 - form.Height / 2;
                        form.Edit = false;
                        if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            parent.SetValue(form.DataName, form.DataValue, RegistryValueKind.Binary);
                            PopulateList(parent);
                        }
                        parent.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the first selected value of the selected key after a Yes/No prompt whose default
        /// button is No, then rebuilds the list from the same key.
        /// </summary>
        private void menuDeleteValue_Click(object sender, System.EventArgs e)
        {
            TreeNode node = RegTreeView.SelectedNode;
            if (node != null)
            {
                if (node.Tag != null)
                {
                    string key = node.Tag as String;
                    RegistryKey parent = GetKey(key);
                    if (parent != null)
                    {
                        if (this.RegListView.SelectedIndices.Count > 0)
                        {
                            ListViewItem item = this.RegListView.Items[this.RegListView.SelectedIndices[0]];
                            string valueName = item.Text;
                            DialogResult result = MessageBox.Show(string.Format("Are you sure you want to delete value '{0}'?", valueName), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            if (result == System.Windows.Forms.DialogResult.Yes)
                            {
                                parent.DeleteValue(valueName);
                                PopulateList(parent);
                            }
                        }
                        parent.Close();
                    }
                }
            }
        }

        private void menuRenameValue_Click(object sender, System.EventArgs e)
        {
            MessageBox.Show("Rename value not supported", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Exports the selected key to a .reg file chosen in a save dialog, then reports whether
        /// RegFile.RegFile.Save succeeded.
        /// </summary>
        private void menuFileExport_Click(object sender, System.EventArgs e)
        {
            TreeNode node = RegTreeView.SelectedNode;
            if (node != null)
            {
                if (node.Tag != null)
                {
                    string key = node.Tag as String;
                    RegistryKey parent = GetKey(key);
                    if (parent != null)
                    {
                        saveFileDialog1.Filter = "Model Files(*.Reg)|*.reg|All files (*.*)|*.*";
                        saveFileDialog1.FileName = "export.reg";
                        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                        {
                            string filename = saveFileDialog1.FileName;
                            // The extension check ignores case, so "Backup" becomes "Backup.reg"
                            // while "A.REG" is kept as it is.
                            if (!filename.ToLower().EndsWith(".reg"))
                                filename += ".reg";
                            bool success = RegFile.RegFile.Save(filename, parent);
                            MessageBox.Show(string.Format("{0} saved {1}", filename, success ? "" : " with errors"), this.Text);
                        }
                        parent.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, loads a chosen .reg file into the registry, flushes it and
        /// rebuilds the whole form from RegEditor_Load so the tree shows the imported keys.
        /// </summary>
        private void menuFileImport_Click(object sender, System.EventArgs e)
        {
            DialogResult result = MessageBox.Show(@"Are you sure that you want to import a file and change the registry?", "Confirm Import", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                openFileDialog1.Filter = "Model Files(*.Reg)|*.reg|All files (*.*)|*.*";
                openFileDialog1.FileName = "import.reg";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string filename = openFileDialog1.FileName;
                    bool success = RegFile.RegFile.Load(filename);
                    // Persist runs whatever Load returned, so keys written before an error are
                    // flushed too.
                    Persist();
                    MessageBox.Show(string.Format("{0} loaded {1}", filename, success ? "" : " with errors"), this.Text);
                    RegEditor_Load(null, null);
                }
            }
        }

        /// <summary>
        /// Compares a chosen .reg file with the registry through RegFile.RegFile.Diff; a true
        /// result means no differences and false means at least one. The registry and the tree are
        /// not changed here.
        /// </summary>
        private void menuFileDiff_Click(object sender, System.EventArgs e)
        {
            openFileDialog1.Filter = @"Model Files(*.Reg)|*.reg|All files (*.*)|*.*";
            openFileDialog1.FileName = "diff.reg";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string filename = openFileDialog1.FileName;
                bool success = RegFile.RegFile.Diff(filename);
                MessageBox.Show(string.Format("{0} Diff {1}", filename, success ? "no differences" : " with differences"), this.Text);
            }
        }

        private void menuClean_Click(object sender, System.EventArgs e)
        {
            openFileDialog1.Filter = @"Reg KV Keep Files(*.txt)|*.txt|All files (*.*)|*.*";
            openFileDialog1.FileName = "RegKVKeep.txt";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string filename = openFileDialog1.FileName;
                // Lets pending window messages run so the closed file dialog's area is repainted
                // before the blocking clean starts.
                Application.DoEvents();
                bool success = RegFile.RegFile.CleanKeyValue(filename);
                RegEditor_Load(null, null);
                MessageBox.Show(string.Format("{0} Clean {1}", filename, success ? "nothing removed" : string.Format("item(s) removed (see {0}.removed.reg)", filename)), this.Text);
            }
        }

        /// <summary>
        /// Sends a one-byte request to the status service at the host and port held by Program; any
        /// exception from the send is shown in a message box instead of propagating.
        /// </summary>
        private void menuReloadRegistry_Click(object sender, System.EventArgs e)
        {
            try
            {
                Byte[] sendBytes = {2}; // Ask the StatusService to reload the registry
                Program.m_client.Send(sendBytes, 1, Program.s_statusServerHost, Program.s_statusServerPort);
            }
            catch (Exception e1)
            {
                //Display error.
                MessageBox.Show(string.Format(@"Reload encountered an exception: {0}", e1.ToString()));
            }
        }
    }
}
