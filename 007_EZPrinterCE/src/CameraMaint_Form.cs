/*
 * Shows a camera maintenance dialog, centred on the primary screen, that sends cover-open, camera
 * power and light-toggle commands through EZPstatus and redraws the camera's state on a 250 ms
 * timer. Load fills the status tile, the explanation and the buttons through UpdateAllData, and
 * only then starts the timer. Each tick counts down the lockout that follows a click. It refreshes
 * when that lockout runs out or the camera reports dirty data. A clicked button stays disabled
 * until its lockout ends. CloseOutForm stops the timer and removes EZPstatus's reference to the
 * form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// Camera maintenance: camera power and the three kinds of lights, sent through the camera
    /// commands, with the camera's state shown above them.
    /// </summary>
    public partial class CameraMaint_Form : Form
    {
        EZPstatus m_EZPstatus;
        CameraDevice m_cameraDevice;
        /// <summary>
        /// Set while a tick is being handled; a tick that arrives meanwhile is skipped and only
        /// counted in m_updateTimerMultipleHitCount.
        /// </summary>
        bool m_timerTickActive;
        uint m_updateTimerMultipleHitCount;
        /// <summary>
        /// Kept across ticks and passed by reference, so GetDirtyData can read and update it from
        /// one poll to the next.
        /// </summary>
        uint m_cameraDirtyDataCount;
        /// <summary>
        /// Click lockout in timer ticks: a click sets it to 3, each tick lowers it by one down to
        /// -1, and UpdateAllData re-enables buttons from permissions only while it is 0 or less.
        /// </summary>
        int m_reenableTimer;
        bool m_ownedBySystemStateForm;
        /// <summary>
        /// The state the explanation label and picture were last built for.
        /// </summary>
        CameraDevice.CameraDeviceState_t m_cameraStateLast;
        /// <summary>
        /// Makes the first UpdateAllData fill the label and picture even when the state equals the
        /// default value of m_cameraStateLast.
        /// </summary>
        bool m_firstUpdate = true;

        public CameraMaint_Form(EZPstatus EZPstatus)
        {
            InitializeComponent();

            m_EZPstatus = EZPstatus;
            m_cameraDevice = m_EZPstatus.GetCameraDevice();

            Point screenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size screenSize = m_EZPstatus.GetPrimaryScreenSize();
            // Centres the window with integer division; for an 800-wide screen at X 0 and a
            // 470-wide form, X is (800 - 470) / 2 = 165.
            Location = new Point(screenLocation.X + (screenSize.Width - Width) / 2, screenLocation.Y + (screenSize.Height - Height) / 2);
        }

        private void CameraMaint_Form_Load(object sender, EventArgs e)
        {
            SuspendLayout();
            Camera_cameraStatusIcon48x48_UC.SetBackColor = BackColor;
            UpdateAllData();
            ResumeLayout();

            // The timer starts only after the first full update, so the first tick already works
            // on filled controls.
            CameraMaintUpdate_timer.Enabled = true;
        }

        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        public void CloseOutForm()
        {
            // The timer is stopped first so that no tick runs against the form while it is closed
            // and disposed.
            CameraMaintUpdate_timer.Enabled = false;
            Close();
            Dispose();

            // Removes the reference EZPstatus holds, so it no longer sees this form as open.
            m_EZPstatus.m_cameraMaint_Form = null;
        }

        public void UpdateAllData()
        {
            SuspendLayout();

            CameraDevice.CameraDeviceState_t cameraState = m_cameraDevice.GetCameraState();
            Camera_cameraStatusIcon48x48_UC.SetCameraStatus(cameraState);
            // The tile blinks while the camera reports that it is in use.
            Camera_cameraStatusIcon48x48_UC.BlinkActive = m_cameraDevice.GetCameraInUse();

            if (m_firstUpdate || (m_cameraStateLast != cameraState))
            {
                m_firstUpdate = false;
                m_cameraStateLast = cameraState;

                Image image;
                CameraExplanation_label.Text = CameraInfo_Form.GetCameraText(cameraState, out image);
                CameraMaint_pictureBox.Image = image;
            }

            // While a lockout is still counting down, the enable states are left alone, so a
            // button that was just clicked stays disabled even during dirty-data refreshes.
            if (m_reenableTimer <= 0)
            {
                OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();

                // Power and lights share the one camera permission.
                CameraPowerOn_iconClickable_UC.Enabled =
                    CameraPowerOff_iconClickable_UC.Enabled =
                    LightsSide_iconClickable_UC.Enabled =
                    LightsChamber_iconClickable_UC.Enabled =
                    LightsFull_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCameraUseAllowed();
            }

            ResumeLayout();
        }

        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }

        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Disables only the clicked button and starts a three-tick lockout, about 750 ms at
            // 250 ms per tick, before UpdateAllData may enable it again.
            OpenCover_iconClickable_UC.Enabled = false;
            m_reenableTimer = 3;

            m_EZPstatus.CmdCoverOpen();
        }

        private void CameraPowerOn_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CameraPowerOn_iconClickable_UC.Enabled = false;
            m_reenableTimer = 3;

            m_EZPstatus.CmdCameraPower(true);
        }

        private void CameraPowerOff_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CameraPowerOff_iconClickable_UC.Enabled = false;
            m_reenableTimer = 3;

            m_EZPstatus.CmdCameraPower(false);
        }

        private void LightsSide_iconClickable_UC_Click(object sender, EventArgs e)
        {
            LightsSide_iconClickable_UC.Enabled = false;
            m_reenableTimer = 3;

            // Sends a toggle rather than on or off, so the same button switches these lights
            // either way.
            m_EZPstatus.CmdCameraLighting(CameraDevice.LightKinds_t.LightsSide, CameraDevice.LightState_t.LightToggle);
        }

        private void LightsChamber_iconClickable_UC_Click(object sender, EventArgs e)
        {
            LightsChamber_iconClickable_UC.Enabled = false;
            m_reenableTimer = 3;

            m_EZPstatus.CmdCameraLighting(CameraDevice.LightKinds_t.LightsChamber, CameraDevice.LightState_t.LightToggle);
        }

        private void LightsFull_iconClickable_UC_Click(object sender, EventArgs e)
        {
            LightsFull_iconClickable_UC.Enabled = false;
            m_reenableTimer = 3;

            m_EZPstatus.CmdCameraLighting(CameraDevice.LightKinds_t.LightsFull, CameraDevice.LightState_t.LightToggle);
        }

        private void CameraMaintUpdate_timer_Tick(object sender, EventArgs e)
        {
            if (IsDisposed)
            {
                CameraMaintUpdate_timer.Enabled = false;
                return;
            }

            if (!m_timerTickActive)
            {
                m_timerTickActive = true;

                if (m_reenableTimer >= 0)
                {
                    m_reenableTimer--;
                }

                // After a click sets 3, the ticks take it to 2, 1 and then 0, and that third tick
                // refreshes even with no dirty data, which restores the buttons; after that it
                // sits at -1, so this case fires once per click.
                if ((m_reenableTimer == 0) || m_cameraDevice.GetDirtyData(ref m_cameraDirtyDataCount))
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
