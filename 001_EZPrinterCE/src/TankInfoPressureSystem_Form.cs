/*
 * Shows build and support tank status and offers tank commands: level measurement, cover opening,
 * filter info, adding material and, in engineering mode, a tank pressure test. The constructor
 * takes the shared status object and centres the form; Load reads the tank devices, decides
 * whether the pressure test is offered, fills the display once and starts the designer's 500 ms
 * timer, whose ticks repeat UpdateAllData. Click handlers send commands through m_EZPstatus and
 * disable their own buttons, and the next refresh re-enables each button from the printer's
 * current action status. Done stops the timer, then closes and disposes the form.
 */
using System;
using System.Windows;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    public partial class TankInfoPressureSystem_Form : System.Windows.Forms.Form
    {
        /// <summary>
        /// Source of printer, job, jet and tank state, and the target of every command this form
        /// sends.
        /// </summary>
        EZPstatus m_EZPstatus;

        /// <summary>
        /// Assigned in Load rather than the constructor, so UpdateAllData must not run before Load.
        /// </summary>
        TankDevices m_tankDevices;
        PrinterStatus m_printerStatus;
        JetDevices m_jetDevices;

        /// <summary>
        /// Created on the first filter click and reused until it is disposed.
        /// </summary>
        TankFilterInfo_Form m_filterInfoForm;

        /// <summary>
        /// Passed by reference to GetDirtyData on each refresh, so the tank devices object can
        /// update it between calls; the tank icons are redrawn only when that call returns true.
        /// </summary>
        uint m_tankDirtyDataCount;
        /// <summary>
        /// Counts timer ticks that arrived while a refresh was still running; it is only
        /// incremented.
        /// </summary>
        uint m_updateTimerMultipleHitCount;
        bool m_timerTickActive;
        /// <summary>
        /// Starts at 0 and holds the last pressure-test time shown; if the stored test time is also
        /// 0, the date and result labels keep their "unknown" text.
        /// </summary>
        int m_testTimeMarker;
        /// <summary>
        /// Set once in Load and also required for the test icon to be enabled in UpdateAllData.
        /// </summary>
        bool m_tankPressureSystemSupported;

        /// <summary>
        /// Only stored and returned by the property; nothing in this class reads it.
        /// </summary>
        bool m_ownedBySystemStateForm;

        public TankInfoPressureSystem_Form(EZPstatus EZPstatus)
        {
            InitializeComponent();
            m_EZPstatus = EZPstatus;
            m_printerStatus = m_EZPstatus.GetPrinterStatus();
            m_jetDevices = m_EZPstatus.GetJetDevices();

            // to put the Prompt Form on the center of the screen
            System.Drawing.Point screenPoint = m_EZPstatus.GetPrimaryScreenLocation();
            Size screenSize = m_EZPstatus.GetPrimaryScreenSize();
            // Centres on the primary screen: for a screen at (0,0) sized 800 by 480 and a form 400
            // by 250, the location is (200,115).
            this.Location = new System.Drawing.Point(screenPoint.X + (screenSize.Width - this.Width) / 2,
                                                  screenPoint.Y + (screenSize.Height - this.Height) / 2);

            // These stay disabled until the first UpdateAllData checks the printer's action
            // status.
            OpenCover_iconClickable_UC.Enabled = false;
            MeasureTanksIconClickable_UC.Enabled = false;
            FilterInfo_UC.Enabled = false;
        }

        void TankInfoPressureSystem_Form_Load(object sender, System.EventArgs e)
        {
            SuspendLayout();

            m_tankDevices = m_EZPstatus.GetTankDevices();

            this.BringToFront();

            // The pressure test needs engineering mode and pressure-differential level detection
            // on both tanks.
            m_tankPressureSystemSupported = m_EZPstatus.GetPrinterStatus().GetEngineeringMode()
                && m_tankDevices.GetLevelDetectionMethod(MaterialKind_t.BuildMaterial) == TankDevices.LevelDetectionMethod_t.LDM_PressureDifferential
                && m_tankDevices.GetLevelDetectionMethod(MaterialKind_t.SupportMaterial) == TankDevices.LevelDetectionMethod_t.LDM_PressureDifferential;

            TankPressureSystemTest_iconClickable_UC.Visible = m_tankPressureSystemSupported;

            // The test panel and its border start hidden and are toggled together by the test
            // icon.
            TankPressureTest_panel.Visible = false;
            TankPressureTest_border.Visible = false;
            ApplyIconClickable.Enabled = false;

            tankCapsOn_label.Visible = tankCapsOn_checkBox.Visible = true;

            UpdateAllData(); // they will be updated thereafter by the TankInfoUpdate_Timer
            TankInfoUpdate_timer.Enabled = true;

            ResumeLayout();
        }

        void Done_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            CloseOutForm();
        }


        /// <summary>
        /// Stopping the timer first prevents further ticks from refreshing controls after Close and
        /// Dispose.
        /// </summary>
        void CloseOutForm()
        {
            TankInfoUpdate_timer.Enabled = false;
            Close();
            Dispose();
        }

        public bool OwnedBySystemStateForm
        {
            get
            {
                return m_ownedBySystemStateForm;
            }
            set
            {
                m_ownedBySystemStateForm = value;
            }
        }

        void TankInfoUpdate_timer_Tick(object sender, System.EventArgs e)
        {
            // A disposed form stops its own timer instead of touching controls.
            if (IsDisposed)
            {
                TankInfoUpdate_timer.Enabled = false;
            }
            else if (!m_timerTickActive)
            {
                m_timerTickActive = true;
                UpdateAllData();
                m_timerTickActive = false;
            }
            else
            {
                m_updateTimerMultipleHitCount++;
            }
        }

        void UpdateAllData()
        {
            // suspend layout during form update
            SuspendLayout();

            string tankErrorString = "";

            // Tank icons are refreshed only when the tank data has changed; the button and text
            // updates below run on every tick.
            if (m_tankDevices.GetDirtyData(ref m_tankDirtyDataCount))
            {
                bool tankPressureSystemInUse = m_tankDevices.GetLevelDetectionMethod(MaterialKind_t.BuildMaterial) == TankDevices.LevelDetectionMethod_t.LDM_PressureDifferential
                    && m_tankDevices.GetLevelDetectionMethod(MaterialKind_t.SupportMaterial) == TankDevices.LevelDetectionMethod_t.LDM_PressureDifferential;

                Build_TankStatus48x48_UC.SetTankPressureSystemSupported(tankPressureSystemInUse);
                TankDevices.MaterialLevel_t buildMaterialLevel = m_tankDevices.GetMaterialLevel(MaterialKind_t.BuildMaterial);
                Build_TankStatus48x48_UC.SetTankLevel(buildMaterialLevel);
                // The warning is raised only for an empty tank, not for low levels.
                Build_TankStatus48x48_UC.WarningActive = buildMaterialLevel == TankDevices.MaterialLevel_t.LevelEmpty;

                // With the pressure system in use, CrayonsAllowed receives the material depth
                // percentage instead of the number of crayons that may be added.
                if (tankPressureSystemInUse)
                {
                    Build_TankStatus48x48_UC.CrayonsAllowed = m_tankDevices.BuildTank.GetMaterialDepth_percent();
                }
                else
                {
                    Build_TankStatus48x48_UC.CrayonsAllowed = m_tankDevices.GetCrayonsAllowedToAdd(MaterialKind_t.BuildMaterial);
                }

                Support_TankStatus48x48_UC.SetTankPressureSystemSupported(tankPressureSystemInUse);
                TankDevices.MaterialLevel_t supportMaterialLevel = m_tankDevices.GetMaterialLevel(MaterialKind_t.SupportMaterial);
                Support_TankStatus48x48_UC.SetTankLevel(supportMaterialLevel);
                Support_TankStatus48x48_UC.WarningActive = supportMaterialLevel == TankDevices.MaterialLevel_t.LevelEmpty;

                if (tankPressureSystemInUse)
                {
                    Support_TankStatus48x48_UC.CrayonsAllowed = m_tankDevices.SupportTank.GetMaterialDepth_percent();
                }
                else
                {
                    Support_TankStatus48x48_UC.CrayonsAllowed = m_tankDevices.GetCrayonsAllowedToAdd(MaterialKind_t.SupportMaterial);
                }

                Build_TankStatus48x48_UC.MiniStatus = Support_TankStatus48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
                // The filter icon shows a warning while replacement is due and is active
                // otherwise.
                FilterInfo_UC.StatusIcon = m_tankDevices.GetFilterReplacementDue() ? MiniStatus_UC.MiniStatus_t.Warning : MiniStatus_UC.MiniStatus_t.Active;
            }


            // Enable states are recomputed on every refresh, which is how buttons disabled by the
            // click handlers become usable again.
            if (m_printerStatus.GetActionStatus() == PrinterStatus.GeneralActionStatus_t.ActionAllowed) // to avoid interfering with cleaning or maintenance operations
            {
                OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();
                FilterInfo_UC.Enabled = true;

                // Measuring needs a closed cover, no action in progress and compatible build and
                // support jets.
                MeasureTanksIconClickable_UC.Enabled = !m_printerStatus.GetCoverOpen() && !m_EZPstatus.IsActionInProgress() &&
                                                        m_jetDevices.BuildJet.GetCompatibility() && m_jetDevices.SupportJet.GetCompatibility();
                TankPressureSystemTest_iconClickable_UC.Enabled = m_tankPressureSystemSupported && MeasureTanksIconClickable_UC.Enabled;
                // Test is allowed only after the user ticks the caps checkbox.
                ApplyIconClickable.Enabled = tankCapsOn_checkBox.Checked;
                tankCapsOn_label.Enabled = tankCapsOn_checkBox.Enabled = true;
            }
            else
            {
                FilterInfo_UC.Enabled = false;
                MeasureTanksIconClickable_UC.Enabled = false;
                TankPressureSystemTest_iconClickable_UC.Enabled = false;
                ApplyIconClickable.Enabled = false;
                tankCapsOn_label.Enabled = tankCapsOn_checkBox.Enabled = false;
            }

            tankErrorString = GetTankText();

            // The label is written only when the message changes, avoiding a redraw every 500 ms.
            if (m_explanationText != tankErrorString)
            {
                TankExplanation_label.Text = m_explanationText = tankErrorString;
            }

            // A new pressure-test time is the signal that a test finished, so only then are the
            // date and pass/fail result refreshed.
            if (m_testTimeMarker != m_tankDevices.GetTankPressureTestSecondsIntoDay())
            {
                m_testTimeMarker = m_tankDevices.GetTankPressureTestSecondsIntoDay();
                LastTestedDated_label.Text = m_tankDevices.GetTankPressureTestDate();
                TestResult_label.Text = m_tankDevices.GetTankPressureTestPassed() ? "Passed" : "Failed";
            }
  

            // resume layout after updating the form
            ResumeLayout();
        }

        /// <summary>
        /// Builds the explanation line: pause causes take precedence, then material shortages while
        /// a job is paused or running; otherwise it returns an empty string.
        /// </summary>
        string GetTankText()
        {
            PrinterStatus.PrinterState_t printerState = m_printerStatus.GetSystemState();

            string tankErrorString = "";

            if (printerState == PrinterStatus.PrinterState_t.JobPaused_st)
            {
                if (m_EZPstatus.GetJobModel().GetJobState() == JobModel.JobModelState_t.JobPausedLowTank)
                {
                    tankErrorString = "Tank too low. Job Paused.";
                }
                else if (m_EZPstatus.GetJobModel().GetJobState() == JobModel.JobModelState_t.JobPausedTankReadFailed)
                {
                    tankErrorString = "Tank level read failed (missing cap or tank leak). Job Paused.";
                }
            }

            // For example, a job paused for another reason with only build material short yields
            // "Job started with insufficient Build Material".
            if (tankErrorString == "" &&
                    (printerState == PrinterStatus.PrinterState_t.JobPaused_st
                    || m_EZPstatus.GetJobModel().GetJobState() == JobModel.JobModelState_t.JobRunning))
            {
                bool buildMaterialShortage = m_tankDevices.GetMaterialShortage(MaterialKind_t.BuildMaterial);
                bool supportMaterialShortage = m_tankDevices.GetMaterialShortage(MaterialKind_t.SupportMaterial);

                if (buildMaterialShortage && supportMaterialShortage)
                {
                    tankErrorString = "Job started with insufficient Build + Support Materials";
                }
                else if (buildMaterialShortage)
                {
                    tankErrorString = "Job started with insufficient Build Material";
                }
                else if (supportMaterialShortage)
                {
                    tankErrorString = "Job started with insufficient Support Material";
                }
            }
            return tankErrorString;
        }

        /// <summary>
        /// Disabled at once so a second click cannot repeat the command; the next refresh sets it
        /// again from GetSystemCoverOpenAllowed.
        /// </summary>
        void OpenCover_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            OpenCover_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdCoverOpen();
            return;
        }


        void FilterInfo_UC_Click(object sender, System.EventArgs e)
        {
            SuspendLayout();

            // A single filter form is shown at a time; a later click only focuses it.
            if (m_filterInfoForm == null || m_filterInfoForm.IsDisposed)
            {
                m_filterInfoForm = new TankFilterInfo_Form(m_EZPstatus);
                m_filterInfoForm.TopMost = false;
                m_filterInfoForm.OwnedBySystemStateForm = false;
                m_filterInfoForm.Show();
            }
            m_filterInfoForm.Focus();

            ResumeLayout();
            return;
        }

        void AddCrayon_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            SuspendLayout();

            // The maintenance form reference lives on m_EZPstatus, so any form that uses that
            // field shares one instance.
            if (m_EZPstatus.m_tankMaintPressureSystem_Form == null || m_EZPstatus.m_tankMaintPressureSystem_Form.IsDisposed)
            {
                m_EZPstatus.m_tankMaintPressureSystem_Form = new TankMaintPressureSystem_Form(m_EZPstatus);

                m_EZPstatus.m_tankMaintPressureSystem_Form.TopMost = false;
                m_EZPstatus.m_tankMaintPressureSystem_Form.OwnedBySystemStateForm = false;
                m_EZPstatus.m_tankMaintPressureSystem_Form.Show();
            }
            m_EZPstatus.m_tankMaintPressureSystem_Form.Focus();

            ResumeLayout();

            return;
        }

        /// <summary>
        /// Both buttons stay disabled until a refresh finds the action allowed and no action in
        /// progress.
        /// </summary>
        void MeasureTankLevels_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            OpenCover_iconClickable_UC.Enabled = false;
            MeasureTanksIconClickable_UC.Enabled = false;
            m_EZPstatus.CmdMeasureTankLevels();
            return;
        }

        void TankPressureSystemTest_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            // Each visibility flag is flipped separately; because Load hides both, they stay in
            // step.
            TankPressureTest_panel.Visible = !TankPressureTest_panel.Visible;
            TankPressureTest_border.Visible = !TankPressureTest_border.Visible;
            return;
        }

        void UserEnterApply_CheckForEnable( )
        {
            // Enables Test only when the cover may be opened and the caps checkbox is ticked.
            ApplyIconClickable.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed() && tankCapsOn_checkBox.Checked;
        }

        /// <summary>
        /// Attached to the Test button inside the panel; it clears the last date and shows
        /// "Testing..." until UpdateAllData sees a new test time and writes the result.
        /// </summary>
        void UserEnterApply_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            LastTestedDated_label.Text = "";
            TestResult_label.Text = "Testing...";
            ApplyIconClickable.Enabled = false;
            OpenCover_iconClickable_UC.Enabled = false;
            MeasureTanksIconClickable_UC.Enabled = false;
            // The caps question is locked until a refresh finds actions allowed again.
            tankCapsOn_label.Enabled = tankCapsOn_checkBox.Enabled = false;
            m_EZPstatus.CmdTankPressureTest(0, 0);
            return;
        }
    }
}
