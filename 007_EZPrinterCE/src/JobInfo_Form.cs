/*
 * Shows the state of the current print job: a picture chosen by job state, an explanation line, a
 * status icon, and buttons to open the cover, show job status, clear the job and close. The
 * constructor builds the picture table and takes the printer status and job model from the shared
 * EZPstatus. Load starts the update timer and runs UpdateAllData once. After that, each timer tick
 * calls UpdateAllData again when the job model reports new data or when a button's re-enable
 * countdown ends. UpdateAllData chooses an index into m_images, and OnPaint draws that picture
 * through an off-screen bitmap.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using EZPrinterCE.Properties;
using System.Drawing.Imaging;

namespace EZPrinterCE
{
    public partial class JobInfo_Form : Form
    {
        #region Members.
        EZPstatus m_EZPstatus;
        PrinterStatus m_printerStatus;
        JobModel m_jobModel;
        bool m_timerTickActive = false;          // Are we in the update timer function?
        /// <summary>
        /// Countdown in timer ticks that keeps clicked buttons disabled. A click sets it to 3 and
        /// each tick decrements it while it is &gt;= 0. Tracing 3 gives 2, 1, then 0, which forces
        /// UpdateAllData. The next tick takes it to -1, where it stays. UpdateAllData only
        /// refreshes the buttons' Enabled states while this is &lt;= 0.
        /// </summary>
        int m_reenableTimer = 0;
        /// <summary>
        /// Counts ticks that arrived while an earlier tick was still inside the handler; nothing
        /// here reads it.
        /// </summary>
        int m_updateTimerMultipleHitCount = 0;
        /// <summary>
        /// Passed by reference to GetDirtyData on every tick that reaches that call, so the job
        /// model can track what it has already reported.
        /// </summary>
        uint m_jobDirtyDataCount = 0;
        /// <summary>
        /// Index meaning "draw nothing". OnPaint only draws when the index is &gt;= c_AllIsWell
        /// (0).
        /// </summary>
        const int c_NoImage = -1;
        const int c_AllIsWell = 0;
        const int c_UserDownloadJob = 1;
        const int c_DownloadJobFailed = 2;
        const int c_IntegrityCheckFailed = 3;
        const int c_JobRunning = 4;
        const int c_JobExtraCoolingTime = 5;
        const int c_JobCompleteRemovePlate = 6;
        const int c_JobPausedMaxThermalFaults = 7;
        const int c_JobPausedLowTank = 8;
        const int c_JobPausedTankReadFailed = 9;
        /// <summary>
        /// Size of m_images. The indices 0 to 9 above each get one slot.
        /// </summary>
        const int ImageCount = 10;
        System.Drawing.Image m_iconImage;
        private System.Drawing.Bitmap m_imageBitmap;
        private System.Drawing.SolidBrush m_brush;
        System.Drawing.Imaging.ImageAttributes m_imAttrib = new System.Drawing.Imaging.ImageAttributes();
        System.Drawing.Color c_transparentColor = System.Drawing.Color.White;
        /// <summary>
        /// The current index is compared with the last one so that the form is invalidated only
        /// when the picture actually changes.
        /// </summary>
        int m_imageIndex = c_NoImage,
            m_imageIndexLast = c_NoImage;
        string m_explanationText;
        string m_exceptionMessage;
        System.Drawing.Image[] m_images;
        bool m_ownedBySystemStateForm;
        #endregion Members.

        #region Constructors.
        public JobInfo_Form(EZPstatus EZPstatus)
            : base()
        {
            // Must run before setManufacturerSpecificImages, which sets an image on a control that
            // InitializeComponent creates.
            this.InitializeComponent();
            setManufacturerSpecificImages();
            m_EZPstatus = EZPstatus;
            m_printerStatus = m_EZPstatus.GetPrinterStatus();
            m_jobModel = m_EZPstatus.GetJobModel();
            Point primaryScreenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size primaryScreenSize = m_EZPstatus.GetPrimaryScreenSize();
            // Centers the form on the primary screen. For example, a screen at X 0 that is 800
            // wide and a form 360 wide give X = 0 + (800 - 360) / 2 = 220.
            this.Location = new Point(primaryScreenLocation.X + (primaryScreenSize.Width - this.Width) / 2, primaryScreenLocation.Y + (primaryScreenSize.Height - this.Height) / 2); // center form in primary screen           
        }
        #endregion Constructors.

        #region Private Methods.
        private void setManufacturerSpecificImages()
        {
            // Every slot from 0 to 9 is filled. The low-tank and tank-read-failed states share one
            // picture.
            m_images = new System.Drawing.Image[ImageCount];
            m_images[c_AllIsWell] = Resources.AllIsWell_158x96;
            m_images[c_JobRunning] = Resources.Gears5_2_158x96;
            m_images[c_JobCompleteRemovePlate] = Resources.Job_CompleteRemovePlate_158X96;
            ClearJobJewelry_iconClickable_UC.EnabledImage = Resources.ClearJobJewelry_iconClickable_UC_EnabledImage;
            m_images[c_UserDownloadJob] = Resources.Job_DownloadFile_158X96;
            m_images[c_DownloadJobFailed] = Resources.Job_DownloadFailLogo_158X96;
            m_images[c_IntegrityCheckFailed] = Resources.Job_VerifyFail_Logo3ZWorks_158X96;
            m_images[c_JobExtraCoolingTime] = Resources.Job_DelayedWarmChamber_158x96;
            m_images[c_JobPausedMaxThermalFaults] = Resources.JobPausedThermalErrorsCallService_158x96;
            m_images[c_JobPausedLowTank] = Resources.JobPausedTankLevelCallService_158x96;
            m_images[c_JobPausedTankReadFailed] = Resources.JobPausedTankLevelCallService_158x96;
        }
        #endregion Private Methods.

        #region Public Methods.
        private void JobInfo_Form_Load(object sender, EventArgs e)
        {
            SuspendLayout();
            // Both clear buttons sit at the same spot. UpdateAllData makes at most one of them
            // visible, depending on whether the machine is dental.
            ClearJobDental_iconClickable_UC.Location = ClearJobJewelry_iconClickable_UC.Location;
            ModelJob_jobStatusIcon48x48_UC.SetJobStatus(m_jobModel.GetJobState());
            ModelJob_jobStatusIcon48x48_UC.SetBackColor = this.BackColor;
            // A color key from white to white makes white pixels transparent in every DrawImage
            // call that uses m_imAttrib.
            m_imAttrib.SetColorKey(c_transparentColor, c_transparentColor);
            JobInfoUpdate_timer.Enabled = true;
            MachineKind_t machineKind = m_EZPstatus.GetMachineSpecs().GetMachineKind();
            ModelJob_jobStatusIcon48x48_UC.SetMachineKind(machineKind);
            UpdateAllData();
            ResumeLayout();
        }

        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        /// <summary>
        /// Stops the timer before closing so that no tick runs against a closing form. The tick
        /// handler also checks IsDisposed.
        /// </summary>
        public void CloseOutForm()
        {
            JobInfoUpdate_timer.Enabled = false;
            Close();
            base.Dispose();
        }

        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }

        /// <summary>
        /// Returns the text of the last exception caught in OnPaint, or null if there has been
        /// none.
        /// </summary>
        public string GetJobExceptionMessage()
        {
            return m_exceptionMessage;
        }

        public void UpdateAllData()
        {
            PrinterStatus.PrinterState_t systemState = m_EZPstatus.GetPrinterStatus().GetSystemState();
            JobModel.JobModelState_t jobState = m_jobModel.GetJobState();

            SuspendLayout();
            m_imageIndex = c_NoImage;
            // The default explanation. Only the JobReady state without extra cooling replaces it,
            // with the job name.
            string currentJobExplanation = m_jobModel.GetJobReadyText(true, m_printerStatus.GetEngineeringMode());
            MiniStatus_UC.MiniStatus_t miniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            // Unknown, load-failed and any unlisted state map to c_NoImage, so no picture is
            // drawn. JobNone and the three loading states share c_UserDownloadJob, so moving
            // between them causes no repaint.
            switch (jobState)
            {
                default:
                case JobModel.JobModelState_t.JobUnknown:
                case JobModel.JobModelState_t.JobModelLoadFailed:
                    m_imageIndex = c_NoImage;
                    break;
                case JobModel.JobModelState_t.JobNone:
                    m_imageIndex = c_UserDownloadJob;
                    break;
                case JobModel.JobModelState_t.JobModelLoading:
                case JobModel.JobModelState_t.JobModelLoaded:
                case JobModel.JobModelState_t.JobModelChecking:
                    m_imageIndex = c_UserDownloadJob;
                    break;
                case JobModel.JobModelState_t.JobIntegrityFailed:
                    m_imageIndex = c_IntegrityCheckFailed;
                    break;
                case JobModel.JobModelState_t.JobReady:
                    if (m_jobModel.GetExtraCoolingRequired())
                    {
                        m_imageIndex = c_JobExtraCoolingTime;
                    }
                    else
                    {
                        m_imageIndex = c_AllIsWell;
                        currentJobExplanation = m_jobModel.GetJobName();
                    }
                    break;
                case JobModel.JobModelState_t.JobRunning:
                    m_imageIndex = ((m_jobModel.GetExtraCoolingRequired()) ? c_JobExtraCoolingTime : c_JobRunning);
                    break;
                case JobModel.JobModelState_t.JobComplete:
                    m_imageIndex = c_JobCompleteRemovePlate;
                    break;
                case JobModel.JobModelState_t.JobPausedMaxThermalFaults:
                    m_imageIndex = c_JobPausedMaxThermalFaults;
                    break;
                case JobModel.JobModelState_t.JobPausedLowTank:
                    m_imageIndex = c_JobPausedLowTank;
                    break;
                case JobModel.JobModelState_t.JobPausedTankReadFailed:
                    m_imageIndex = c_JobPausedTankReadFailed;
                    break;
            }
            // miniStatus is always Automatic at this point, because the switch never changes it.
            ModelJob_jobStatusIcon48x48_UC.MiniStatus = miniStatus;
            // AutoCool indicator.
            if (m_jobModel.GetExtraCoolingRequired() && (jobState == JobModel.JobModelState_t.JobRunning || jobState == JobModel.JobModelState_t.JobReady))
                ModelJob_jobStatusIcon48x48_UC.JobStatus = JobStatusIcon48x48_UC.JobStatus_t.JobExtraCooling;
            else
                ModelJob_jobStatusIcon48x48_UC.SetJobStatus(jobState);

            if (m_imageIndexLast != m_imageIndex)
            {
                m_imageIndexLast = m_imageIndex;
                Invalidate();               // Force the repaint event to be executed.
            }
            if (m_explanationText != currentJobExplanation)
            {
                m_explanationText = JobExplanation_label.Text = currentJobExplanation;
            }

            // While a click's countdown is still positive, the buttons keep the Enabled state the
            // click gave them.
            if (m_reenableTimer <= 0)
            {
                OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();
                JobStatus_iconClickable_UC.Enabled = true;
                ClearJobJewelry_iconClickable_UC.Enabled = ClearJobDental_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJobClearAllowed();
            }
            bool machineIsDental = m_EZPstatus.GetMachineSpecs().GetMachineIsDentalIcon();
            // Each clear button is shown only in the Idle or Standby state. The dental flag picks
            // which of the two is shown.
            ClearJobJewelry_iconClickable_UC.Visible = !machineIsDental && ((systemState == PrinterStatus.PrinterState_t.Idle_st) || (systemState == PrinterStatus.PrinterState_t.Standby_st));
            ClearJobDental_iconClickable_UC.Visible = machineIsDental && ((systemState == PrinterStatus.PrinterState_t.Idle_st) || (systemState == PrinterStatus.PrinterState_t.Standby_st));
            ResumeLayout();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // c_NoImage (-1) skips all drawing, leaving only the form background.
            if (m_imageIndex >= c_AllIsWell)
            {
                SuspendLayout();
                try
                {
                    m_iconImage = m_images[m_imageIndex];
                    if (m_imageBitmap == null)
                    {
                        // Created once at the form's size and reused on later paints. It is not
                        // recreated if the form is resized.
                        m_imageBitmap = new Bitmap(this.Width, this.Height);
                    }
                    Graphics gImage = Graphics.FromImage(m_imageBitmap);

                    // rectTarget is the top-left corner of the off-screen bitmap. rectDest is
                    // where the hidden imageFootprint_panel sits on the form. The panel itself is
                    // never shown and only marks the picture's area.
                    Rectangle rectTarget = new Rectangle(0, 0, imageFootprint_panel.Width, imageFootprint_panel.Height);
                    Rectangle rectDest = new Rectangle(imageFootprint_panel.Left, imageFootprint_panel.Top, imageFootprint_panel.Width, imageFootprint_panel.Height);
                    if (m_brush == null)
                    {
                        m_brush = new SolidBrush(this.BackColor);
                    }
                    m_brush.Color = this.BackColor;
                    // Filling with the form's back color clears the previous picture, so a
                    // transparent white area does not show the old image.
                    gImage.FillRectangle(m_brush, rectTarget);

                    gImage.DrawImage(m_iconImage, rectTarget, 0, 0, imageFootprint_panel.Width, imageFootprint_panel.Height, System.Drawing.GraphicsUnit.Pixel, m_imAttrib);
                    // The source size is the image's own size, while the bitmap holds the
                    // panel-sized area. With the designer's 158x96 panel and a 158x96 image, the
                    // copy is one to one.
                    e.Graphics.DrawImage(m_imageBitmap, rectDest, 0, 0, m_iconImage.Width, m_iconImage.Height, System.Drawing.GraphicsUnit.Pixel, m_imAttrib);
                    gImage.Dispose();
                }
                catch (System.Exception exception)
                {
                    // Paint errors are stored instead of thrown. GetJobExceptionMessage exposes
                    // them.
                    m_exceptionMessage = exception.ToString();
                }
                ResumeLayout();
            }
        }

        private void JobInfoUpdate_timer_Tick(object sender, EventArgs e)
        {
            if (this.IsDisposed)
            {
                // A tick can still arrive after disposal, so the timer switches itself off here.
                JobInfoUpdate_timer.Enabled = false;
            }
            else if (!m_timerTickActive)
            {
                // Guards against a tick starting while an earlier tick is still running.
                // Overlapping ticks are counted instead of handled.
                m_timerTickActive = true;
                if (m_reenableTimer >= 0)
                {
                    m_reenableTimer--;
                }
                // Updates only when the countdown has just reached zero or the job model reports
                // dirty data. This avoids rebuilding the display on every 250 ms tick.
                if (m_reenableTimer == 0 || m_jobModel.GetDirtyData(ref m_jobDirtyDataCount))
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

        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // With the designer's 250 ms interval, three ticks keep the button disabled for about
            // 750 ms.
            m_reenableTimer = 3;
            OpenCover_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdCoverOpen();
        }

        private void JobStatus_iconClickable_UC_Click(object sender, EventArgs e)
        {
            SuspendLayout();

            m_reenableTimer = 3;
            JobStatus_iconClickable_UC.Enabled = false;

            // The job status form is kept on EZPstatus and reused. A new one is built only when
            // none exists or the old one has been disposed.
            if (m_EZPstatus.m_jobStatus_Form == null || m_EZPstatus.m_jobStatus_Form.IsDisposed)
            {
                m_EZPstatus.m_jobStatus_Form = new JobStatus_Form(m_EZPstatus);
                m_EZPstatus.m_jobStatus_Form.TopMost = false;
                m_EZPstatus.m_jobStatus_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_jobStatus_Form.StartPosition = FormStartPosition.Manual;
                m_EZPstatus.m_jobStatus_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                // Centers the new form over this one, 15 pixels lower. For example, this form at Y
                // 100 and 260 high with a 200-high child gives Y = 100 + 30 + 15 = 145.
                m_EZPstatus.m_jobStatus_Form.Location = new Point(Location.X + (Size.Width - m_EZPstatus.m_jobStatus_Form.Size.Width) / 2, Location.Y + (Size.Height - m_EZPstatus.m_jobStatus_Form.Size.Height) / 2 + 15);
            }
            m_EZPstatus.m_jobStatus_Form.Show();
            m_EZPstatus.m_jobStatus_Form.Focus();
            ResumeLayout();
        }

        private void ClearJob_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_reenableTimer = 3;
            // Both clear buttons share this handler, so both are disabled whichever one was
            // clicked.
            ClearJobJewelry_iconClickable_UC.Enabled = ClearJobDental_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdJobClear();
        }
        #endregion Public Methods.
    }
}
