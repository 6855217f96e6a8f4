/*
 * Runs a dialog that lets the user cut back a paused print job by a number of layers, with arrow
 * buttons to choose the count and an Apply icon to send the command. A 250 ms timer drives
 * everything: each tick calls UpdateAllData and then HandleUpDownKeyPress. UpdateAllData polls
 * printer and job status, closes the form once the job is no longer paused, and sets the enabled
 * states, the info text and the image index. HandleUpDownKeyPress turns the arrow press flags,
 * which the mouse handlers set, into changes to the layer count. The count is clamped to between
 * zero and the completed layers, which are capped at three, and OnPaint draws the status image
 * chosen by UpdateAllData into the footprint panel's area.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ZalbefenService;
using EZPrinterCE.Properties;

namespace EZPrinterCE
{
    /// <summary>
    /// Job Cutback Form
    /// </summary>
    public class JobCutback_Form : Form
    {
        #region Constants
        /// <summary>
        /// Starting value for m_imageIndexLast, so the first UpdateAllData always sees a changed
        /// index and calls Invalidate.
        /// </summary>
        private const int c_NoImage = -1;
        // image index: imageFootprint_panel / imageIndex
        private const int c_CutbackStatusUnknown = 0;
        /// <summary>
        /// Image indices double as slots in m_images, filled in the constructor; OnPaint rejects
        /// any index at or above c_numberOfImages.
        /// </summary>
        private const int c_AllIsWell = 1;
        private const int c_CutbackNotAllowed = 2;
        private const int c_CoverIsOpen = 3;
        private const int c_SystemBusy = 4;
        private const int c_numberOfImages = 5;
        /// <summary>
        /// Caps m_completedLayers, which in turn caps the selectable count; a job with 7 printed
        /// layers still allows at most 3.
        /// </summary>
        private const int c_MaxCutbackLayers = 3;
        private const int ImageCount = 5;
        #endregion

        #region Private Fields

        /// <summary>
        /// Starts at 1 to match the text box's initial "1"; each tick clamps it into
        /// 0..m_completedLayers.
        /// </summary>
        private int m_numberOfLayersToCut = 1;
        private System.ComponentModel.IContainer components;
        private IconClickable_UC Done_iconClickable_UC;

        private readonly EZPstatus m_EZPstatus;
        private readonly JobModel m_JobModel;
        private readonly PrinterStatus m_printerStatus;

        /// <summary>
        /// Counts timer ticks while an arrow is held, to pace the stepping; reset to 0 on any tick
        /// with no arrow held.
        /// </summary>
        private int m_iconPressCounter;

        private Color c_transparentColor = Color.White;
        private ImageAttributes m_imAttrib = new ImageAttributes();

        private Image m_iconImage;
        private Bitmap m_imageBitmap;
        private SolidBrush m_brush;
        private int m_imageIndex; // the image to display at any given time, see image index constants above
        /// <summary>
        /// Index painted most recently; UpdateAllData compares it with m_imageIndex so it repaints
        /// only on change.
        /// </summary>
        private int m_imageIndexLast = c_NoImage;

        /// <summary>
        /// Down/Up flag pairs are set by the mouse handlers and consumed and cleared by
        /// HandleUpDownKeyPress on the timer thread of the UI.
        /// </summary>
        private bool m_Increase_UpDownArrow_UC_MouseDown;
        private bool m_Increase_UpDownArrow_UC_MouseUp;
        private bool m_Decrease_UpDownArrow_UC_MouseDown;
        private bool m_Decrease_UpDownArrow_UC_MouseUp;

        private bool m_timerTickActive; // prevents re-entering the timer tick processing
        private uint m_updateTimerMultipleHitCount;      // timer has been called before entering in function.

        /// <summary>
        /// Printed layers capped at c_MaxCutbackLayers, refreshed by UpdateAllData before
        /// HandleUpDownKeyPress uses it as the upper bound.
        /// </summary>
        private int m_completedLayers;

        /// <summary>
        /// Holds the text of any exception raised while painting, so OnPaint never lets it escape.
        /// </summary>
        private string m_exceptionMessage;

        private Image[] m_images;

        private bool m_ownedBySystemStateForm;

        private System.Windows.Forms.Panel CutbackEntry_panel;
        private UpDownArrow_UC Decrease_UpDownArrow_UC;
        private UpDownArrow_UC Increase_UpDownArrow_UC;
        private System.Windows.Forms.TextBox NumberOfLayers_textBox;
        private IconClickable_UC PerformCut_iconClickable_UC;
        private IconClickable_UC AbortJobCutback_iconClickable_UC;
        private System.Windows.Forms.Panel separator_panel;
        private IconClickable_UC OpenCover_iconClickable_UC;
        private System.Windows.Forms.Timer UpdateCutback_timer;
        private ReadyStatus_48x48_UC CutBack_readyStatus_48x48_UC;
        private System.Windows.Forms.Label JobCutbackInfo_label;
        private System.Windows.Forms.Panel imageFootprint_panel;
        #endregion

        /// <summary>
        /// Builds the controls; the timer gets its 250 ms interval here but is only enabled in the
        /// Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobCutback_Form));
            this.CutbackEntry_panel = new System.Windows.Forms.Panel();
            this.Decrease_UpDownArrow_UC = new EZPrinterCE.UpDownArrow_UC();
            this.Increase_UpDownArrow_UC = new EZPrinterCE.UpDownArrow_UC();
            this.NumberOfLayers_textBox = new System.Windows.Forms.TextBox();
            this.PerformCut_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.separator_panel = new System.Windows.Forms.Panel();
            this.UpdateCutback_timer = new System.Windows.Forms.Timer();
            this.JobCutbackInfo_label = new System.Windows.Forms.Label();
            this.imageFootprint_panel = new System.Windows.Forms.Panel();
            this.CutBack_readyStatus_48x48_UC = new EZPrinterCE.ReadyStatus_48x48_UC();
            this.AbortJobCutback_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.OpenCover_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.Done_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.CutbackEntry_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // CutbackEntry_panel
            // 
            this.CutbackEntry_panel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CutbackEntry_panel.BackColor = System.Drawing.Color.Ivory;
            this.CutbackEntry_panel.Controls.Add(this.Decrease_UpDownArrow_UC);
            this.CutbackEntry_panel.Controls.Add(this.Increase_UpDownArrow_UC);
            this.CutbackEntry_panel.Controls.Add(this.NumberOfLayers_textBox);
            this.CutbackEntry_panel.Controls.Add(this.PerformCut_iconClickable_UC);
            this.CutbackEntry_panel.Location = new System.Drawing.Point(167, 145);
            this.CutbackEntry_panel.Name = "CutbackEntry_panel";
            this.CutbackEntry_panel.Size = new System.Drawing.Size(232, 81);
            // 
            // Decrease_UpDownArrow_UC
            // 
            this.Decrease_UpDownArrow_UC.ArrowDirection = EZPrinterCE.UpDownArrow_UC.ArrowDirection_t.ArrowDown;
            this.Decrease_UpDownArrow_UC.Location = new System.Drawing.Point(107, 45);
            this.Decrease_UpDownArrow_UC.Name = "Decrease_UpDownArrow_UC";
            this.Decrease_UpDownArrow_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.Decrease_UpDownArrow_UC.Size = new System.Drawing.Size(24, 24);
            this.Decrease_UpDownArrow_UC.TabIndex = 42;
            this.Decrease_UpDownArrow_UC.TransparentColor = System.Drawing.Color.White;
            this.Decrease_UpDownArrow_UC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Decrease_UpDownArrow_UC_MouseDown);
            this.Decrease_UpDownArrow_UC.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Decrease_UpDownArrow_UC_MouseUp);
            // 
            // Increase_UpDownArrow_UC
            // 
            this.Increase_UpDownArrow_UC.ArrowDirection = EZPrinterCE.UpDownArrow_UC.ArrowDirection_t.ArrowUp;
            this.Increase_UpDownArrow_UC.Location = new System.Drawing.Point(107, 6);
            this.Increase_UpDownArrow_UC.Name = "Increase_UpDownArrow_UC";
            this.Increase_UpDownArrow_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.Increase_UpDownArrow_UC.Size = new System.Drawing.Size(24, 24);
            this.Increase_UpDownArrow_UC.TabIndex = 41;
            this.Increase_UpDownArrow_UC.TransparentColor = System.Drawing.Color.White;
            this.Increase_UpDownArrow_UC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Increase_UpDownArrow_UC_MouseDown);
            this.Increase_UpDownArrow_UC.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Increase_UpDownArrow_UC_MouseUp);
            // 
            // NumberOfLayers_textBox
            // 
            this.NumberOfLayers_textBox.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.NumberOfLayers_textBox.Location = new System.Drawing.Point(26, 21);
            this.NumberOfLayers_textBox.MaxLength = 5;
            this.NumberOfLayers_textBox.Name = "NumberOfLayers_textBox";
            this.NumberOfLayers_textBox.ReadOnly = true;
            this.NumberOfLayers_textBox.Size = new System.Drawing.Size(57, 32);
            this.NumberOfLayers_textBox.TabIndex = 39;
            this.NumberOfLayers_textBox.Text = "1";
            // 
            // PerformCut_iconClickable_UC
            // 
            this.PerformCut_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.PerformCut_iconClickable_UC.DisabledImage = null;
            this.PerformCut_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.PerformCut_iconClickable_UC_EnabledImage;
            this.PerformCut_iconClickable_UC.IconName = "Apply";
            this.PerformCut_iconClickable_UC.IconNameVisible = true;
            this.PerformCut_iconClickable_UC.Location = new System.Drawing.Point(160, 13);
            this.PerformCut_iconClickable_UC.Name = "PerformCut_iconClickable_UC";
            this.PerformCut_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.PerformCut_iconClickable_UC.TabIndex = 37;
            this.PerformCut_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.PerformCut_iconClickable_UC.Click += new System.EventHandler(this.PerformCut_iconClickable_UC_Click);
            // 
            // separator_panel
            // 
            this.separator_panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.separator_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.separator_panel.Location = new System.Drawing.Point(18, 137);
            this.separator_panel.Name = "separator_panel";
            this.separator_panel.Size = new System.Drawing.Size(385, 2);
            // 
            // UpdateCutback_timer
            // 
            this.UpdateCutback_timer.Interval = 250;
            this.UpdateCutback_timer.Tick += new System.EventHandler(this.UpdateCutback_timer_Tick);
            // 
            // JobCutbackInfo_label
            // 
            this.JobCutbackInfo_label.Location = new System.Drawing.Point(130, 116);
            this.JobCutbackInfo_label.Name = "JobCutbackInfo_label";
            this.JobCutbackInfo_label.Size = new System.Drawing.Size(261, 18);
            this.JobCutbackInfo_label.Text = "Cutback by number of layers";
            // 
            // imageFootprint_panel
            // 
            this.imageFootprint_panel.BackColor = System.Drawing.Color.Ivory;
            this.imageFootprint_panel.Location = new System.Drawing.Point(132, 15);
            this.imageFootprint_panel.Name = "imageFootprint_panel";
            this.imageFootprint_panel.Size = new System.Drawing.Size(158, 96);
            this.imageFootprint_panel.Visible = false;
            // 
            // CutBack_readyStatus_48x48_UC
            // 
            this.CutBack_readyStatus_48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.CutBack_readyStatus_48x48_UC.BlinkActive = false;
            this.CutBack_readyStatus_48x48_UC.DisabledImage = null;
            this.CutBack_readyStatus_48x48_UC.EnabledImage = null;
            this.CutBack_readyStatus_48x48_UC.IconBlinkEnable = false;
            this.CutBack_readyStatus_48x48_UC.Location = new System.Drawing.Point(344, 10);
            this.CutBack_readyStatus_48x48_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.Automatic;
            this.CutBack_readyStatus_48x48_UC.MotionActive = false;
            this.CutBack_readyStatus_48x48_UC.Name = "CutBack_readyStatus_48x48_UC";
            this.CutBack_readyStatus_48x48_UC.ReadyStatus = EZPrinterCE.ReadyStatus_48x48_UC.ReadyStatus_t.NoIcon;
            this.CutBack_readyStatus_48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
            this.CutBack_readyStatus_48x48_UC.Size = new System.Drawing.Size(64, 64);
            this.CutBack_readyStatus_48x48_UC.StatusText = null;
            this.CutBack_readyStatus_48x48_UC.StatusTextAuto = false;
            this.CutBack_readyStatus_48x48_UC.TabIndex = 51;
            this.CutBack_readyStatus_48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.CutBack_readyStatus_48x48_UC.WarningActive = false;
            this.CutBack_readyStatus_48x48_UC.Click += new System.EventHandler(this.CutBack_readyStatus_48x48_UC_Click);
            // 
            // AbortJobCutback_iconClickable_UC
            // 
            this.AbortJobCutback_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.AbortJobCutback_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.AbortJobCutback_iconClickable_UC.DisabledImage = null;
            this.AbortJobCutback_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.Terminate_48x48;
            this.AbortJobCutback_iconClickable_UC.IconName = "Abort";
            this.AbortJobCutback_iconClickable_UC.IconNameVisible = true;
            this.AbortJobCutback_iconClickable_UC.Location = new System.Drawing.Point(85, 155);
            this.AbortJobCutback_iconClickable_UC.Name = "AbortJobCutback_iconClickable_UC";
            this.AbortJobCutback_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.AbortJobCutback_iconClickable_UC.TabIndex = 49;
            this.AbortJobCutback_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.AbortJobCutback_iconClickable_UC.Click += new System.EventHandler(this.AbortJobCutback_iconClickable_UC_Click);
            // 
            // OpenCover_iconClickable_UC
            // 
            this.OpenCover_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpenCover_iconClickable_UC.DisabledImage = null;
            this.OpenCover_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.OpenCover_iconClickable_UC_EnabledImage;
            this.OpenCover_iconClickable_UC.IconName = "Open";
            this.OpenCover_iconClickable_UC.IconNameVisible = true;
            this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(10, 155);
            this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OpenCover_iconClickable_UC.TabIndex = 47;
            this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.Done_iconClickable_UC_EnabledImage;
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 1;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // JobCutback_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(419, 233);
            this.ControlBox = false;
            this.Controls.Add(this.JobCutbackInfo_label);
            this.Controls.Add(this.imageFootprint_panel);
            this.Controls.Add(this.CutBack_readyStatus_48x48_UC);
            this.Controls.Add(this.CutbackEntry_panel);
            this.Controls.Add(this.AbortJobCutback_iconClickable_UC);
            this.Controls.Add(this.separator_panel);
            this.Controls.Add(this.OpenCover_iconClickable_UC);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "JobCutback_Form";
            this.Text = "Job Cutback";
            this.Load += new System.EventHandler(this.JobCutback_Form_Load);
            this.CutbackEntry_panel.ResumeLayout(false);
            this.ResumeLayout(false);

            MaximizeBox = false;
            MinimizeBox = false;
        }

        #region Public Methods

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="EZPstatus"></param>
        public JobCutback_Form(EZPstatus EZPstatus)
        {
            // EZPstatus must be non-null; the job model and printer status are cached from it
            // before the controls exist.
            m_EZPstatus = EZPstatus;
            m_JobModel = m_EZPstatus.GetJobModel();
            m_printerStatus = m_EZPstatus.GetPrinterStatus();

            InitializeComponent();

            // Images are loaded into the slots named by the image index constants, so OnPaint can
            // index m_images by m_imageIndex directly.
            m_images = new Image[ImageCount];
            m_images[c_CutbackStatusUnknown] = Resources.Cutback_Unknown_158X96;
            m_images[c_AllIsWell] = Resources.Cutback_Generic_158X96;
            m_images[c_CutbackNotAllowed] = Resources.Cutback_NotAllowed_158X96;
            m_images[c_CoverIsOpen] = Resources.Cover_UserClose_158x96;
            m_images[c_SystemBusy] = Resources.Cutback_Busy_158X96;
            Point screenP = m_EZPstatus.GetPrimaryScreenLocation();
            Size screenSize = m_EZPstatus.GetPrimaryScreenSize();
            // Centres the form on the primary screen, e.g. a screen at (0,0) 800 wide with a form
            // 420 wide gives X = (800 - 420) / 2 = 190.
            this.Location = new Point(screenP.X + (screenSize.Width - this.Width) / 2, screenP.Y + (screenSize.Height - this.Height) / 2);
        }

        /// <summary>
        /// Besides the designer components, disposes every cached status image in m_images.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (m_images != null)
            {
                foreach (var image in m_images)
                {
                    if (image != null) image.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Form Events
        /// <summary>
        /// Shows a busy icon as a sign the screen is live, hides Abort until a cut is sent, and
        /// starts the timer; Apply stays disabled until the first UpdateAllData decides.
        /// </summary>
        private void JobCutback_Form_Load(object sender, EventArgs e)
        {
            // control to verify screen is live
            this.CutBack_readyStatus_48x48_UC.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.BusyIcon;

            NumberOfLayers_textBox.TextAlign = HorizontalAlignment.Center;
            Done_iconClickable_UC.IconNameVisible = OpenCover_iconClickable_UC.IconNameVisible = AbortJobCutback_iconClickable_UC.IconNameVisible = this.m_EZPstatus.GetShowIconNames();

            this.AbortJobCutback_iconClickable_UC.Visible = false;
            m_imageIndex = c_AllIsWell;
            UpdateCutback_timer.Enabled = true;
            PerformCut_iconClickable_UC.Enabled = false;
        }
        #endregion Form Events

        // closes out form, disposes resources e.g. image resources
        public void CloseOutForm()
        {
            // The timer is stopped first so no tick runs UpdateAllData against a closing form; the
            // tick handler also checks IsDisposed.
            UpdateCutback_timer.Enabled = false;
            Close(); // close on exit, so new screen can be shown correctly in O− Menu 
            base.Dispose();
        }

        /// <summary>
        /// Only stored and returned here.
        /// </summary>
        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }
        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Polls status once per tick and derives the icon, info text, image and the enabled state
        /// of every button; control is handed to the form only through these fields.
        /// </summary>
        private void UpdateAllData()
        {

            // Returns before SuspendLayout, so the layout suspend/resume pair stays balanced when
            // the form closes itself.
            if (m_EZPstatus.GetPrinterStatus().GetSystemState() != PrinterStatus.PrinterState_t.JobPaused_st)
            {
                Done_iconClickable_UC_Click(null, null);
                return;
            }

            SuspendLayout();

            // update states used for conditioning
            bool engineeringMode = m_EZPstatus.GetPrinterStatus().GetEngineeringMode();
            bool coverClosed = m_EZPstatus.GetPrinterStatus().GetCoverClosed();
            bool systemJobCutbackAllowed = m_EZPstatus.GetSystemJobCutbackAllowed();
            bool cutterReady = m_EZPstatus.GetCutterVacuumDevices().GetCutterReady();
            JobModel.JobModelState_t jobState = m_JobModel.GetJobState();

            string infoString;
            ReadyStatus_48x48_UC.ReadyStatus_t readyStatusUC = ReadyStatus_48x48_UC.ReadyStatus_t.NoIcon;

            // current layers completed
            m_completedLayers = (int)m_JobModel.GetJobNumberOfLayersPrinted();
            // E.g. 5 layers printed gives m_completedLayers = 3.
            if (m_completedLayers > c_MaxCutbackLayers)  // prevent exceeding the maximum cutback amount
            {
                m_completedLayers = c_MaxCutbackLayers;
            }
            // Disables the arrows, Done, Open and Apply below while true.
            bool actionInProgress = m_printerStatus.GetActionStatus() == PrinterStatus.GeneralActionStatus_t.ActionInProgress;

            // conditions needed to cutback job
            if (!systemJobCutbackAllowed)
            {
                // Checked in order: nothing printed, cutter in use, cover open, otherwise plain
                // refusal; all except cover open show the not-allowed image.
                m_imageIndex = c_CutbackNotAllowed;
                if (m_completedLayers == 0)
                {
                    readyStatusUC = ReadyStatus_48x48_UC.ReadyStatus_t.NoIcon;
                    infoString = "Nothing to cut.";
                }
                // wait until cutter is not in use
                else if (m_EZPstatus.GetCutterVacuumDevices().GetCutterInUse())
                {
                    readyStatusUC = ReadyStatus_48x48_UC.ReadyStatus_t.BusyIcon;
                    infoString = "Cutter in use, please wait...";
                }
                else if (!coverClosed)
                {
                    readyStatusUC = ReadyStatus_48x48_UC.ReadyStatus_t.CloseCoverIcon;
                    m_imageIndex = c_CoverIsOpen;
                    infoString = "Close cover to continue...";
                }
                else
                {
                    readyStatusUC = ReadyStatus_48x48_UC.ReadyStatus_t.CautionIcon;
                    infoString = "Cutback not allowed.";
                }
                PerformCut_iconClickable_UC.Enabled = false;
            }
            else if (m_EZPstatus.GetSystemBusyDoingPrep())
            {
                // While the system is preparing, Apply is disabled and the busy image is shown.
                readyStatusUC = ReadyStatus_48x48_UC.ReadyStatus_t.BusyIcon;
                m_imageIndex = c_SystemBusy;
                infoString = "Please Wait...";
                PerformCut_iconClickable_UC.Enabled = false;
            }
            else
            {
                readyStatusUC = ReadyStatus_48x48_UC.ReadyStatus_t.NoIcon;
                m_imageIndex = c_AllIsWell;
                // The range hint appears only when more than one layer can be cut, e.g. 3
                // completed layers gives "Cutback by number of layers (1...3)".
                if (m_completedLayers <= 1)
                {
                    infoString = string.Format("{0} ", "Cutback by number of layers");
                }
                else
                {
                    infoString = string.Format("{0} (1...{1})", "Cutback by number of layers", m_completedLayers);
                }
                PerformCut_iconClickable_UC.Enabled = ((systemJobCutbackAllowed) && (coverClosed) && (m_numberOfLayersToCut > 0) && !actionInProgress);
            }

            CutBack_readyStatus_48x48_UC.ReadyStatus = readyStatusUC;
            // The label is assigned only on change, so it is not redrawn on every tick.
            if (JobCutbackInfo_label.Text != infoString)
            {
                JobCutbackInfo_label.Text = infoString;
            }
            // Open is offered only while the cover is closed, opening is allowed, cutback is
            // allowed and no action runs.
            OpenCover_iconClickable_UC.Enabled = (coverClosed && m_EZPstatus.GetSystemCoverOpenAllowed() && systemJobCutbackAllowed && !actionInProgress);

            // General conditioning
            Increase_UpDownArrow_UC.Enabled = !actionInProgress;
            Decrease_UpDownArrow_UC.Enabled = !actionInProgress;
            Done_iconClickable_UC.Enabled = !actionInProgress;

            // The first call after Load always passes this test, since m_imageIndexLast starts at
            // c_NoImage.
            if (m_imageIndexLast != m_imageIndex)
            {
                m_imageIndexLast = m_imageIndex;
                Invalidate();
            }
            ResumeLayout();
        }

        #region  Image Related Methods
        /// <summary>
        /// Copies the selected image into a new bitmap, fills it with the form's back colour over
        /// the panel's size, draws the image centred on the panel's size, then draws the result at
        /// the panel's position; with 158x96 images in the 158x96 panel the offset is (0,0).
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (m_imageIndex >= 0)
            {
                SuspendLayout();
                try
                {
                    if (m_imageIndex < c_numberOfImages)
                    {
                        m_iconImage = m_images[m_imageIndex];
                        if (m_iconImage != null)
                        {
                            // A fresh bitmap is made and disposed on each paint.
                            m_imageBitmap = new Bitmap(m_iconImage);  // this type of drawing resolves transparency issues
                            var bitmapGraphics = Graphics.FromImage(m_imageBitmap);
                            var destinationRectangle = new Rectangle(
                                (imageFootprint_panel.Width - m_iconImage.Width) / 2,
                                (imageFootprint_panel.Height - m_iconImage.Height) / 2,
                                m_iconImage.Width,
                                m_iconImage.Height);
                            var backgroundColor = this.BackColor;
                            this.m_brush = new SolidBrush(backgroundColor);
                            bitmapGraphics.FillRectangle(this.m_brush, 0, 0, (imageFootprint_panel.Width), imageFootprint_panel.Height);
                            bitmapGraphics.DrawImage(
                                m_iconImage,
                                destinationRectangle,
                                0, 0, m_iconImage.Width, m_iconImage.Height,
                                System.Drawing.GraphicsUnit.Pixel, m_imAttrib);
                            e.Graphics.DrawImage(m_imageBitmap, imageFootprint_panel.Left, imageFootprint_panel.Top);
                            m_imageBitmap.Dispose();
                            bitmapGraphics.Dispose();
                        }
                    }
                    else
                    {
                        // Caught just below: the message is kept and nothing is drawn.
                        throw new Exception(string.Format(@"JobCutback_Form, image index {0} out of range {1}", m_imageIndex, c_numberOfImages));
                    }
                }
                catch (Exception ex)
                {
                    m_exceptionMessage = ex.ToString();
                }

                ResumeLayout();
            }
        }
        #endregion Image Related Methods

        #region Timer and UpDown Keypad Handling
        private void UpdateCutback_timer_Tick(object sender, EventArgs e)
        {
            if (this.IsDisposed)
            {
                UpdateCutback_timer.Enabled = false;
                return;
            }
            // Guards against re-entry; a tick that arrives while one is still running is only
            // counted.
            if (!m_timerTickActive)
            {
                m_timerTickActive = true;
                // UpdateAllData must run first because it refreshes m_completedLayers, the bound
                // HandleUpDownKeyPress clamps to.
                UpdateAllData();
                HandleUpDownKeyPress();
                m_timerTickActive = false;
            }
            else
            {
                m_updateTimerMultipleHitCount++;
            }

        }

        // process the up down key requests
        private void HandleUpDownKeyPress()
        {
            // process an increment to the quantity (UI shows NumberOfLayers_textBox)
            if (m_Increase_UpDownArrow_UC_MouseDown)
            {
                // Stepping pace while held: tick 1 steps, tick 2 skips, every tick from 3 on
                // steps; e.g. holding from 1 with 3 completed layers gives 2 on tick 1, 2 on tick
                // 2, 3 on tick 3, then stops.
                m_iconPressCounter++;
                // increment counter keeps incrementing until press is released
                if (m_iconPressCounter > 10)
                {
                    m_numberOfLayersToCut++;
                }
                // single step carefully
                else if (m_iconPressCounter == 1 || m_iconPressCounter > 2)
                {
                    m_numberOfLayersToCut++;
                }

                // check for a limit of layers preventing the icon from continually incrementing post release
                if ((m_numberOfLayersToCut >= m_completedLayers) || m_Increase_UpDownArrow_UC_MouseUp)
                {
                    // Both flags clear once the limit is reached or the button was released; since
                    // release is checked after the step, a click shorter than one tick still adds
                    // exactly one.
                    m_Increase_UpDownArrow_UC_MouseDown = m_Increase_UpDownArrow_UC_MouseUp = false;
                }
            }
            // process a decrement to the quantity
            else if (m_Decrease_UpDownArrow_UC_MouseDown)
            {
                // Decrement uses the same pacing as increment.
                m_iconPressCounter++;
                // decrement counter keeps decrementing until press is released
                if (m_iconPressCounter > 10)
                {
                    m_numberOfLayersToCut--;
                }
                // slow hand deliberate
                else if (m_iconPressCounter == 1 || m_iconPressCounter > 2)
                {
                    m_numberOfLayersToCut--;
                }

                // check for limit of zero layers cut
                if ((m_numberOfLayersToCut <= 0) || m_Decrease_UpDownArrow_UC_MouseUp)
                {
                    // Stops at zero or on release, with a short click giving a single step as
                    // above.
                    m_Decrease_UpDownArrow_UC_MouseDown = m_Decrease_UpDownArrow_UC_MouseUp = false;
                }
            }
            else
            {
                // No arrow held, so the next press starts its pacing afresh.
                m_iconPressCounter = 0;
            }

            // limit the number of layers to the last completed layer and above zero
            if (m_numberOfLayersToCut > m_completedLayers)
            {
                // Also lowers the count if the completed layers fall below it between ticks.
                m_numberOfLayersToCut = m_completedLayers;
            }
            else if (m_numberOfLayersToCut < 0)
            {
                m_numberOfLayersToCut = 0;
            }

            // set the value of UI
            NumberOfLayers_textBox.Text = string.Format("{0}", m_numberOfLayersToCut);
        }
        #endregion Timer and UpDown Keypad Handling
        #endregion Private Methods

        /// <summary>
        /// Disabled at once to stop repeated commands; the next UpdateAllData recomputes its state.
        /// </summary>
        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            OpenCover_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdCoverOpen();
        }

        /// <summary>
        /// Clearing the Up flag here stops a release left from an earlier press from ending this
        /// one.
        /// </summary>
        private void Increase_UpDownArrow_UC_MouseDown(object sender, MouseEventArgs e)
        {
            m_Increase_UpDownArrow_UC_MouseDown = true;
            m_Increase_UpDownArrow_UC_MouseUp = false;
        }

        private void Increase_UpDownArrow_UC_MouseUp(object sender, MouseEventArgs e)
        {
            m_Increase_UpDownArrow_UC_MouseUp = true;
        }

        /// <summary>
        /// Same reset as for the increase arrow.
        /// </summary>
        private void Decrease_UpDownArrow_UC_MouseDown(object sender, MouseEventArgs e)
        {
            m_Decrease_UpDownArrow_UC_MouseDown = true;
            m_Decrease_UpDownArrow_UC_MouseUp = false;
        }

        private void Decrease_UpDownArrow_UC_MouseUp(object sender, MouseEventArgs e)
        {
            m_Decrease_UpDownArrow_UC_MouseUp = true;
        }

        /// <summary>
        /// Shows and enables Abort so the user can interrupt, disables Apply, and sends the count;
        /// the text box is read-only, so the count always comes from m_numberOfLayersToCut.
        /// </summary>
        private void PerformCut_iconClickable_UC_Click(object sender, EventArgs e)
        {
            Done_iconClickable_UC.Focus();
            AbortJobCutback_iconClickable_UC.Visible = true; //this will allow the abort icon to flash, giving user a chance to interrupt the command
            AbortJobCutback_iconClickable_UC.Enabled = true;
            PerformCut_iconClickable_UC.Enabled = false;
            // The count is never negative here, since HandleUpDownKeyPress clamps it at zero each
            // tick.
            m_EZPstatus.CmdJobCutBackByLayers((uint)m_numberOfLayersToCut);
        }

        /// <summary>
        /// Disabled after one click so the abort command is sent only once per press.
        /// </summary>
        private void AbortJobCutback_iconClickable_UC_Click(object sender, EventArgs e)
        {
            AbortJobCutback_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdJobCutBackAbort();
        }

        /// <summary>
        /// Opens the shared ready-status form kept on EZPstatus, creating it only if it is missing
        /// or disposed, and otherwise just focuses it.
        /// </summary>
        private void CutBack_readyStatus_48x48_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();

            if (m_EZPstatus.m_readyStatus_Form == null || m_EZPstatus.m_readyStatus_Form.IsDisposed)
            {
                m_EZPstatus.m_readyStatus_Form = new ReadyStatus_Form(m_EZPstatus);

                m_EZPstatus.m_readyStatus_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_readyStatus_Form.StartPosition = FormStartPosition.Manual;
                m_EZPstatus.m_readyStatus_Form.FormBorderStyle = FormBorderStyle.FixedDialog;

                // Centres it over this form, shifted 15 pixels down, e.g. this form at (190,120)
                // sized 420x260 with a 300x200 child gives (250,165).
                m_EZPstatus.m_readyStatus_Form.Location = new Point(
                    Location.X + (Size.Width - m_EZPstatus.m_readyStatus_Form.Size.Width) / 2,
                    Location.Y + (Size.Height - m_EZPstatus.m_readyStatus_Form.Size.Height) / 2 + 15);
                m_EZPstatus.m_readyStatus_Form.TopMost = false;
                m_EZPstatus.m_readyStatus_Form.Owner = this;
                m_EZPstatus.m_readyStatus_Form.OwnedBySystemStateForm = true;
                m_EZPstatus.m_readyStatus_Form.Show();
            }
            m_EZPstatus.m_readyStatus_Form.Focus();
            this.ResumeLayout();
        }
    }
}
