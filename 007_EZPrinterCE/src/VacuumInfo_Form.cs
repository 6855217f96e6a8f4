/*
 * Shows one vacuum device's state as a status icon, picture and message, and sends cover-open and
 * vacuum power-toggle commands through the shared EZPstatus object. The constructor centres the
 * form on the primary screen. Load fills the form once and only then starts the update timer. Each
 * tick refreshes the display when the device reports dirty data or when the short lockout after a
 * button press runs out. UpdateAllData is the single refresh path, and CloseOutForm stops the
 * timer, closes and disposes the form and clears the status object's reference to it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// Shows the state of the vacuum and offers its power toggle.
    /// </summary>
    public partial class VacuumInfo_Form : Form
    {
        EZPstatus m_EZPstatus;
        CutterVacuumDevices m_vacuumDevice;
        /// <summary>
        /// Guards the timer tick against re-entry; a tick that arrives while one is still running
        /// only increments m_updateTimerMultipleHitCount.
        /// </summary>
        bool m_timerTickActive;
        uint m_updateTimerMultipleHitCount;
        uint m_vacuumDirtyDataCount;
        /// <summary>
        /// Ticks left before the two command buttons follow the status object again: a click sets
        /// it to 3, and each tick lowers it until it reaches -1. UpdateAllData sets button state
        /// only while it is 0 or below.
        /// </summary>
        int m_reenableTimer;
        bool m_ownedBySystemStateForm;
        /// <summary>
        /// Last message shown; it starts null, so the first UpdateAllData always sets the label and
        /// the picture.
        /// </summary>
        string m_explanationText;

        public VacuumInfo_Form(EZPstatus EZPstatus)
        {
            InitializeComponent();

            m_EZPstatus = EZPstatus;
            m_vacuumDevice = m_EZPstatus.GetCutterVacuumDevices();

            Point screenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size screenSize = m_EZPstatus.GetPrimaryScreenSize();
            // Centres on the primary screen; for example, a screen at (0,0) that is 800 wide and a
            // form 320 wide give X = 0 + (800 - 320) / 2 = 240.
            Location = new Point(screenLocation.X + (screenSize.Width - Width) / 2, screenLocation.Y + (screenSize.Height - Height) / 2);
        }

        private void VacuumInfo_Form_Load(object sender, EventArgs e)
        {
            SuspendLayout();
            Vacuum_vacuumStatusIcon48x48_UC.SetBackColor = BackColor;
            UpdateAllData();
            ResumeLayout();

            // Started only after the first fill, so no tick runs before the form shows data.
            VacuumInfoUpdate_timer.Enabled = true;
        }

        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        public void CloseOutForm()
        {
            VacuumInfoUpdate_timer.Enabled = false;
            Close();
            Dispose();

            // Cleared so the status object no longer holds this disposed form.
            m_EZPstatus.m_vacuumInfo_Form = null;
        }

        public void UpdateAllData()
        {
            SuspendLayout();

            CutterVacuumDevices.VacuumState_t vacuumState = m_vacuumDevice.GetVacuumState();
            Vacuum_vacuumStatusIcon48x48_UC.SetVacuumStatus(vacuumState);

            Image image;
            string explanationText;
            switch (vacuumState)
            {
                case CutterVacuumDevices.VacuumState_t.VacDevOK:
                    image = Properties.Resources.Vacuum_Pass_158X96;
                    explanationText = "Vacuum ready.";
                    break;
                case CutterVacuumDevices.VacuumState_t.VacDevLowSuction:
                    image = Properties.Resources.Vacuum_ReplaceBag_158X96;
                    explanationText = "Vacuum suction low, replace the bag soon.";
                    break;
                case CutterVacuumDevices.VacuumState_t.VacDevPoorSuction:
                    image = Properties.Resources.Vacuum_ReplaceBag_158X96;
                    explanationText = "Vacuum suction poor, replace the bag.";
                    break;
                case CutterVacuumDevices.VacuumState_t.VacDevNoSuction:
                    image = Properties.Resources.Vacuum_NoSuction_158X96;
                    explanationText = "No vacuum suction, check the bag and hose.";
                    break;
                case CutterVacuumDevices.VacuumState_t.VacDevNoPower:
                    image = Properties.Resources.Vacuum_NoSuction_158X96;
                    explanationText = "Vacuum has no power.";
                    break;
                case CutterVacuumDevices.VacuumState_t.VacDevFailure:
                    image = Properties.Resources.Vacuum_NoSuction_158X96;
                    explanationText = "Vacuum failure, call for service.";
                    break;
                case CutterVacuumDevices.VacuumState_t.VacDevUnknown:
                default:
                    image = Properties.Resources.Vacuum_Unknown_158X96;
                    explanationText = "Vacuum status unknown.";
                    break;
            }

            // Several states share a picture but every message differs, so comparing the text is
            // enough to detect a change; when the state is unchanged nothing is redrawn.
            if (m_explanationText != explanationText)
            {
                VacuumExplanation_label.Text = m_explanationText = explanationText;
                VacuumInfo_pictureBox.Image = image;
            }

            // While a lockout is counting down (above 0), the buttons stay disabled even if
            // refreshes arrive.
            if (m_reenableTimer <= 0)
            {
                OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();
                VacuumPowerToggle_iconClickable_UC.Enabled = m_EZPstatus.GetSystemVacuumUseAllowed();
            }

            ResumeLayout();
        }

        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }

        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            OpenCover_iconClickable_UC.Enabled = false;
            // Three ticks of lockout; the tick that takes it to 0 forces UpdateAllData, which sets
            // the button from GetSystemCoverOpenAllowed again.
            m_reenableTimer = 3;

            m_EZPstatus.CmdCoverOpen();
        }

        private void VacuumPowerToggle_iconClickable_UC_Click(object sender, EventArgs e)
        {
            VacuumPowerToggle_iconClickable_UC.Enabled = false;
            m_reenableTimer = 3;

            m_EZPstatus.CmdVacuumPowerToggle();
        }

        private void VacuumInfoUpdate_timer_Tick(object sender, EventArgs e)
        {
            // CloseOutForm may have disposed the form while a tick is still queued, so stop the
            // timer and do nothing.
            if (IsDisposed)
            {
                VacuumInfoUpdate_timer.Enabled = false;
                return;
            }

            if (!m_timerTickActive)
            {
                m_timerTickActive = true;

                if (m_reenableTimer >= 0)
                {
                    m_reenableTimer--;
                }

                // Because of ||, GetDirtyData is not called on the tick where the lockout reaches
                // 0, since that tick refreshes anyway.
                if ((m_reenableTimer == 0) || m_vacuumDevice.GetDirtyData(ref m_vacuumDirtyDataCount))
                {
                    UpdateAllData();
                }

                m_timerTickActive = false;
            }
            else
            {
                m_updateTimerMultipleHitCount++;
            }
        }
    }
}
