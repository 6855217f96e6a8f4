/*
 * Shows the paper tape's state in a dialog and lets the user open the cover, feed paper, run a
 * paper test or stop the paper. Construction pulls the paper device from the shared EZPstatus
 * object and centres the form. Load shows the current state and then starts a timer. Each timer
 * tick refreshes the display through UpdateAllData when the device reports new data or when a
 * button cooldown ends. CloseOutForm tears the form down and clears the reference EZPstatus keeps
 * to it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// Shows the state of the paper tape and offers feed, test and stop.
    /// </summary>
    public partial class PaperInfo_Form : Form
    {
        EZPstatus m_EZPstatus;
        PaperDevice m_paperDevice;
        /// <summary>
        /// Set for the length of a tick, so a tick that arrives while the previous one is still
        /// running only bumps m_updateTimerMultipleHitCount.
        /// </summary>
        bool m_timerTickActive;
        uint m_updateTimerMultipleHitCount;
        /// <summary>
        /// Passed by reference to GetDirtyData on every tick and kept across ticks.
        /// </summary>
        uint m_paperDirtyDataCount;
        /// <summary>
        /// Button cooldown in ticks. A click sets it to 3 and each tick counts it down: 3→2→1→0,
        /// and at 0 a full update runs. It then drops to -1 and stays there. While it is above 0,
        /// UpdateAllData leaves the buttons' Enabled states alone.
        /// </summary>
        int m_reenableTimer;
        bool m_ownedBySystemStateForm;
        /// <summary>
        /// Last explanation text shown. It starts null, so the first non-null text sets both the
        /// label and the picture.
        /// </summary>
        string m_explanationText;

        public PaperInfo_Form(EZPstatus EZPstatus)
        {
            InitializeComponent();

            m_EZPstatus = EZPstatus;
            m_paperDevice = m_EZPstatus.GetPaperDevice();

            Point screenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size screenSize = m_EZPstatus.GetPrimaryScreenSize();
            // Centres the form on the primary screen. For example, a 480-wide screen at X 0 and a
            // 350-wide form give X = (480 - 350) / 2 = 65.
            Location = new Point(screenLocation.X + (screenSize.Width - Width) / 2, screenLocation.Y + (screenSize.Height - Height) / 2);
        }

        private void PaperInfo_Form_Load(object sender, EventArgs e)
        {
            SuspendLayout();
            Paper_paperStatusIcon48x48_UC.SetBackColor = BackColor;

            // The stop icon takes the cover icon's place while the paper is in use.
            PaperActionStop_iconClickable_UC.Location = OpenCover_iconClickable_UC.Location;
            PaperActionStop_iconClickable_UC.BringToFront();
            PaperActionStop_iconClickable_UC.Visible = false;

            // Fills the display before the timer starts, so the form never shows the designer
            // defaults.
            UpdateAllData();
            ResumeLayout();

            PaperInfoUpdate_timer.Enabled = true;
        }

        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        public void CloseOutForm()
        {
            // The timer is stopped before Dispose so no tick lands on the torn-down form. The tick
            // handler also checks IsDisposed.
            PaperInfoUpdate_timer.Enabled = false;
            Close();
            Dispose();

            m_EZPstatus.m_paperInfo_Form = null;
        }

        public void UpdateAllData()
        {
            SuspendLayout();

            PaperDevice.PaperState_t paperState = m_paperDevice.GetPaperState();
            Paper_paperStatusIcon48x48_UC.SetPaperStatus(paperState);
            Paper_paperStatusIcon48x48_UC.BlinkActive = m_paperDevice.GetPaperInUse();

            string explanationText = m_paperDevice.GetPaperText(true);
            // The picture is picked only when the explanation text changes. A state change that
            // keeps the same text keeps the old picture.
            if (m_explanationText != explanationText)
            {
                PaperExplanation_label.Text = m_explanationText = explanationText;

                switch (paperState)
                {
                    case PaperDevice.PaperState_t.PaperDeviceOK:
                    case PaperDevice.PaperState_t.PaperDeviceFull:
                    case PaperDevice.PaperState_t.PaperInUse:
                    case PaperDevice.PaperState_t.PaperInTest:
                        PaperInfo_pictureBox.Image = Properties.Resources.Paper_OK_158X96;
                        break;
                    case PaperDevice.PaperState_t.PaperDeviceLow:
                    case PaperDevice.PaperState_t.PaperDeviceEmpty:
                        PaperInfo_pictureBox.Image = Properties.Resources.User_Add_Paper_158X96;
                        break;
                    case PaperDevice.PaperState_t.PaperDeviceJammed:
                        PaperInfo_pictureBox.Image = Properties.Resources.Paper_Path_158X96;
                        break;
                    case PaperDevice.PaperState_t.PaperDeviceFault:
                    case PaperDevice.PaperState_t.PaperSensorFault:
                        PaperInfo_pictureBox.Image = Properties.Resources.Paper_Fault_158X96;
                        break;
                    case PaperDevice.PaperState_t.PaperDeviceUnknown:
                    default:
                        PaperInfo_pictureBox.Image = Properties.Resources.Paper_Unknown_158X96;
                        break;
                }
            }

            // During a click's cooldown the clicked button stays disabled even if the system
            // allows the action again.
            if (m_reenableTimer <= 0)
            {
                OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();
                PaperFeed_iconClickable_UC.Enabled = m_EZPstatus.GetSystemPaperAdvanceAllowed();
                PaperTest_iconClickable_UC.Enabled = m_EZPstatus.GetSystemPaperTestAllowed();
            }

            bool paperInUse = m_paperDevice.GetPaperInUse();
            // Visible is written only when it differs. Enabled always follows paperInUse, which
            // re-arms the stop icon after a click disabled it.
            if (PaperActionStop_iconClickable_UC.Visible != paperInUse)
            {
                PaperActionStop_iconClickable_UC.Visible = paperInUse;
            }
            PaperActionStop_iconClickable_UC.Enabled = paperInUse;

            ResumeLayout();
        }

        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }

        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            OpenCover_iconClickable_UC.Enabled = false;
            m_reenableTimer = 3;

            m_EZPstatus.CmdCoverOpen();
        }

        private void PaperFeed_iconClickable_UC_Click(object sender, EventArgs e)
        {
            PaperFeed_iconClickable_UC.Enabled = false;
            m_reenableTimer = 3;

            m_EZPstatus.CmdPaperAutoFeed();
        }

        private void PaperTest_iconClickable_UC_Click(object sender, EventArgs e)
        {
            PaperTest_iconClickable_UC.Enabled = false;
            m_reenableTimer = 3;

            m_EZPstatus.CmdPaperTest();
        }

        private void PaperActionStop_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Unlike the other actions, no cooldown is set. The next UpdateAllData re-enables this
            // icon if the paper is still in use.
            PaperActionStop_iconClickable_UC.Enabled = false;

            m_EZPstatus.CmdPaperStop();
        }

        private void PaperInfoUpdate_timer_Tick(object sender, EventArgs e)
        {
            if (IsDisposed)
            {
                PaperInfoUpdate_timer.Enabled = false;
                return;
            }

            if (!m_timerTickActive)
            {
                m_timerTickActive = true;

                // Stops counting at -1, so an idle form never hits 0 again. A fresh form starts at
                // 0 and moves to -1 on the first tick without a forced update.
                if (m_reenableTimer >= 0)
                {
                    m_reenableTimer--;
                }

                // Reaching 0 forces an update even with no new device data, which is what restores
                // the buttons clicked three ticks earlier.
                if ((m_reenableTimer == 0) || m_paperDevice.GetDirtyData(ref m_paperDirtyDataCount))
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
