using System;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// Declared in EZPstatus (m_surfaceDefects_Form) but never created: only what is used.
    /// </summary>
    public partial class SurfaceDefects_Form : Form
    {
        public SurfaceDefects_Form()
        {
            InitializeComponent();
        }

        private bool m_ownedBySystemStateForm;

        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }
    }
}
