/*
 * A dialog that shows the build and support tank levels, the filter state and the last tank
 * pressure test result, refreshed every 500 ms by a timer. The constructor stores the shared
 * status object and centres the form; Load decides whether the pressure test is offered, preloads
 * the controls through UpdateAllData and only then starts the timer. Each tick reruns
 * UpdateAllData, which repaints the tank icons only when the tank model reports a change, and
 * enables or disables the buttons by printer action status. Button clicks disable their own
 * controls and send a command through EZPstatus; later ticks re-enable them and report results.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    public class TankInfoPressureSystem_Form : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared status object; every model read and every command sent by this form goes through
        /// it.
        /// </summary>
        private EZPstatus m_EZPstatus;
        /// <summary>
        /// Text last written to the explanation label, kept so the label is rewritten only when the
        /// text changes.
        /// </summary>
        private String m_explanationText = "";
        /// <summary>
        /// Assigned in Load, not in the constructor, so UpdateAllData must not run before Load.
        /// </summary>
        private TankDevices m_tankDevices;
        private PrinterStatus m_printerStatus;
        private JetDevices m_jetDevices;

        /// <summary>
        /// Passed by reference to GetDirtyData, whose result decides whether the tank icons are
        /// repainted.
        /// </summary>
        private UInt32 m_tankDirtyDataCount;
        private UInt32 m_updateTimerMultipleHitCount;
        /// <summary>
        /// Reentrancy guard for the timer tick; set only while UpdateAllData runs from a tick.
        /// </summary>
        bool m_timerTickActive;
        /// <summary>
        /// Seconds-into-day stamp of the last test shown; starts at 0, so the first update shows
        /// the result unless the device stamp is also 0.
        /// </summary>
        private int m_testTimeMarker;
        bool m_tankPressureSystemSupported;       // true when engineering mode is on and level detection is set to PRESSURE_DIFFERENTIAL
        bool m_ownedBySystemStateForm;

        /// <summary>
        /// Filter dialog kept so repeated clicks refocus one live instance instead of opening
        /// another.
        /// </summary>
        TankFilterInfo_Form m_filterInfoForm;

        private System.ComponentModel.IContainer components;
        private IconClickable_UC Done_iconClickable_UC;
        private IconClickable_UC OpenCover_iconClickable_UC;
        private System.Windows.Forms.Panel separator_panel;
        private System.Windows.Forms.Timer TankInfoUpdate_timer;
        private TankStatusIcon48x48_UC Support_TankStatus48x48_UC;
        private TankStatusIcon48x48_UC Build_TankStatus48x48_UC;
        private System.Windows.Forms.Label Support_Tank_Label;
        private System.Windows.Forms.Label Build_Tank_Label;
        private IconClickable_UC MeasureTanksIconClickable_UC;
        private System.Windows.Forms.Label TankExplanation_label;
        private IconClickable_UC TankPressureSystemTest_iconClickable_UC;
        private IconClickable_UC UserEnterApply_iconClickable_UC;
        private System.Windows.Forms.Label TestResultTitle_label;
        private System.Windows.Forms.Label LastTestedDatedTitle_label;
        private System.Windows.Forms.Label TankPressureTestTitle__label;
        private System.Windows.Forms.Panel TankPressureTest_panel;
        private System.Windows.Forms.Label tankCapsOn_label;
        private System.Windows.Forms.CheckBox tankCapsOn_checkBox;
        private System.Windows.Forms.Label TestResult_label;
        private System.Windows.Forms.Label LastTestedDated_label;
        private System.Windows.Forms.Label TestInstructions_label;
        private IconClickable_UC ApplyIconClickable;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel TankPressureTest_border;
        private FilterDevice_UC FilterInfo_UC;

        /// <summary>
        /// Centres on the primary screen, e.g. a 400x260 form on an 800x600 screen at (0,0) lands
        /// at (200,170).
        /// </summary>
        public TankInfoPressureSystem_Form(EZPstatus EZPstatus)
        {
            InitializeComponent();

            m_EZPstatus = EZPstatus;
            m_printerStatus = m_EZPstatus.GetPrinterStatus();
            m_jetDevices = m_EZPstatus.GetJetDevices();

            Point origin = m_EZPstatus.GetPrimaryScreenLocation();
            Size screenSize = m_EZPstatus.GetPrimaryScreenSize();
            this.Location = new Point(origin.X + (screenSize.Width - this.Width) / 2, origin.Y + (screenSize.Height - this.Height) / 2);

            // start with all buttons disabled
            this.OpenCover_iconClickable_UC.Enabled = false;
            this.MeasureTanksIconClickable_UC.Enabled = false;
            this.FilterInfo_UC.Enabled = false;
         }

        
        private void TankInfoPressureSystem_Form_Load(object sender, System.EventArgs e)
        {
            this.SuspendLayout();

            // Fetched here because UpdateAllData below dereferences it.
            m_tankDevices = m_EZPstatus.GetTankDevices();

            this.BringToFront();

            // Any one condition false hides the test button for this whole session; the flag is
            // not recomputed later.
            m_tankPressureSystemSupported = m_EZPstatus.GetPrinterStatus().GetEngineeringMode()             // only if eng mode is on
                            && m_tankDevices.GetLevelDetectionMethod(MaterialKind_t.BuildMaterial) == TankDevices.LevelDetectionMethod_t.LDM_PressureDifferential
                            && m_tankDevices.GetLevelDetectionMethod(MaterialKind_t.SupportMaterial) == TankDevices.LevelDetectionMethod_t.LDM_PressureDifferential;

            this.TankPressureSystemTest_iconClickable_UC.Visible = m_tankPressureSystemSupported;
            this.TankPressureTest_panel.Visible = false;           //pressure system test area hidden at start of each use
            this.TankPressureTest_border.Visible = false;
            this.ApplyIconClickable.Enabled = false;               // needs user input before it enables

            // The designer hides the caps prompt, so it is shown again on every load.
            this.tankCapsOn_label.Visible = this.tankCapsOn_checkBox.Visible = true;

            UpdateAllData();                // Preload controls with current status before timer enabled.
            // Started only after the preload so the first tick never sees uninitialised controls.
            TankInfoUpdate_timer.Enabled = true;

            this.ResumeLayout();
        }

        private void Done_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            CloseOutForm();
        }

        void CloseOutForm()
        {
            // Timer stopped first so no tick runs against a form being closed and disposed.
            TankInfoUpdate_timer.Enabled = false;

            this.Close();
            this.Dispose();
        }


        /// <summary>
        /// Stored for the caller; nothing in this form reads it.
        /// </summary>
        public bool OwnedBySystemStateForm
        {
            get { return (m_ownedBySystemStateForm); }
            set { m_ownedBySystemStateForm = value; }
        }


        private void TankInfoUpdate_timer_Tick(object sender, System.EventArgs e)
        {
            // Update the whole form while this form is active.

            if (this.IsDisposed)
            {
                // A tick arriving after disposal stops the timer instead of touching disposed
                // controls.
                TankInfoUpdate_timer.Enabled = false;
                return;
            }

            // Skips the update if the previous one has not finished, counting the skipped tick
            // instead.
            if (!m_timerTickActive)
            {
                m_timerTickActive = true;
                UpdateAllData();
                m_timerTickActive = false;
            }
            else
                m_updateTimerMultipleHitCount++;
        }


        private void UpdateAllData()
        {
            this.SuspendLayout();

            string tankText = "";

            // Tank icons are refreshed only when the tank model reports new data; buttons and
            // texts below update on every call.
            if (m_tankDevices.GetDirtyData(ref m_tankDirtyDataCount))
            {
                // Unlike the Load check, engineering mode is not required here, so the icons use
                // pressure-system display whenever both tanks use pressure differential detection.
                bool tankPressureSystemSupported = m_tankDevices.GetLevelDetectionMethod(MaterialKind_t.BuildMaterial) == TankDevices.LevelDetectionMethod_t.LDM_PressureDifferential
                                 && m_tankDevices.GetLevelDetectionMethod(MaterialKind_t.SupportMaterial) == TankDevices.LevelDetectionMethod_t.LDM_PressureDifferential;
                Build_TankStatus48x48_UC.SetTankPressureSystemSupported(tankPressureSystemSupported);
                TankDevices.MaterialLevel_t buildLevel = m_tankDevices.GetMaterialLevel(MaterialKind_t.BuildMaterial);
                this.Build_TankStatus48x48_UC.SetTankLevel(buildLevel);
                this.Build_TankStatus48x48_UC.WarningActive = (buildLevel == TankDevices.MaterialLevel_t.LevelEmpty);
                // Under the pressure system the icon gets a depth percentage; otherwise it gets
                // the number of crayons allowed to be added.
                if (tankPressureSystemSupported)
                    this.Build_TankStatus48x48_UC.CrayonsAllowed = m_tankDevices.BuildTank.GetMaterialDepth_percent();
                else
                    this.Build_TankStatus48x48_UC.CrayonsAllowed = m_tankDevices.GetCrayonsAllowedToAdd(MaterialKind_t.BuildMaterial);

                Support_TankStatus48x48_UC.SetTankPressureSystemSupported(tankPressureSystemSupported);
                TankDevices.MaterialLevel_t supportLevel = m_tankDevices.GetMaterialLevel(MaterialKind_t.SupportMaterial);
                this.Support_TankStatus48x48_UC.SetTankLevel(supportLevel);
                this.Support_TankStatus48x48_UC.WarningActive = (supportLevel == TankDevices.MaterialLevel_t.LevelEmpty);
                if (tankPressureSystemSupported)
                    Support_TankStatus48x48_UC.CrayonsAllowed = m_tankDevices.SupportTank.GetMaterialDepth_percent();
                else
                    Support_TankStatus48x48_UC.CrayonsAllowed = m_tankDevices.GetCrayonsAllowedToAdd(MaterialKind_t.SupportMaterial);

                // The designer sets MiniStatus to Automatic; it is forced to None on each data
                // change.
                this.Build_TankStatus48x48_UC.MiniStatus
                        = this.Support_TankStatus48x48_UC.MiniStatus
                        = MiniStatus_UC.MiniStatus_t.None;
                this.FilterInfo_UC.StatusIcon = (m_tankDevices.GetFilterReplacementDue()) ? MiniStatus_UC.MiniStatus_t.Warning : MiniStatus_UC.MiniStatus_t.OK;
            }

            // Controls are enabled only while no printer action is in progress; otherwise
            // everything is disabled below.
            if (m_printerStatus.GetActionStatus() == PrinterStatus.ActionStatus_t.NotInProgress_st)
            {
                OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();
                FilterInfo_UC.Enabled = true;
                // Measuring needs the cover closed, no action in progress and both jets reporting
                // compatibility.
                MeasureTanksIconClickable_UC.Enabled = (!m_printerStatus.GetCoverOpen()
                                                        && !m_EZPstatus.IsActionInProgress()
                                                        && (m_jetDevices.BuildJet.GetCompatibility() && m_jetDevices.SupportJet.GetCompatibility()));

                // The test button follows the measure button, plus the support flag computed in
                // Load.
                TankPressureSystemTest_iconClickable_UC.Enabled = m_tankPressureSystemSupported && MeasureTanksIconClickable_UC.Enabled;
                // Here Apply depends only on the caps checkbox; UserEnterApply_CheckForEnable also
                // requires cover opening to be allowed.
                this.ApplyIconClickable.Enabled = this.tankCapsOn_checkBox.Checked;
                this.tankCapsOn_label.Enabled = this.tankCapsOn_checkBox.Enabled = true;
            }
            else
            {     // must disable all buttons when 'busy'
                FilterInfo_UC.Enabled = false;                                  // prevent display until not busy.
                MeasureTanksIconClickable_UC.Enabled = false;
                TankPressureSystemTest_iconClickable_UC.Enabled = false;
                this.ApplyIconClickable.Enabled = false;
                this.tankCapsOn_label.Enabled = this.tankCapsOn_checkBox.Enabled = false;
            }

            tankText = this.GetTankText();
            if (m_explanationText != tankText)
                this.TankExplanation_label.Text = m_explanationText = tankText;

            // Update the Tank Pressure Test report text with the results of the last test.
            if (this.m_testTimeMarker != m_tankDevices.GetTankPressureTestSecondsIntoDay())
			{
				// A changed stamp means a new test has finished; e.g. marker 0 and device 36000
				// refresh both labels and set the marker to 36000, so later ticks with 36000 skip
				// this block.
				m_testTimeMarker = m_tankDevices.GetTankPressureTestSecondsIntoDay();
                LastTestedDated_label.Text = m_tankDevices.GetTankPressureTestDate();
                TestResult_label.Text = (m_tankDevices.GetTankPressureTestPassed()) ? "Passed" : "Failed";
            }

            this.ResumeLayout();
        }


        /// <summary>
        /// Returns an empty string when nothing applies, which clears the explanation label.
        /// </summary>
        private String GetTankText()
        {
            string tankText = "";
            PrinterStatus.PrinterState_t state = m_printerStatus.GetSystemState();

            // explanation pertains to abort states only, priority to reason for job pause over material shortage.
            if (state == PrinterStatus.PrinterState_t.JobPaused_st)
                if (m_EZPstatus.GetJobModel().GetJobState() == JobModel.JobModelState_t.JobPausedLowTank)
                    tankText = "Tank too low. Job Paused.";
                else if (m_EZPstatus.GetJobModel().GetJobState() == JobModel.JobModelState_t.JobPausedTankReadFailed)
                    tankText = "Tank level read failed (missing cap or tank leak). Job Paused.";

            // Shortages are checked only when no job-pause reason was found, giving the pause
            // reason priority.
            if (tankText == "")
            {   // not caused a job pause, check for material shortages
                if (state == PrinterStatus.PrinterState_t.JobPaused_st
                    || m_EZPstatus.GetJobModel().GetJobState() == JobModel.JobModelState_t.JobRunning)
                {     // check for material shortage
                    // Both shortages together give the combined message, so the single-material
                    // branches run only when exactly one is short.
                    if (m_tankDevices.GetMaterialShortage(MaterialKind_t.BuildMaterial) && m_tankDevices.GetMaterialShortage(MaterialKind_t.SupportMaterial))
                        tankText = "Job started with insufficient Build + Support Materials";
                    else if (m_tankDevices.GetMaterialShortage(MaterialKind_t.BuildMaterial))
                        tankText = "Job started with insufficient Build Material";
                    else if (m_tankDevices.GetMaterialShortage(MaterialKind_t.SupportMaterial))
                        tankText = "Job started with insufficient Support Material";
                }
            }

            return (tankText);
        }


        private void OpenCover_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            // Disabled at once so a second press cannot repeat the command; the next tick with no
            // action in progress re-enables it from GetSystemCoverOpenAllowed.
            this.OpenCover_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdCoverOpen();
        }

        private void FilterInfo_UC_Click(object sender, System.EventArgs e)
        {
            this.SuspendLayout();
            // A new dialog is built only when none exists or the previous one was disposed;
            // otherwise the existing one just gets focus.
            if (m_filterInfoForm == null || m_filterInfoForm.IsDisposed)
            {

                m_filterInfoForm = new TankFilterInfo_Form(m_EZPstatus);
                m_filterInfoForm.TopMost = false;
                m_filterInfoForm.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_filterInfoForm.StartPosition = FormStartPosition.Manual;
                m_filterInfoForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                // Centres over this form and 15 pixels lower, e.g. this form at (100,50) sized
                // 400x270 with a 300x200 dialog gives (150,100).
                m_filterInfoForm.Location = new Point(Location.X + (Size.Width - m_filterInfoForm.Size.Width) / 2,
                                                      Location.Y + (Size.Height - m_filterInfoForm.Size.Height) / 2 + 15);
                m_filterInfoForm.Show();

            }
            m_filterInfoForm.Focus();
            this.ResumeLayout();

        }



        private void MeasureTankLevels_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            // Both buttons stay disabled until a tick sees no action in progress and recomputes
            // them.
            this.OpenCover_iconClickable_UC.Enabled = false;
            this.MeasureTanksIconClickable_UC.Enabled = false;
            m_EZPstatus.CmdMeasureTankLevels();
        }


        private void TankPressureSystemTest_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            // Panel and border are toggled together because the panel sits inside the border;
            // their visibility must stay in step.
            this.TankPressureTest_panel.Visible = !this.TankPressureTest_panel.Visible;
            this.TankPressureTest_border.Visible = !this.TankPressureTest_border.Visible;
        }


        private void UserEnterApply_CheckForEnable()
        {
            // Enables Apply only when cover opening is allowed and the caps checkbox is ticked.
            this.ApplyIconClickable.Enabled = this.m_EZPstatus.GetSystemCoverOpenAllowed() && this.tankCapsOn_checkBox.Checked;
        }

        private void UserEnterApply_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            // Clearing the date and showing "Testing..." marks the old result stale; the text
            // stays until the device test stamp changes.
            this.LastTestedDated_label.Text = "";               // old result is now outdated
            this.TestResult_label.Text = "Testing...";
            this.ApplyIconClickable.Enabled = false;
            this.OpenCover_iconClickable_UC.Enabled = false;
            this.MeasureTanksIconClickable_UC.Enabled = false;
            this.tankCapsOn_label.Enabled = this.tankCapsOn_checkBox.Enabled = false;  

            // No result is awaited here; the timer picks up the new stamp and re-enables the
            // controls once no action is in progress.
            m_EZPstatus.CmdTankPressureTest(0,0);

            // Use timer to check results and report.
        }


        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container holding the timer, then the form and its child
            // controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Designer layout; ApplyIconClickable and UserEnterApply_iconClickable_UC share a
        /// location, but only ApplyIconClickable is in the test panel and wired to the test click
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TankInfoPressureSystem_Form));
            this.separator_panel = new System.Windows.Forms.Panel();
            this.TankInfoUpdate_timer = new System.Windows.Forms.Timer();
            this.Support_Tank_Label = new System.Windows.Forms.Label();
            this.Build_Tank_Label = new System.Windows.Forms.Label();
            this.TankExplanation_label = new System.Windows.Forms.Label();
            this.TestResultTitle_label = new System.Windows.Forms.Label();
            this.LastTestedDatedTitle_label = new System.Windows.Forms.Label();
            this.TankPressureTestTitle__label = new System.Windows.Forms.Label();
            this.TankPressureTest_panel = new System.Windows.Forms.Panel();
            this.tankCapsOn_label = new System.Windows.Forms.Label();
            this.tankCapsOn_checkBox = new System.Windows.Forms.CheckBox();
            this.TestResult_label = new System.Windows.Forms.Label();
            this.LastTestedDated_label = new System.Windows.Forms.Label();
            this.TestInstructions_label = new System.Windows.Forms.Label();
            this.ApplyIconClickable = new IconClickable_UC();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.TankPressureTest_border = new System.Windows.Forms.Panel();
            this.TankPressureSystemTest_iconClickable_UC = new IconClickable_UC();
            this.MeasureTanksIconClickable_UC = new IconClickable_UC();
            this.Build_TankStatus48x48_UC = new TankStatusIcon48x48_UC();
            this.Support_TankStatus48x48_UC = new TankStatusIcon48x48_UC();
            this.OpenCover_iconClickable_UC = new IconClickable_UC();
            this.Done_iconClickable_UC = new IconClickable_UC();
            this.FilterInfo_UC = new FilterDevice_UC();
            this.UserEnterApply_iconClickable_UC = new IconClickable_UC();
            this.TankPressureTest_panel.SuspendLayout();
            this.TankPressureTest_border.SuspendLayout();
            this.SuspendLayout();
            // 
            // separator_panel
            // 
            this.separator_panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.separator_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.separator_panel.Location = new System.Drawing.Point(18, 156);
            this.separator_panel.Name = "separator_panel";
            this.separator_panel.Size = new System.Drawing.Size(364, 2);
            // 
            // TankInfoUpdate_timer
            // 
            this.TankInfoUpdate_timer.Interval = 500;
            this.TankInfoUpdate_timer.Tick += new System.EventHandler(this.TankInfoUpdate_timer_Tick);
            // 
            // Support_Tank_Label
            // 
            this.Support_Tank_Label.Location = new System.Drawing.Point(120, 94);
            this.Support_Tank_Label.Name = "Support_Tank_Label";
            this.Support_Tank_Label.Size = new System.Drawing.Size(78, 23);
            this.Support_Tank_Label.Text = "Support";
            // 
            // Build_Tank_Label
            // 
            this.Build_Tank_Label.Location = new System.Drawing.Point(245, 94);
            this.Build_Tank_Label.Name = "Build_Tank_Label";
            this.Build_Tank_Label.Size = new System.Drawing.Size(73, 23);
            this.Build_Tank_Label.Text = "Build";
            // 
            // TankExplanation_label
            // 
            this.TankExplanation_label.BackColor = System.Drawing.Color.Ivory;
            this.TankExplanation_label.Location = new System.Drawing.Point(17, 126);
            this.TankExplanation_label.Name = "TankExplanation_label";
            this.TankExplanation_label.Size = new System.Drawing.Size(366, 27);
            this.TankExplanation_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // TestResultTitle_label
            // 
            this.TestResultTitle_label.Location = new System.Drawing.Point(19, 152);
            this.TestResultTitle_label.Name = "TestResultTitle_label";
            this.TestResultTitle_label.Size = new System.Drawing.Size(80, 20);
            this.TestResultTitle_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LastTestedDatedTitle_label
            // 
            this.LastTestedDatedTitle_label.Location = new System.Drawing.Point(19, 126);
            this.LastTestedDatedTitle_label.Name = "LastTestedDatedTitle_label";
            this.LastTestedDatedTitle_label.Size = new System.Drawing.Size(80, 20);
            this.LastTestedDatedTitle_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // TankPressureTestTitle__label
            // 
            this.TankPressureTestTitle__label.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.TankPressureTestTitle__label.Location = new System.Drawing.Point(10, 6);
            this.TankPressureTestTitle__label.Name = "TankPressureTestTitle__label";
            this.TankPressureTestTitle__label.Size = new System.Drawing.Size(271, 20);
            this.TankPressureTestTitle__label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // TankPressureTest_panel
            // 
            this.TankPressureTest_panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TankPressureTest_panel.BackColor = System.Drawing.Color.Cornsilk;
            this.TankPressureTest_panel.Controls.Add(this.tankCapsOn_label);
            this.TankPressureTest_panel.Controls.Add(this.tankCapsOn_checkBox);
            this.TankPressureTest_panel.Controls.Add(this.TestResult_label);
            this.TankPressureTest_panel.Controls.Add(this.LastTestedDated_label);
            this.TankPressureTest_panel.Controls.Add(this.TestInstructions_label);
            this.TankPressureTest_panel.Controls.Add(this.ApplyIconClickable);
            this.TankPressureTest_panel.Controls.Add(this.label4);
            this.TankPressureTest_panel.Controls.Add(this.label5);
            this.TankPressureTest_panel.Controls.Add(this.label6);
            this.TankPressureTest_panel.Location = new System.Drawing.Point(3, 3);
            this.TankPressureTest_panel.Name = "TankPressureTest_panel";
            this.TankPressureTest_panel.Size = new System.Drawing.Size(304, 181);
            // 
            // tankCapsOn_label
            // 
            this.tankCapsOn_label.Location = new System.Drawing.Point(117, 100);
            this.tankCapsOn_label.Name = "tankCapsOn_label";
            this.tankCapsOn_label.Size = new System.Drawing.Size(146, 20);
            this.tankCapsOn_label.Text = "Are both tank caps on?";
            this.tankCapsOn_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.tankCapsOn_label.Visible = false;
            // 
            // tankCapsOn_checkBox
            // 
            this.tankCapsOn_checkBox.Location = new System.Drawing.Point(265, 97);
            this.tankCapsOn_checkBox.Name = "tankCapsOn_checkBox";
            this.tankCapsOn_checkBox.Size = new System.Drawing.Size(22, 20);
            this.tankCapsOn_checkBox.TabIndex = 1;
            this.tankCapsOn_checkBox.Visible = false;
            // 
            // TestResult_label
            // 
            this.TestResult_label.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.TestResult_label.Location = new System.Drawing.Point(108, 150);
            this.TestResult_label.Name = "TestResult_label";
            this.TestResult_label.Size = new System.Drawing.Size(105, 20);
            this.TestResult_label.Text = "unknown";
            // 
            // LastTestedDated_label
            // 
            this.LastTestedDated_label.Location = new System.Drawing.Point(108, 126);
            this.LastTestedDated_label.Name = "LastTestedDated_label";
            this.LastTestedDated_label.Size = new System.Drawing.Size(105, 20);
            this.LastTestedDated_label.Text = "unknown";
            // 
            // TestInstructions_label
            // 
            this.TestInstructions_label.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.TestInstructions_label.Location = new System.Drawing.Point(9, 41);
            this.TestInstructions_label.Name = "TestInstructions_label";
            this.TestInstructions_label.Size = new System.Drawing.Size(283, 30);
            this.TestInstructions_label.Text = "Verify that both tank caps are on, then press the 'Test' button.";
            // 
            // ApplyIconClickable
            // 
            this.ApplyIconClickable.BackColor = System.Drawing.Color.Ivory;
            this.ApplyIconClickable.DisabledImage = ((System.Drawing.Image)(resources.GetObject("ApplyIconClickable.DisabledImage")));
            this.ApplyIconClickable.Enabled = false;
            this.ApplyIconClickable.EnabledImage = ((System.Drawing.Image)(resources.GetObject("ApplyIconClickable.EnabledImage")));
            this.ApplyIconClickable.GrayscaleLevel = 3;
            this.ApplyIconClickable.IconName = "Test";
            this.ApplyIconClickable.IconNameVisible = true;
            this.ApplyIconClickable.Location = new System.Drawing.Point(223, 122);
            this.ApplyIconClickable.Name = "ApplyIconClickable";
            this.ApplyIconClickable.Size = new System.Drawing.Size(64, 54);
            this.ApplyIconClickable.TabIndex = 5;
            this.ApplyIconClickable.TransparentColor = System.Drawing.Color.White;
            this.ApplyIconClickable.Click += new System.EventHandler(this.UserEnterApply_iconClickable_UC_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 152);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 20);
            this.label4.Text = "Test Result:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(19, 126);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 20);
            this.label5.Text = "Last Tested: ";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.label6.Location = new System.Drawing.Point(10, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(271, 20);
            this.label6.Text = "Tank Pressure Test";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // TankPressureTest_border
            // 
            this.TankPressureTest_border.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.TankPressureTest_border.Controls.Add(this.TankPressureTest_panel);
            this.TankPressureTest_border.Location = new System.Drawing.Point(59, 12);
            this.TankPressureTest_border.Name = "TankPressureTest_border";
            this.TankPressureTest_border.Size = new System.Drawing.Size(310, 187);
            this.TankPressureTest_border.Visible = false;
            // 
            // TankPressureSystemTest_iconClickable_UC
            // 
            this.TankPressureSystemTest_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.TankPressureSystemTest_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("TankPressureSystemTest_iconClickable_UC.EnabledImage")));
            this.TankPressureSystemTest_iconClickable_UC.GrayscaleLevel = 3;
            this.TankPressureSystemTest_iconClickable_UC.IconName = "Test";
            this.TankPressureSystemTest_iconClickable_UC.IconNameVisible = true;
            this.TankPressureSystemTest_iconClickable_UC.Location = new System.Drawing.Point(309, 168);
            this.TankPressureSystemTest_iconClickable_UC.Name = "TankPressureSystemTest_iconClickable_UC";
            this.TankPressureSystemTest_iconClickable_UC.Size = new System.Drawing.Size(60, 64);
            this.TankPressureSystemTest_iconClickable_UC.TabIndex = 3;
            this.TankPressureSystemTest_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.TankPressureSystemTest_iconClickable_UC.Visible = false;
            this.TankPressureSystemTest_iconClickable_UC.Click += new System.EventHandler(this.TankPressureSystemTest_iconClickable_UC_Click);
            // 
            // MeasureTanksIconClickable_UC
            // 
            this.MeasureTanksIconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.MeasureTanksIconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("MeasureTanksIconClickable_UC.EnabledImage")));
            this.MeasureTanksIconClickable_UC.GrayscaleLevel = 3;
            this.MeasureTanksIconClickable_UC.IconName = "Check Levels";
            this.MeasureTanksIconClickable_UC.IconNameVisible = true;
            this.MeasureTanksIconClickable_UC.Location = new System.Drawing.Point(202, 168);
            this.MeasureTanksIconClickable_UC.Name = "MeasureTanksIconClickable_UC";
            this.MeasureTanksIconClickable_UC.Size = new System.Drawing.Size(82, 64);
            this.MeasureTanksIconClickable_UC.TabIndex = 5;
            this.MeasureTanksIconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.MeasureTanksIconClickable_UC.Click += new System.EventHandler(this.MeasureTankLevels_iconClickable_UC_Click);
            // 
            // Build_TankStatus48x48_UC
            // 
            this.Build_TankStatus48x48_UC.BackColor = System.Drawing.Color.Transparent;
            this.Build_TankStatus48x48_UC.BlinkActive = false;
            this.Build_TankStatus48x48_UC.CrayonsAllowed = 0;
            this.Build_TankStatus48x48_UC.GrayscaleLevel = 3;
            this.Build_TankStatus48x48_UC.IconBlinkEnable = false;
            this.Build_TankStatus48x48_UC.IconName = "Text";
            this.Build_TankStatus48x48_UC.IconNameVisible = false;
            this.Build_TankStatus48x48_UC.Location = new System.Drawing.Point(236, 42);
            this.Build_TankStatus48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            this.Build_TankStatus48x48_UC.MotionActive = false;
            this.Build_TankStatus48x48_UC.Name = "Build_TankStatus48x48_UC";
            this.Build_TankStatus48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
            this.Build_TankStatus48x48_UC.ShowAddMaterial = true;
            this.Build_TankStatus48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.Build_TankStatus48x48_UC.TabIndex = 6;
            this.Build_TankStatus48x48_UC.TankLevel = TankStatusIcon48x48_UC.TankLevel_t.LevelUnknown;
            this.Build_TankStatus48x48_UC.TankMaterial = MaterialKind_t.BuildMaterial;
            this.Build_TankStatus48x48_UC.TransparentColor = System.Drawing.Color.Ivory;
            this.Build_TankStatus48x48_UC.WarningActive = false;
            // 
            // Support_TankStatus48x48_UC
            // 
            this.Support_TankStatus48x48_UC.BackColor = System.Drawing.Color.Transparent;
            this.Support_TankStatus48x48_UC.BlinkActive = false;
            this.Support_TankStatus48x48_UC.CrayonsAllowed = 0;
            this.Support_TankStatus48x48_UC.GrayscaleLevel = 3;
            this.Support_TankStatus48x48_UC.IconBlinkEnable = false;
            this.Support_TankStatus48x48_UC.IconName = "Text";
            this.Support_TankStatus48x48_UC.IconNameVisible = false;
            this.Support_TankStatus48x48_UC.Location = new System.Drawing.Point(117, 42);
            this.Support_TankStatus48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            this.Support_TankStatus48x48_UC.MotionActive = false;
            this.Support_TankStatus48x48_UC.Name = "Support_TankStatus48x48_UC";
            this.Support_TankStatus48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
            this.Support_TankStatus48x48_UC.ShowAddMaterial = true;
            this.Support_TankStatus48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.Support_TankStatus48x48_UC.TabIndex = 7;
            this.Support_TankStatus48x48_UC.TankLevel = TankStatusIcon48x48_UC.TankLevel_t.LevelUnknown;
            this.Support_TankStatus48x48_UC.TankMaterial = MaterialKind_t.SupportMaterial;
            this.Support_TankStatus48x48_UC.TransparentColor = System.Drawing.Color.Ivory;
            this.Support_TankStatus48x48_UC.WarningActive = false;
            // 
            // OpenCover_iconClickable_UC
            // 
            this.OpenCover_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpenCover_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("OpenCover_iconClickable_UC.EnabledImage")));
            this.OpenCover_iconClickable_UC.GrayscaleLevel = 3;
            this.OpenCover_iconClickable_UC.IconName = "Open";
            this.OpenCover_iconClickable_UC.IconNameVisible = true;
            this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(5, 170);
            this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OpenCover_iconClickable_UC.TabIndex = 9;
            this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Done_iconClickable_UC.EnabledImage")));
            this.Done_iconClickable_UC.GrayscaleLevel = 3;
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 10;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // FilterInfo_UC
            // 
            this.FilterInfo_UC.BackColor = System.Drawing.Color.Ivory;
            this.FilterInfo_UC.Location = new System.Drawing.Point(96, 158);
            this.FilterInfo_UC.Name = "FilterInfo_UC";
            this.FilterInfo_UC.Size = new System.Drawing.Size(68, 84);
            this.FilterInfo_UC.TabIndex = 12;
            this.FilterInfo_UC.Click += new System.EventHandler(this.FilterInfo_UC_Click);
            // 
            // UserEnterApply_iconClickable_UC
            // 
            this.UserEnterApply_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.UserEnterApply_iconClickable_UC.Enabled = false;
            this.UserEnterApply_iconClickable_UC.GrayscaleLevel = 3;
            this.UserEnterApply_iconClickable_UC.IconName = "";
            this.UserEnterApply_iconClickable_UC.IconNameVisible = true;
            this.UserEnterApply_iconClickable_UC.Location = new System.Drawing.Point(223, 122);
            this.UserEnterApply_iconClickable_UC.Name = "UserEnterApply_iconClickable_UC";
            this.UserEnterApply_iconClickable_UC.Size = new System.Drawing.Size(64, 54);
            this.UserEnterApply_iconClickable_UC.TabIndex = 0;
            this.UserEnterApply_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            // 
            // TankInfoPressureSystem_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(398, 245);
            this.ControlBox = false;
            this.Controls.Add(this.TankPressureTest_border);
            this.Controls.Add(this.Build_Tank_Label);
            this.Controls.Add(this.TankPressureSystemTest_iconClickable_UC);
            this.Controls.Add(this.Support_Tank_Label);
            this.Controls.Add(this.MeasureTanksIconClickable_UC);
            this.Controls.Add(this.Build_TankStatus48x48_UC);
            this.Controls.Add(this.Support_TankStatus48x48_UC);
            this.Controls.Add(this.separator_panel);
            this.Controls.Add(this.OpenCover_iconClickable_UC);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Controls.Add(this.TankExplanation_label);
            this.Controls.Add(this.FilterInfo_UC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TankInfoPressureSystem_Form";
            this.Text = "Tank Material Information";
            this.Load += new System.EventHandler(this.TankInfoPressureSystem_Form_Load);
            this.TankPressureTest_panel.ResumeLayout(false);
            this.TankPressureTest_border.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
