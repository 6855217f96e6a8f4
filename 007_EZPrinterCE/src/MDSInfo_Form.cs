/*
 * Shows the scale's current state in a dialog centred on the primary screen and keeps it current
 * with a polling timer. Load draws the first view and then starts the timer. Each tick refreshes
 * the view when the device reports changed data, or when the Open Cover countdown reaches zero.
 * UpdateAllData sets the status icon and its blink, and replaces the label and picture only when
 * the explanation text changes. CloseOutForm stops the timer, disposes the form and clears the
 * reference that EZPstatus holds to it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// Shows the state of the MDS (material delivery scale). Unless opened for information only,
    /// it offers the MDS calibration screen.
    /// </summary>
    public partial class MDSInfo_Form : Form
    {
        EZPstatus m_EZPstatus;
        MDSDevice m_MDSDevice;
        bool m_infoOnly;
        /// <summary>
        /// Set while a tick is running, so that a tick arriving meanwhile is counted in
        /// m_updateTimerMultipleHitCount instead of running UpdateAllData again.
        /// </summary>
        bool m_timerTickActive;
        uint m_updateTimerMultipleHitCount;
        /// <summary>
        /// The device receives this counter by reference on every tick through GetDirtyData.
        /// </summary>
        uint m_MDSDirtyDataCount;
        /// <summary>
        /// A tick countdown that starts after an Open Cover click and keeps the button disabled
        /// while above zero. A click sets 3, and ticks take it to 2, 1 and then 0, which forces one
        /// refresh. The next tick leaves it at -1, where it stays.
        /// </summary>
        int m_reenableTimer;
        bool m_ownedBySystemStateForm;
        string m_explanationText;

        public MDSInfo_Form(EZPstatus EZPstatus, bool infoOnly)
        {
            InitializeComponent();

            m_EZPstatus = EZPstatus;
            m_MDSDevice = m_EZPstatus.GetMDSDevice();
            m_infoOnly = infoOnly;

            Point screenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size screenSize = m_EZPstatus.GetPrimaryScreenSize();
            // Centres the form on the primary screen: on a screen at (0, 0) that is 320 wide, a
            // form 240 wide gets X = (320 - 240) / 2 = 40.
            Location = new Point(screenLocation.X + (screenSize.Width - Width) / 2, screenLocation.Y + (screenSize.Height - Height) / 2);
        }

        private void MDSInfo_Form_Load(object sender, EventArgs e)
        {
            SuspendLayout();
            MDS_MDSStatusIcon48x48_UC.SetBackColor = BackColor;
            MDSCalibration_iconClickable_UC.Visible = !m_infoOnly;
            UpdateAllData();
            ResumeLayout();

            // Started only after the first UpdateAllData, so no tick runs before the controls hold
            // real data.
            MDSInfoUpdate_timer.Enabled = true;
        }

        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        public void CloseOutForm()
        {
            MDSInfoUpdate_timer.Enabled = false;
            Close();
            Dispose();

            // Clears the shared reference, so it stops pointing at this disposed form.
            m_EZPstatus.m_MDSInfo_Form = null;
        }

        public void UpdateAllData()
        {
            SuspendLayout();

            MDSDevice.MDSState_t MDSState = m_MDSDevice.GetMDSState();
            MDS_MDSStatusIcon48x48_UC.SetMDSStatus(MDSState);
            MDS_MDSStatusIcon48x48_UC.BlinkActive = (MDSState == MDSDevice.MDSState_t.MDSDeviceCalibrating);

            string explanationText = m_MDSDevice.GetMDSText(true);
            // The label and picture are replaced only when the text differs from the last shown
            // text. A state change that keeps the same text leaves the old picture in place.
            if (m_explanationText != explanationText)
            {
                MDSExplanation_label.Text = m_explanationText = explanationText;

                switch (MDSState)
                {
                    case MDSDevice.MDSState_t.MDSDeviceOK:
                        MDSInfo_pictureBox.Image = Properties.Resources.MDS_StatusOK_158X96;
                        break;
                    case MDSDevice.MDSState_t.MDSDeviceInUse:
                    case MDSDevice.MDSState_t.MDSDeviceCalibrating:
                        MDSInfo_pictureBox.Image = Properties.Resources.MDS_StatusBusy_158X96;
                        break;
                    case MDSDevice.MDSState_t.MDSDeviceNotCalibrated:
                    case MDSDevice.MDSState_t.MDSDeviceCalibrationFailed:
                        MDSInfo_pictureBox.Image = Properties.Resources.MDS_CalFail_158X96;
                        break;
                    case MDSDevice.MDSState_t.MDSDeviceFaulted:
                        MDSInfo_pictureBox.Image = Properties.Resources.MDS_StatusFailCallService_158X96;
                        break;
                    case MDSDevice.MDSState_t.MDSDeviceUnknown:
                    default:
                        MDSInfo_pictureBox.Image = Properties.Resources.MDS_StatusUnknown_158X96;
                        break;
                }
            }

            // During the Open Cover countdown the button stays disabled, whatever the system
            // reports.
            if (m_reenableTimer <= 0)
            {
                OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();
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
            m_reenableTimer = 3;

            m_EZPstatus.CmdCoverOpen();
        }

        private void MDSCalibration_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            // An existing calibration form is reused unless it is missing or disposed; either way
            // it gets the focus.
            if (m_EZPstatus.m_MDScalibration_Form == null || m_EZPstatus.m_MDScalibration_Form.IsDisposed)
            {
                m_EZPstatus.m_MDScalibration_Form = new MDSCalibration_Form(m_EZPstatus);
                m_EZPstatus.m_MDScalibration_Form.TopMost = false; // by default MDIchild forms are topmost -> can't deactivate them
                m_EZPstatus.m_MDScalibration_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();

                m_EZPstatus.m_MDScalibration_Form.StartPosition = FormStartPosition.Manual;
                m_EZPstatus.m_MDScalibration_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                // Centres the calibration form over this one, 15 pixels lower. With this form at
                // (40, 30) and 240x200, and a 200x150 calibration form, the result is (60, 70).
                m_EZPstatus.m_MDScalibration_Form.Location = new System.Drawing.Point(Location.X + (Size.Width - m_EZPstatus.m_MDScalibration_Form.Size.Width) / 2 + 0, Location.Y + (Size.Height - m_EZPstatus.m_MDScalibration_Form.Size.Height) / 2 + 15);

                m_EZPstatus.m_MDScalibration_Form.Show();
            }

            m_EZPstatus.m_MDScalibration_Form.Focus();
            this.ResumeLayout();
        }

        private void MDSInfoUpdate_timer_Tick(object sender, EventArgs e)
        {
            // A tick that arrives after disposal stops the timer and touches no controls.
            if (IsDisposed)
            {
                MDSInfoUpdate_timer.Enabled = false;
                return;
            }

            if (!m_timerTickActive)
            {
                m_timerTickActive = true;

                if (m_reenableTimer >= 0)
                {
                    m_reenableTimer--;
                }

                // A countdown reaching zero forces one refresh, so the button is enabled again per
                // GetSystemCoverOpenAllowed.
                if ((m_reenableTimer == 0) || m_MDSDevice.GetDirtyData(ref m_MDSDirtyDataCount))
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
