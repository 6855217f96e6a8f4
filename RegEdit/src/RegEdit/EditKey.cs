using System;
using System.Windows.Forms;

namespace RegEdit
{
    /// <summary>
    /// Asks for the name of a new key.
    /// </summary>
    public partial class EditKey : System.Windows.Forms.Form
    {
        public EditKey()
        {
            InitializeComponent();
        }

        public string Key
        {
            get { return keyTextBox.Text; }
            set { keyTextBox.Text = value; }
        }
    }
}
