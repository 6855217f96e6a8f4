/*
 * Shows a centred dialog that reports whether the tank filters are due for replacement and the gap
 * to that point in months and days. The user then clicks the replace icon, which sends the
 * cover-open command and enables the completion icon. Clicking the completion icon reports the
 * replacement and disposes the form. Done closes the form without reporting anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace EZPrinterCE
{
    public partial class TankFilterInfo_Form : Form
    {
        private EZPstatus m_EZPstatus;
        private TankDevices m_tankDevices;
        /// <summary>
        /// Stored and returned only through OwnedBySystemStateForm.
        /// </summary>
        private bool m_ownedBySystemStateForm;
        
        public TankFilterInfo_Form(EZPstatus EZPstatus)
        {
            InitializeComponent();          // (boilerplate) Required for Windows Form Designer support.
            m_EZPstatus = EZPstatus;
            // Fetched once here; the Load handler reads filter status from it.
            m_tankDevices = m_EZPstatus.GetTankDevices();

            Point offset = m_EZPstatus.GetPrimaryScreenLocation();
            Size datumSize = m_EZPstatus.GetPrimaryScreenSize();
            // Centres the form on the primary screen: with a 640-wide screen and the 398-wide
            // form, X = offset.X + 121.
            this.Location = new Point(offset.X + (datumSize.Width - this.Width) / 2,offset.Y + (datumSize.Height - this.Height) / 2);
        }
        private void TankFilterInfo_Form_Load(object sender, EventArgs e)
        {
            this.SuspendLayout();
            this.BringToFront();  // upon 1st loaded.

            if (m_tankDevices.GetFilterReplacementDue())
            {
                FiltersOverdue_label.Visible = true;
                FiltersOK_label.Visible = false;
            }
            else
            {
                FiltersOK_label.Visible = true;
                FiltersOverdue_label.Visible = false;
            }

            ReplaceFilters_iconClickable_UC.Enabled = true;
            Completed_iconClickable_UC.Enabled = false;

            UInt32 overdueMonths = 0;
            // Math.Abs lets one count serve both time remaining and time overdue; integer division
            // drops partial days, so 5,184,000 seconds gives 60 days.
            UInt32 overdueDays = (UInt32)Math.Abs(m_tankDevices.GetFilterLifetimeRemainingSecs()) / (24 * 60 * 60);

            // A month is counted as 30 days, so 75 days shows 2 months 15 days, while exactly 30
            // days stays as 0 months 30 days.
            if (overdueDays > 30)
            {
                overdueMonths = overdueDays / 30;
                overdueDays -= overdueMonths * 30;
            }
            Months_label.Text = overdueMonths.ToString();
            Days_label.Text = overdueDays.ToString();

            this.ResumeLayout();
        }
        private void ReplaceFilters_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Let the user open the cover, and replace the tank filter.
            m_EZPstatus.CmdCoverOpen();

            // Completion can only be reported after the cover-open command has been sent.
            ReplaceFilters_iconClickable_UC.Enabled = false;
            Completed_iconClickable_UC.Enabled = true;
            
        }
        private void Completed_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdTankFiltersReplaced();
            this.Dispose();
        }
        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            Close();
            this.Dispose();
        }

 
        /////////////////////////////////////////////
        // PROPERTIES
        /////////////////////////////////////////////
        public bool OwnedBySystemStateForm
        {
            get
            {
                return (this.m_ownedBySystemStateForm);
            }

            set
            {
                this.m_ownedBySystemStateForm = value;
            }
        }
    }


}
