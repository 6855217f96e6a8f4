using System;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// Declared in EZPstatus (m_NeedBarcode_Form) but never created: only what is used.
    /// </summary>
    public partial class BarcodeNeeded_Form : Form
    {
        public BarcodeNeeded_Form()
        {
            InitializeComponent();
        }

    }
}
