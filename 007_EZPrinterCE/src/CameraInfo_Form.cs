/*
 * Shows the camera's state as a picture, a status icon and an explanation, and offers a button to
 * open the cover. The constructor takes the camera device from the status object and centres the
 * form on the primary screen. Load does a first refresh and starts a 250 ms timer. Each tick
 * refreshes the form when the camera reports new data, or when the short hold on the cover button
 * runs out. A cover click disables the button and sends the command, and the tick count decides
 * when UpdateAllData may enable the button again from GetSystemCoverOpenAllowed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// Shows the state of the camera: a picture, the status icon and an explanation.
    /// </summary>
    public partial class CameraInfo_Form : Form
    {
        EZPstatus m_EZPstatus;
        CameraDevice m_cameraDevice;
        bool m_timerTickActive;
        uint m_updateTimerMultipleHitCount;
        uint m_cameraDirtyDataCount;
        /// <summary>
        /// Counts down timer ticks after a cover-open click. While it is above zero, UpdateAllData
        /// leaves the cover button's Enabled state alone.
        /// </summary>
        int m_reenableTimer;
        bool m_ownedBySystemStateForm;
        /// <summary>
        /// Starts null, so the first UpdateAllData always sets the label and the picture.
        /// </summary>
        string m_explanationText;

        public CameraInfo_Form(EZPstatus EZPstatus)
        {
            InitializeComponent();

            m_EZPstatus = EZPstatus;
            m_cameraDevice = m_EZPstatus.GetCameraDevice();

            Point screenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size screenSize = m_EZPstatus.GetPrimaryScreenSize();
            Location = new Point(screenLocation.X + (screenSize.Width - Width) / 2, screenLocation.Y + (screenSize.Height - Height) / 2);
        }

        private void CameraInfo_Form_Load(object sender, EventArgs e)
        {
            SuspendLayout();
            Camera_cameraStatusIcon48x48_UC.SetBackColor = BackColor;
            UpdateAllData();
            ResumeLayout();

            CameraInfoUpdate_timer.Enabled = true;
        }

        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        public void CloseOutForm()
        {
            CameraInfoUpdate_timer.Enabled = false;
            Close();
            Dispose();

            m_EZPstatus.m_cameraInfo_Form = null;
        }

        public void UpdateAllData()
        {
            SuspendLayout();

            CameraDevice.CameraDeviceState_t cameraState = m_cameraDevice.GetCameraState();
            // The icon is set on every refresh, even when the text below has not changed.
            Camera_cameraStatusIcon48x48_UC.SetCameraStatus(cameraState);

            Image image;
            string explanationText = GetCameraText(cameraState, out image);

            // The picture and text are replaced only when the text changes, which is once per
            // state.
            if (m_explanationText != explanationText)
            {
                CameraExplanation_label.Text = m_explanationText = explanationText;
                CameraInfo_pictureBox.Image = image;
            }

            // Example: a click sets the count to 3. Ticks take it to 2, 1 and then 0, and the tick
            // that reaches 0 forces a refresh, so the button is re-evaluated after about 750 ms.
            if (m_reenableTimer <= 0)
            {
                OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();
            }

            ResumeLayout();
        }

        /// <summary>
        /// The picture and explanation for a camera state; CameraMaint_Form shows the same.
        /// </summary>
        internal static string GetCameraText(CameraDevice.CameraDeviceState_t cameraState, out Image image)
        {
            string text;
            // Some states share a picture: focus and image-focus faults, plain and image faults,
            // and dusty and dirty lens, which still differ in text. Uninitialized and any unlisted
            // value fall to the default.
            switch (cameraState)
            {
                case CameraDevice.CameraDeviceState_t.CameraDeviceOK:
                    image = Properties.Resources.Camera_OK_158X96;
                    text = "Camera ready.";
                    break;
                case CameraDevice.CameraDeviceState_t.CameraDeviceScanning:
                    image = Properties.Resources.Camera_Busy_158X96;
                    text = "Camera scanning, please wait...";
                    break;
                case CameraDevice.CameraDeviceState_t.CameraDeviceLensDusty:
                    image = Properties.Resources.Camera_CleanLens_158X96;
                    text = "Camera lens dusty, clean the lens soon.";
                    break;
                case CameraDevice.CameraDeviceState_t.CameraDeviceLensDirty:
                    image = Properties.Resources.Camera_CleanLens_158X96;
                    text = "Camera lens dirty, clean the lens.";
                    break;
                case CameraDevice.CameraDeviceState_t.CameraDeviceFocusFault:
                case CameraDevice.CameraDeviceState_t.CameraDeviceImageFocusFault:
                    image = Properties.Resources.Camera_CalibrateFailed_158X96;
                    text = "Camera cannot focus, call for service.";
                    break;
                case CameraDevice.CameraDeviceState_t.CameraDeviceOffsetCalFault:
                    image = Properties.Resources.Camera_CalibrateWarning_158X96;
                    text = "Camera offset calibration failed.";
                    break;
                case CameraDevice.CameraDeviceState_t.CameraDeviceFault:
                case CameraDevice.CameraDeviceState_t.CameraDeviceImageFault:
                    image = Properties.Resources.Camera_FaultedCallService_158X96;
                    text = "Camera failure, call for service.";
                    break;
                case CameraDevice.CameraDeviceState_t.CameraDeviceUninitialized:
                default:
                    image = Properties.Resources.Camera_Unknown_158X96;
                    text = "Camera status unknown.";
                    break;
            }

            return text;
        }

        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }

        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Disabling the button first keeps a second click from sending the command again while
            // the hold runs.
            OpenCover_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdCoverOpen();

            m_reenableTimer = 3;
        }

        private void CameraInfoUpdate_timer_Tick(object sender, EventArgs e)
        {
            if (IsDisposed)
            {
                CameraInfoUpdate_timer.Enabled = false;
                return;
            }

            if (!m_timerTickActive)
            {
                m_timerTickActive = true;

                // Once the count has passed zero it settles at -1. From then on the next condition
                // is false, and refreshes come only from new camera data.
                if (m_reenableTimer >= 0)
                {
                    m_reenableTimer--;
                }

                // The count reaching 0 forces a refresh even without new camera data, so the cover
                // button gets re-enabled.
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
