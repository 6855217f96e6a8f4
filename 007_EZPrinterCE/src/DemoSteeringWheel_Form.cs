using System;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// Declared in EZPrinter_Form (m_drivingWheel) but never created: only what is used.
    /// </summary>
    public partial class DemoSteeringWheel_Form : Form
    {
        public DemoSteeringWheel_Form()
        {
            InitializeComponent();
        }

        public void CloseOutForm()
        {
            this.Close();
            base.Dispose();
        }
    }
}
