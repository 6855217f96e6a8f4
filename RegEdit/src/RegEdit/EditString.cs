using System;
using System.Windows.Forms;

namespace RegEdit
{
    /// <summary>
    /// Edits a string value. With Edit left true the name of the existing value is shown and
    /// cannot be changed; with Edit false the user types the name of a new value.
    /// </summary>
    public partial class EditString : System.Windows.Forms.Form
    {
        private bool edit = true;

        public EditString()
        {
            InitializeComponent();
            Edit = true;
        }

        public string DataName
        {
            get { return nameTextBox.Text; }
            set { nameTextBox.Text = value; }
        }

        public string DataValue
        {
            get { return valueTextBox.Text; }
            set { valueTextBox.Text = value; }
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
    }
}
