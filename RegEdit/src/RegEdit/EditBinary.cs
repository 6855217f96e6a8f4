/*
 * DataValue's setter stores an array and writes it into the value box as lowercase two-digit hex
 * joined by commas. OK parses that box back token by token. Only when every token is valid does it
 * replace the stored array and set DialogResult to OK, which closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace RegEdit
{
    /// <summary>
    /// Edits a binary value, shown and typed as hex bytes separated by commas or spaces. With Edit
    /// left true the name of the existing value is shown and cannot be changed; with Edit false
    /// the user types it.
    /// </summary>
    public partial class EditBinary : System.Windows.Forms.Form
    {
        private bool edit = true;
        /// <summary>
        /// Starts empty, so DataValue is never null before it is set; setting null throws at
        /// value.Length.
        /// </summary>
        private byte[] dataValue = new byte[0];

        public EditBinary()
        {
            InitializeComponent();
            Edit = true;
        }

        public string DataName
        {
            get { return nameTextBox.Text; }
            set { nameTextBox.Text = value; }
        }

        public byte[] DataValue
        {
            get { return dataValue; }
            set
            {
                dataValue = value;
                StringBuilder sb = new StringBuilder();
                // For example, {0x0A, 0xFF} becomes "0a,ff", and an empty array leaves the box
                // empty.
                for (int i = 0; i < value.Length; i++)
                {
                    if (0 != i)
                        sb.Append(',');
                    sb.Append(value[i].ToString("x2"));
                }
                valueTextBox.Text = sb.ToString();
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
            List<byte> bytes = new List<byte>();
            // Empty tokens are dropped, so "0a, ff," gives two bytes and empty text gives an empty
            // array.
            foreach (string part in valueTextBox.Text.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                byte b;
                // The length test rejects tokens such as "0ff" that would parse to a byte but have
                // three digits. A bad token stops parsing and leaves dataValue unchanged and the
                // dialog open.
                if (part.Length > 2 || !byte.TryParse(part, System.Globalization.NumberStyles.HexNumber, null, out b))
                {
                    MessageBox.Show(string.Format("'{0}' is not a hex byte (00 to ff)", part), this.Text);
                    return;
                }
                bytes.Add(b);
            }
            dataValue = bytes.ToArray();
            this.DialogResult = DialogResult.OK;
        }
    }
}
