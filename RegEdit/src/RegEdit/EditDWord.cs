using System;
using System.Windows.Forms;

namespace RegEdit
{
    /// <summary>
    /// Edits a DWORD value, typed as an unsigned decimal number. With Edit left true the name of
    /// the existing value is shown and cannot be changed; with Edit false the user types it.
    /// </summary>
    public partial class EditDWord : System.Windows.Forms.Form
    {
        private bool edit = true;
        private uint dataValue;

        public EditDWord()
        {
            InitializeComponent();
            Edit = true;
        }

        public string DataName
        {
            get { return nameTextBox.Text; }
            set { nameTextBox.Text = value; }
        }

        public uint DataValue
        {
            get { return dataValue; }
            set
            {
                dataValue = value;
                valueTextBox.Text = value.ToString();
            }
        }

        public bool Edit
        {
            get { return edit; }
            set
            {
                edit = value;
                nameTextBox.ReadOnly = value;
                this.ActiveControl = value ? valueTextBox : nameTextBox;
            }
        }

        private void okButton_Click(object sender, System.EventArgs e)
        {
            uint v;
            if (uint.TryParse(valueTextBox.Text.Trim(), out v))
            {
                dataValue = v;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(string.Format("'{0}' is not a number from 0 to 4294967295", valueTextBox.Text), this.Text);
            }
        }
    }
}
