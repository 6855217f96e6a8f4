/*
 * Shows the build plate's state in a small dialog. On load, and on each timer tick when the device
 * reports new data or a button hold-off ends, it reads the plate device through the shared
 * EZPstatus object and refreshes the status tile, the explanation text, the picture and the button
 * states. The cover-open and rescan buttons disable themselves and send their command, and a
 * forced refresh three ticks later decides their state again. CloseOutForm stops the timer,
 * disposes the form and clears the reference EZPstatus keeps to it, so the next opener builds a
 * new one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// Shows the state of the build plate, offers a barcode rescan after a failed read and opens
    /// the plate trim screen.
    /// </summary>
    public partial class PlateInfo_Form : Form
    {
        EZPstatus m_EZPstatus;
        PlateDevice m_plateDevice;
        /// <summary>
        /// Set while a tick runs. A tick that finds it already set does nothing but add one to the
        /// next field.
        /// </summary>
        bool m_timerTickActive;
        uint m_updateTimerMultipleHitCount;
        /// <summary>
        /// Passed by reference to GetDirtyData on every tick, so its value carries from one tick to
        /// the next through that call.
        /// </summary>
        uint m_plateDirtyDataCount;
        /// <summary>
        /// Ticks left before the buttons are checked again. A click sets it to 3, and each tick
        /// lowers it while it is 0 or more, so it comes to rest at -1.
        /// </summary>
        int m_reenableTimer;
        bool m_ownedBySystemStateForm;
        /// <summary>
        /// The explanation last shown. It starts null, so the first non-null text always fills both
        /// the label and the picture.
        /// </summary>
        string m_explanationText;

        public PlateInfo_Form(EZPstatus EZPstatus)
        {
            InitializeComponent();

            m_EZPstatus = EZPstatus;
            m_plateDevice = m_EZPstatus.GetPlateDevice();

            Point screenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size screenSize = m_EZPstatus.GetPrimaryScreenSize();
            // Centres the form on the primary screen: with the screen at X 0 and 800 wide and a
            // form 300 wide, X is 0 + (800 - 300) / 2 = 250.
            Location = new Point(screenLocation.X + (screenSize.Width - Width) / 2, screenLocation.Y + (screenSize.Height - Height) / 2);
        }

        private void PlateInfo_Form_Load(object sender, EventArgs e)
        {
            SuspendLayout();
            // The tile takes the form's background before its first paint, and the timer starts
            // only after the first full fill.
            Plate_plateStatusIcon48x48_UC.SetBackColor = BackColor;
            UpdateAllData();
            ResumeLayout();

            PlateInfoUpdate_timer.Enabled = true;
        }

        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        public void CloseOutForm()
        {
            // The timer is stopped before closing, so no tick runs against the disposed form.
            // Clearing the EZPstatus reference afterwards tells the next opener that no live form
            // exists.
            PlateInfoUpdate_timer.Enabled = false;
            Close();
            Dispose();

            m_EZPstatus.m_plateInfo_Form = null;
        }

        public void UpdateAllData()
        {
            SuspendLayout();

            PlateDevice.PlateState_t plateState = m_plateDevice.GetPlateState();
            Plate_plateStatusIcon48x48_UC.SetPlateStatus(plateState);
            // The tile blinks while the device reports plate preparation as active.
            Plate_plateStatusIcon48x48_UC.BlinkActive = m_plateDevice.GetPlatePrepActive();

            bool jobInProgress = m_EZPstatus.GetSystemJobInProgress();
            string explanationText = m_plateDevice.GetPlateText(true, jobInProgress);
            // The label and the picture are rewritten only when the text differs from the one last
            // shown. A refresh that yields the same text leaves both untouched.
            if (m_explanationText != explanationText)
            {
                PlateExplanation_label.Text = m_explanationText = explanationText;

                switch (plateState)
                {
                    case PlateDevice.PlateState_t.PlateScanning:
                    case PlateDevice.PlateState_t.PlateCutting:
                    case PlateDevice.PlateState_t.PlateTrimming:
                    case PlateDevice.PlateState_t.PlateDirty:
                        PlateInfo_pictureBox.Image = Properties.Resources.Plate_Busy_158x96;
                        break;
                    case PlateDevice.PlateState_t.PlateMissing:
                        PlateInfo_pictureBox.Image = Properties.Resources.Plate_InsertPlate158x96;
                        break;
                    case PlateDevice.PlateState_t.PlateUnrecognized:
                    case PlateDevice.PlateState_t.PlateChangeDuringJob:
                        PlateInfo_pictureBox.Image = Properties.Resources.Plate_CrossUse_158x96;
                        break;
                    case PlateDevice.PlateState_t.PlateRejected:
                    case PlateDevice.PlateState_t.PlateJobFinished:
                        PlateInfo_pictureBox.Image = Properties.Resources.Plate_RemovePlateRemove_158X96;
                        break;
                    case PlateDevice.PlateState_t.PlateInUse:
                        // An in-use plate shows the OK picture while a job runs and the
                        // remove-plate picture otherwise.
                        PlateInfo_pictureBox.Image = jobInProgress ? Properties.Resources.FoamPlate_OK_158X96 : Properties.Resources.Plate_RemovePlateRemove_158X96;
                        break;
                    case PlateDevice.PlateState_t.PlateNew:
                        PlateInfo_pictureBox.Image = Properties.Resources.FoamPlate_InstallNewPlate_158X96;
                        break;
                    case PlateDevice.PlateState_t.PlateClean:
                        PlateInfo_pictureBox.Image = Properties.Resources.FoamPlate_OK_158X96;
                        break;
                    case PlateDevice.PlateState_t.PlateLowFoam:
                    case PlateDevice.PlateState_t.PlateOutOfFoam:
                        PlateInfo_pictureBox.Image = Properties.Resources.FoamPlate_ThinOrderNew_158X96;
                        break;
                    case PlateDevice.PlateState_t.PlateBarcodeFailure:
                        PlateInfo_pictureBox.Image = Properties.Resources.FoamPlate_BarCodeFail_158X96;
                        break;
                    case PlateDevice.PlateState_t.PlateUnknown:
                    default:
                        PlateInfo_pictureBox.Image = Properties.Resources.FoamPlate_Unknown_158X96;
                        break;
                }
            }

            // While a hold-off set by a click is still counting down, the buttons keep the state
            // the click gave them. A refresh in that window updates only the tile, the text and
            // the picture.
            if (m_reenableTimer <= 0)
            {
                OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();
                // A rescan is offered only after the plate barcode could not be read.
                PlateRescan_iconClickable_UC.Enabled = (plateState == PlateDevice.PlateState_t.PlateBarcodeFailure);
            }

            ResumeLayout();
        }

        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }

        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // The button is disabled at once so repeated taps don't send the command again. It is
            // checked again when the countdown reaches 0, three ticks later.
            OpenCover_iconClickable_UC.Enabled = false;
            m_reenableTimer = 3;

            m_EZPstatus.CmdCoverOpen();
        }

        private void PlateRescan_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Same three-tick hold-off as the cover button.
            PlateRescan_iconClickable_UC.Enabled = false;
            m_reenableTimer = 3;

            m_EZPstatus.CmdPlateBarcodeRescan();
        }

        private void PlateTrim_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            // EZPstatus keeps a single trim form. A missing or disposed one is rebuilt, and an
            // existing one only gets focus.
            if (m_EZPstatus.m_plateTrim_Form == null || m_EZPstatus.m_plateTrim_Form.IsDisposed)
            {
                m_EZPstatus.m_plateTrim_Form = new PlateTrim_Form(m_EZPstatus);
                m_EZPstatus.m_plateTrim_Form.TopMost = false; // by default MDIchild forms are topmost -> can't deactivate them
                m_EZPstatus.m_plateTrim_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();

                m_EZPstatus.m_plateTrim_Form.StartPosition = FormStartPosition.Manual;
                m_EZPstatus.m_plateTrim_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                // Centred over this form and 15 pixels lower: with this form at (100, 50), sized
                // 360x260, and a trim form of 300x200, it lands at (130, 95).
                m_EZPstatus.m_plateTrim_Form.Location = new System.Drawing.Point(Location.X + (Size.Width - m_EZPstatus.m_plateTrim_Form.Size.Width) / 2 + 0, Location.Y + (Size.Height - m_EZPstatus.m_plateTrim_Form.Size.Height) / 2 + 15);

                m_EZPstatus.m_plateTrim_Form.Show();
            }

            m_EZPstatus.m_plateTrim_Form.Focus();
            this.ResumeLayout();
        }

        private void PlateInfoUpdate_timer_Tick(object sender, EventArgs e)
        {
            // A tick that arrives after disposal switches the timer off and touches nothing else.
            if (IsDisposed)
            {
                PlateInfoUpdate_timer.Enabled = false;
                return;
            }

            if (!m_timerTickActive)
            {
                m_timerTickActive = true;

                // Trace after a click sets 3: the ticks give 2, then 1, then 0, and the 0 forces
                // UpdateAllData, which sets the buttons by the current rules. The next tick gives
                // -1, where the value stays. Outside that moment only new device data triggers a
                // refresh.
                if (m_reenableTimer >= 0)
                {
                    m_reenableTimer--;
                }

                if ((m_reenableTimer == 0) || m_plateDevice.GetDirtyData(ref m_plateDirtyDataCount))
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
