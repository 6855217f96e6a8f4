/*
 * Runs the printer touch-screen front end: first a startup sequence of splash, intro and options
 * panels, then a 250 ms display timer that drives everything else. Each tick first counts down the
 * splash. Once that reaches zero, or the Start button is pressed, the tick either advances the
 * simulation or polls the remote link, and rebuilds the state screen when printer data changes.
 * One child form per printer state is created on demand inside the MDI container and is then
 * reused by hibernation or closed when its state ends. Popup notices for the cover, material
 * entry, version and log copying are raised and cleared from the same tick, which reads
 * m_printerStatus, so that field must be set in Load before the timer is enabled.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Drawing;
using CESysProj3;
using EZPrinterCE.Properties;

namespace EZPrinterCE
{
    public partial class EZPrinter_Form : Form
    {
        protected static readonly Logger Log = Logger.GetLogger();
        /// <summary>
        /// Set in the constructor to the most recently created instance, so other code can reach
        /// this form through a static reference.
        /// </summary>
        public static EZPrinter_Form Self;

        /// <summary>
        /// Passed by reference to GetSystemDirtyData on every tick; whether that call returns true
        /// decides if DoScreenUpdate runs.
        /// </summary>
        private uint m_systemDirtyDataCount;
        private PrinterStatus m_printerStatus;
        /// <summary>
        /// Created with the form and handed to every child form and popup built here, so they all
        /// read and drive the same printer model.
        /// </summary>
        private EZPstatus m_EZPstatus = new EZPstatus();

        private LEDStatusIndicators_Form m_LED_form;
        private DemoSteeringWheel_Form m_drivingWheel;
        /// <summary>
        /// One form per printer state. Idle, job-waiting and job-running forms are kept and
        /// hibernated when their state ends; init and diagnostic forms are closed and set back to
        /// null.
        /// </summary>
        private InitState_Form m_initStateForm;
        private DiagnosticState_Form m_diagStateForm;
        private IdleState_Form m_idleStateForm;
        private JobRunningState_Form m_jobRunningForm;
        private JobWaitingState_Form m_jobWaitingForm;
        /// <summary>
        /// Popup notices. Each reference is held while its notice is up, so at most one notice of
        /// each kind is open at a time.
        /// </summary>
        private UserNotice_Form m_closeCoverForm;
        private UserNotice_Form m_SWMismatchForm;
        private UserNotice_Form m_oneTouchLogRetrieval_Form;

        /// <summary>
        /// Ticks left in the startup phase. While it is above zero, each tick only counts it down;
        /// at zero the normal update path runs.
        /// </summary>
        private int m_splashScreenCounter_tix;
        private const int splashScreenDuration_sec = 10;

        /// <summary>
        /// Printer state seen on the previous screen update. It starts at the enum's default value,
        /// and any difference from the current state triggers the form switch in DoScreenUpdate.
        /// </summary>
        private PrinterStatus.PrinterState_t m_sysStateLast;
        /// <summary>
        /// Last connection result shown on the label. It starts false, which matches the
        /// Connecting... text set at Start, so the label changes on the first successful check.
        /// </summary>
        private bool m_connectionStatus;
        /// <summary>
        /// Re-entry guard for the update part of the tick; set at its start and cleared at its end.
        /// </summary>
        private bool m_ScreenUpdate_timer_TickActive;
        private int m_screenUpdateMultipleHitCount;
        /// <summary>
        /// True only while TransferPopupFormOwnership runs; a tick that fires during that call
        /// returns at once.
        /// </summary>
        private bool m_inside_TransferPopupFormOwnership;
        /// <summary>
        /// Ticks until the next link check. Starting at zero makes the first tick after startup
        /// check the link immediately.
        /// </summary>
        private int m_connectionCheckCounter;

        public EZPrinter_Form()
		{
            // Assigned before InitializeComponent, so the static reference already exists while
            // the controls are built.
            Self = this;
			InitializeComponent();
            // The form and both intro panels are resized to the primary screen and moved to the
            // origin, overriding the designer sizes and positions.
            Size = m_EZPstatus.GetPrimaryScreenSize();
            EZPrinterIntro1_panel.Size = EZPrinterIntro2_panel.Size = m_EZPstatus.GetPrimaryScreenSize();
            EZPrinterIntro1_panel.Location = EZPrinterIntro2_panel.Location = new Point(0, 0);

            // With the 250 ms interval set in InitializeComponent: 10 * 1000 / 250 = 40 ticks of
            // startup countdown.
            m_splashScreenCounter_tix = (splashScreenDuration_sec * 1000) / DisplayUpdate_timer.Interval;
            // 90 * 10000 = 900000, divided by 250 gives 3600 ticks, which is stored on the shared
            // status object.
            m_EZPstatus.m_MaxNeedBarcodeCount = (90* 10000) / DisplayUpdate_timer.Interval;

        }

        /// <summary>
        /// On form closing
        /// NOT Called from "QuitDemo" menu item (instead the default close button in upper-right corner of form)
        /// </summary>
        void EZPrinter_Form_Closing(object sender, CancelEventArgs e)
        {
            // Shuts down the shared status object, then stops the timer so no further tick runs
            // against it.
            m_EZPstatus.Close();
            DisplayUpdate_timer.Enabled = false;
        }

        /// <summary>
        /// After the form has been created
        /// </summary>
        private void EZPrinter_Form_Load(object sender, EventArgs e)
        {
            // Layout stays suspended while the images, labels and splash panel are set, and
            // resumes once all of them are in place.
            SuspendLayout();

            setManufacturerSpecificImages();

            ConnectionStatus_label.Text = "";
            // Hands the form's current position to the shared status object.
            m_EZPstatus.SetPrimaryScreenLocation(Location);
            

            // Only the splash panel is shown at first; the timer later swaps in the intro panel
            // and then starts the run on its own.
            PresentStartupScreens (StartupScreenType_t.SCT_SplashScreenOnly);

            // Must be fetched before the timer is enabled below, because every tick after the
            // splash dereferences this field.
            m_printerStatus = m_EZPstatus.GetPrinterStatus();

            VersionNumber_label.Text = "Version " + m_EZPstatus.GetMachineSpecs().GetGUIVersionNumberStr();
            m_EZPstatus.GetMachineSpecs().SetGUIBuildDate(m_EZPstatus.GetGUIBuildDate());

            ResumeLayout();
            
            // Starts the tick loop. From here on, the splash countdown in DisplayUpdate_timer_Tick
            // drives what the user sees until Start runs.
            DisplayUpdate_timer.Enabled = true;
            //The rest of operation will be decided after the user comes back to check the user mode setting (EngineeringMode, QuickStart, SimulationMode...).
        }


        public void QuitGUI()
        {
            // The timer is stopped first, so no tick runs against the status object or the child
            // forms while they are being torn down.
            DisplayUpdate_timer.Enabled = false;
            m_EZPstatus.Close();
            
            // Each child form is closed only if it was created; a state that was never reached
            // leaves its field null.
            if (m_drivingWheel != null) { m_drivingWheel.CloseOutForm(); }
            if (m_initStateForm != null) { m_initStateForm.CloseOutForm(); }
            if (m_diagStateForm != null) { m_diagStateForm.CloseOutForm(); }
            if (m_idleStateForm != null) { m_idleStateForm.CloseOutForm(); }
            if (m_jobRunningForm != null) { m_jobRunningForm.CloseOutForm(); }
            if (m_jobWaitingForm != null) { m_jobWaitingForm.CloseOutForm(); }
            if (m_LED_form != null) { m_LED_form.CloseOutForm(); }

            // Disposing this form ends its timer and controls; it is the last step, after every
            // child has been closed.
            Dispose();
        }


        private void setManufacturerSpecificImages()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EZPrinter_Form));
            // Both intro images are loaded from the project resources and replace whatever the
            // designer set. Invalidate followed by Update repaints them at once instead of waiting
            // for the next paint message.
            Intro1_pictureBox.Image = Resources.Intro1_pictureBox_Image;
            Intro2_pictureBox.Image = Resources.Intro2_pictureBox_Image;
            Intro1_pictureBox.Invalidate();
            Intro2_pictureBox.Invalidate();
            Update();
        }

        private void WaitForCoverClose()
        {
            // Called after every screen update. A notice is created only when the flag turns true
            // with none open, and torn down only when the flag turns false with one open, so a
            // steady flag does nothing.
            Boolean closeCoverToContinue = m_EZPstatus.GetSystemCloseCoverToContinue();

            if (closeCoverToContinue && m_closeCoverForm == null)
            {
                m_closeCoverForm = new UserNotice_Form(m_EZPstatus, UserNotice_Form.NoticeKind_t.CloseCover);
                m_closeCoverForm.DoneIconVisible = false;
                // Location is set after Show, once the notice's size is known, and centres it on
                // this form. Example: an 800-pixel-wide form at X 0 with a 300-pixel notice gives
                // X = 0 + 400 - 150 = 250.
                m_closeCoverForm.Show();
                // position 
                m_closeCoverForm.Location = new Point(Location.X + Size.Width/2 - m_closeCoverForm.Size.Width/2,
                                                       Location.Y + Size.Height/2 - m_closeCoverForm.Size.Height/2);
            }
            else if (!closeCoverToContinue && m_closeCoverForm != null)
            {
                // Close, Dispose and null happen together, so the next true flag builds a fresh
                // notice.
                m_closeCoverForm.Close();
                m_closeCoverForm.Dispose();
                m_closeCoverForm = null;
            }
        }


        private void DoScreenUpdate()
        {
            Boolean inSimulationMode = m_EZPstatus.GetSimulationMode();
            // The state is read once per call. The block below runs only when it differs from
            // m_sysStateLast, while the per-state update further down runs on every call.
            PrinterStatus.PrinterState_t currState = m_printerStatus.GetSystemState();

            /// If changing state, then change the screen buffers.
            if (m_sysStateLast != currState)
            {
                // Init and diagnostic forms are closed rather than hibernated. These flags defer
                // that close until popups have been moved to the new form.
                Boolean mustCloseInitForm = false;
                Boolean mustCloseDiagForm = false;

                SuspendLayout();

                // Stays null for the calibration states, which have no screen, so popups are then
                // handed to null.
                Form newForm = null;
                switch (currState)
                {
                    // On first entry only, each state form is built, parented to the MDI
                    // container, placed at this form's location and shown. Later entries reuse the
                    // instance that was kept.
                    case PrinterStatus.PrinterState_t.Init_st:
                        if(m_initStateForm == null)
                        {
                            m_initStateForm = new InitState_Form(m_EZPstatus);
                            m_initStateForm.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                            m_initStateForm.Location = Location;
                            m_initStateForm.Show();
                            m_initStateForm.Focus();
                        }
                        newForm = m_initStateForm;
                        break;
                    case PrinterStatus.PrinterState_t.Diagnostic_st:
                        if(m_diagStateForm == null)
                        {
                            m_diagStateForm = new DiagnosticState_Form(m_EZPstatus);
                            m_diagStateForm.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                            m_diagStateForm.Location = Location;
                            m_diagStateForm.Show();
                            m_diagStateForm.Focus();
                        }
                        newForm = m_diagStateForm;
                        break;
                    case PrinterStatus.PrinterState_t.Idle_st:
                    // Idle and standby share one form, so moving between them reuses it and does
                    // not hibernate it.
                    case PrinterStatus.PrinterState_t.Standby_st:
                        if(m_idleStateForm == null)
                        {
                            m_idleStateForm = new IdleState_Form(m_EZPstatus);
                            m_idleStateForm.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                            m_idleStateForm.Location = Location;
                            m_idleStateForm.Show();
                            m_idleStateForm.Focus();
                        }
                        newForm = m_idleStateForm;
                        break;
                    case PrinterStatus.PrinterState_t.JobWaiting_st:
                        if(m_jobWaitingForm == null)
                        {
                            m_jobWaitingForm = new JobWaitingState_Form(m_EZPstatus);
                            m_jobWaitingForm.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                            m_jobWaitingForm.Location = Location;
                            m_jobWaitingForm.Show();
                            m_jobWaitingForm.Focus();
                        }
                        newForm = m_jobWaitingForm;
                        break;
                    case PrinterStatus.PrinterState_t.JobRunning_st:
                    // Running and paused share one form in the same way as idle and standby.
                    case PrinterStatus.PrinterState_t.JobPaused_st:
                        if(m_jobRunningForm == null)
                        {
                            m_jobRunningForm = new JobRunningState_Form(m_EZPstatus);
                            m_jobRunningForm.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                            m_jobRunningForm.Location = Location;
                            m_jobRunningForm.Show();
                            m_jobRunningForm.Focus();
                        }
                        newForm = m_jobRunningForm;
                        break;
                    case PrinterStatus.PrinterState_t.CalRunning_st:
                        break;
                    case PrinterStatus.PrinterState_t.CalPaused_st:
                        break;
                }

                // Second pass, over the state being left. The old state's form is hibernated or
                // marked for closing unless the new state still uses the same form.
                switch(m_sysStateLast)
                {
                    case PrinterStatus.PrinterState_t.Init_st:
                        if(currState != PrinterStatus.PrinterState_t.Init_st)
                            mustCloseInitForm = true;
                        break;
                    case PrinterStatus.PrinterState_t.Diagnostic_st:
                        if(currState != PrinterStatus.PrinterState_t.Diagnostic_st)
                            mustCloseDiagForm = true;
                        break;
                   case PrinterStatus.PrinterState_t.Idle_st:
                    case PrinterStatus.PrinterState_t.Standby_st:
                        if (currState != PrinterStatus.PrinterState_t.Idle_st &&
                        currState != PrinterStatus.PrinterState_t.Standby_st)
                        {
                            // Hibernating keeps the instance, so the next entry to idle or standby
                            // skips construction and only makes it visible again.
                            m_idleStateForm.HibernateForm();
                        }
                        break;
                    case PrinterStatus.PrinterState_t.JobWaiting_st:
                        if(currState != PrinterStatus.PrinterState_t.JobWaiting_st)
                            m_jobWaitingForm.HibernateForm();
                        break;
                    case PrinterStatus.PrinterState_t.JobRunning_st:
                    case PrinterStatus.PrinterState_t.JobPaused_st:
                        if (currState != PrinterStatus.PrinterState_t.JobRunning_st &&
                        currState != PrinterStatus.PrinterState_t.JobPaused_st)
                        {
                            m_jobRunningForm.HibernateForm();
                        }
                        break;
                }

                /// Manage popup forms - main function is if the popup form is left running when the state ends.
                /// Needs temporary flag for disabling push buttons button within popup forms.  Typically just disabling a timer with the same code.
                m_inside_TransferPopupFormOwnership = true;
                // This runs after the new form exists and before the init or diagnostic form is
                // closed, so popups have a live owner when their old owner goes away.
                m_EZPstatus.TransferPopupFormOwnership(newForm);
                m_inside_TransferPopupFormOwnership = false;


                /// The Initialization screen is a special case.
                /// After reset, once the Engineering screen has been launched, the Initialization screen stays up
                /// on top of everything until it gets a Ready-True command.
                if(mustCloseInitForm)
                {
                    // Closed only after the ownership transfer above. The field is nulled so that
                    // a later Init_st builds a new form.
                    m_initStateForm.CloseOutForm();
                    m_initStateForm = null;
                }

                if(mustCloseDiagForm)
                {
                    m_diagStateForm.CloseOutForm();
                    m_diagStateForm = null;
                }

                // Recorded after all switching work, so each state change is acted on once.
                m_sysStateLast = currState;
                // The state's screen comes on top, also when reused (hibernated): Mono restacks only
                // visible windows, and a BringToFront alone is lost once another child was clicked.
                if (newForm != null) { newForm.Visible = true; newForm.SendToBack(); newForm.BringToFront(); }

                // Layout resumes only after the new form has been raised, so the switch appears as
                // one step.
                ResumeLayout();
            }

            // Runs on every call, not just on a state change, so the cover notice follows its flag
            // whenever the screen updates.
            WaitForCoverClose();

            // Per-call refresh of the current state's form. It relies on the matching form field
            // having been set by the state-change block above.
            switch(currState)
            {
                case PrinterStatus.PrinterState_t.Init_st:
                    m_initStateForm.InitStateUpdate();
                    break;

                case PrinterStatus.PrinterState_t.Idle_st:
                case PrinterStatus.PrinterState_t.Standby_st:
                    m_idleStateForm.IdleStateUpdate(currState);
                    break;

                case PrinterStatus.PrinterState_t.JobWaiting_st:
                    m_jobWaitingForm.JobWaitingStateUpdate();
                    break;

                case PrinterStatus.PrinterState_t.JobPaused_st:
                    // For a paused job, the job model is forced to refresh before the shared
                    // running form redraws; a running job skips this step.
                    m_EZPstatus.GetJobModel().ForceUpdate();
                    m_jobRunningForm.UpdateJobRunningState(currState);
                    break;

                case PrinterStatus.PrinterState_t.JobRunning_st:
                    m_jobRunningForm.UpdateJobRunningState(currState);
                    break;

                case PrinterStatus.PrinterState_t.CalRunning_st:
                    // Logged on every call while in a calibration state, which in simulation mode
                    // means every tick.
                    m_printerStatus.LogErrorMessage("CalRunning state not yet supported.");
                    break;

                case PrinterStatus.PrinterState_t.CalPaused_st:
                    m_printerStatus.LogErrorMessage("CalPaused state not yet supported.");
                    break;

                // The diagnostic form gets no per-tick refresh from here.
                case PrinterStatus.PrinterState_t.Diagnostic_st:
                    break;
            }
        }


        void SetForAlternateDisplay()
        {
            // Only the primary screen's bounds decide the placement. Screens wider than 800 pixels
            // leave all positions unchanged.
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            int screenWidth = bounds.Width;
            int screenHeight = Screen.PrimaryScreen.Bounds.Height;
            // Screens under 500 by 300: this form, the LED form and the steering wheel are all
            // stacked at the origin.
            if (screenWidth < 500 && screenHeight < 300)
            {
                // PocketPC
                Location = new Point(0, 0);
                if (m_LED_form != null) { m_LED_form.Location = new Point(0, 0); }
                if (m_drivingWheel != null) { m_drivingWheel.Location = new Point(0, 0); }
            }
            else if (screenWidth <= 800)
            {
                // Up to 800 wide: the LED form goes to the origin, this form sits just below it
                // and the wheel sits just to its right. Example: a 200 by 150 LED form puts this
                // form at (0, 151) and the wheel at (201, 0).
                if (m_LED_form != null) { m_LED_form.Location = new Point(0, 0); }
                Location = new Point(0, (m_LED_form.Size.Height + 1));
                if (m_drivingWheel != null) { m_drivingWheel.Location = new Point((m_LED_form.Size.Width + 1), 0); }
            }
        }



        private void StartTheExperience_button_Click(object sender, EventArgs e)
        {
            // Also called from the timer with null arguments when the splash countdown reaches
            // zero. Zeroing the counter ends the startup phase, so the next tick takes the normal
            // update path.
            m_splashScreenCounter_tix = 0;
            ConnectionStatus_label.Text = "Connecting...";
            PresentStartupScreens(StartupScreenType_t.SCT_ConnectingScreen);

            SuspendLayout();

            // The options are locked once the run starts. Their checked values are read just below
            // and not read again by this class.
            StartTheExperience_button.Visible = false;
            QuickStart_checkBox.Enabled = false;
            SimulationMode_checkBox.Enabled = false;
            EngineeringMode_checkBox.Enabled = false;

            // Simulation mode is set before the next tick reads GetSimulationMode to choose
            // between simulation updates and link polling.
            m_EZPstatus.SetSimulationMode(SimulationMode_checkBox.Checked);
            m_printerStatus.SetEngineeringMode(EngineeringMode_checkBox.Checked);

            // The printhead info and maintenance forms are created once, hidden and kept in the
            // MDI container. They are created again only if missing or disposed.
            if (m_EZPstatus.m_printheadInfo_Form == null || m_EZPstatus.m_printheadInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_printheadInfo_Form = new PrintheadInfo_Form(m_EZPstatus, JetKind_t.JetBld, false);
                m_EZPstatus.m_printheadInfo_Form.TopMost = false;  // will typically be owned by other forms later
                m_EZPstatus.m_printheadInfo_Form.Hide();  // this is how hibernation start is implemented
                m_EZPstatus.m_printheadInfo_Form.OwnedBySystemStateForm = true;
                // Only the info form is given the extra true argument; the maintenance form is
                // hibernated with two arguments.
                m_EZPstatus.m_printheadInfo_Form.SetHibernate(true, JetKind_t.JetBld, true);
                m_EZPstatus.m_printheadInfo_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
            }

            if (m_EZPstatus.m_printheadMaint_Form == null || m_EZPstatus.m_printheadMaint_Form.IsDisposed)
            {
                m_EZPstatus.m_printheadMaint_Form = new PrintheadMaintenance_Form(m_EZPstatus, JetKind_t.JetNone);
                m_EZPstatus.m_printheadMaint_Form.TopMost = false;  // will typically be owned by other forms later
                m_EZPstatus.m_printheadMaint_Form.Hide();  // this is how hibernation start is implemented
                m_EZPstatus.m_printheadMaint_Form.OwnedBySystemStateForm = true;
                m_EZPstatus.m_printheadMaint_Form.SetHibernate(true, JetKind_t.JetBld);
                m_EZPstatus.m_printheadMaint_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
            }

            // Raises this form above the hidden printhead forms that were just parented to the
            // container.
            BringToFront();

            ResumeLayout();

            /// Create the LED form, blink LED's a few times and then quit.
            m_LED_form = new LEDStatusIndicators_Form(m_EZPstatus);
            // After Start, the button is hidden and the counter stays at zero, so neither the
            // button nor the countdown calls this method again and only one LED form is created.
            m_LED_form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
            m_LED_form.Show();
            if (m_LED_form != null)
            {
                // The QuickStart choice and the dictate mode are passed on to the LED power-up
                // sequence.
                m_LED_form.DoPowerUpLEDs(QuickStart_checkBox.Checked, m_EZPstatus.GetDictateMode());
            }
        }      // end StartTheExperience_button_Click method


        /// <summary>
        /// Switch the UI to manual start (when a user clicks in undesignated area or on simulation mode).  
        /// NOT used when quickstart mode is clicked, because it goes straight into normal operation and needs no manual startup.
        /// </summary>
        private void SwitchToManualStart()
        {
            // Acts only during the startup phase. The large value keeps the countdown from
            // reaching its screen-change points or zero for 9999999 ticks, about 29 days at 250
            // ms, so in practice only the Start button ends startup.
            if (m_splashScreenCounter_tix > 0)
            {
                m_splashScreenCounter_tix = 9999999;
                // Shows the intro panel with the nested options panel, which holds the Start
                // button that is made visible next.
                PresentStartupScreens(StartupScreenType_t.SCT_OptionsSelect);
                StartTheExperience_button.Visible = true;
            }
        }


        private void SimulationMode_checkBox_CheckStateChanged(object sender, EventArgs e)
        {
            // A change to either option checkbox, or a tap on an intro image or on the options
            // panel, holds the startup screen for a manual start.
            SwitchToManualStart();
        }


        /// <summary>
        /// Names the panel layouts that PresentStartupScreens can show. The variants with and
        /// without LED, and SimulationMode versus OptionsSelect, set the same panel visibility.
        /// </summary>
        private enum StartupScreenType_t
        {
            SCT_SplashScreenOnly,
            SCT_IntroScreenOnly,
            SCT_SplashScreenWithLED,
            SCT_IntroScreenWithLED,
            SCT_SimulationMode,
            SCT_OptionsSelect,
            SCT_ConnectingScreen,
            SCT_UpAndRunning,
        };

        /// <summary>
        /// present one specified screen configuration or another.
        /// </summary>
        private void PresentStartupScreens (StartupScreenType_t screenType)
        {
            // UserEntryIntro2_panel sits inside EZPrinterIntro2_panel, so it appears only when
            // that outer panel is visible as well.
            SuspendLayout();
            switch (screenType)
            {
                case StartupScreenType_t.SCT_SplashScreenOnly:
                    EZPrinterIntro1_panel.Visible = true;
                    EZPrinterIntro2_panel.Visible = false;
                    UserEntryIntro2_panel.Visible = false;
                    break;

                case StartupScreenType_t.SCT_IntroScreenOnly:
                    EZPrinterIntro1_panel.Visible = false;
                    EZPrinterIntro2_panel.Visible = true;
                    UserEntryIntro2_panel.Visible = false;
                    break;

                case StartupScreenType_t.SCT_SplashScreenWithLED:
                    EZPrinterIntro1_panel.Visible = true;
                    EZPrinterIntro2_panel.Visible = false;
                    UserEntryIntro2_panel.Visible = false;
                    break;

                case StartupScreenType_t.SCT_IntroScreenWithLED:
                    EZPrinterIntro1_panel.Visible = false;
                    EZPrinterIntro2_panel.Visible = true;
                    UserEntryIntro2_panel.Visible = false;
                    break;

                case StartupScreenType_t.SCT_OptionsSelect:
                   EZPrinterIntro1_panel.Visible = false;
                    EZPrinterIntro2_panel.Visible = true;
                    UserEntryIntro2_panel.Visible = true;
                    break;

                case StartupScreenType_t.SCT_SimulationMode:
                    EZPrinterIntro1_panel.Visible = false;
                    EZPrinterIntro2_panel.Visible = true;
                    UserEntryIntro2_panel.Visible = true;
                    break;

                case StartupScreenType_t.SCT_ConnectingScreen:
                    EZPrinterIntro1_panel.Visible = false;
                    EZPrinterIntro2_panel.Visible = true;
                    UserEntryIntro2_panel.Visible = false;
                    break;

                case StartupScreenType_t.SCT_UpAndRunning:
                    EZPrinterIntro1_panel.Visible = false;
                    EZPrinterIntro2_panel.Visible = false;
                    UserEntryIntro2_panel.Visible = false;
                    break;
            }
            ResumeLayout();
        }

        

        private void QuickStart_checkBox_CheckStateChanged(object sender, EventArgs e)
        {
            SwitchToManualStart();
        }

        private void Intro1_pictureBox_Click(object sender, EventArgs e)
        {
            SwitchToManualStart();
        }

        private void UserEntryIntro2_panel_Click(object sender, EventArgs e)
        {
            SwitchToManualStart();
        }

        private void Intro2_pictureBox_Click(object sender, EventArgs e)
        {
            SwitchToManualStart();
        }


        /// <summary>
        /// Ticks between link checks: 20 * 250 ms = 5 seconds.
        /// </summary>
        private const int c_connectionCheckInterval = 20;


        private void DisplayUpdate_timer_Tick(object sender, EventArgs e)
        {
            // Returns at once while popups are being handed to a new owner, so no tick acts on
            // forms in the middle of a transfer.
            if ((m_EZPstatus == null) || m_inside_TransferPopupFormOwnership)
            {
                return;
            }
            // Startup phase: each tick counts down. Starting from 40 ticks, the intro panel
            // appears at 24, 16 and 8 ticks left, and at zero Start is pressed automatically.
            if (m_splashScreenCounter_tix > 0)
            {
                m_splashScreenCounter_tix--;
                if (m_splashScreenCounter_tix == (6000 / DisplayUpdate_timer.Interval))
                {
                    PresentStartupScreens(StartupScreenType_t.SCT_IntroScreenOnly);
                }
                else if (m_splashScreenCounter_tix == (4000 / DisplayUpdate_timer.Interval))
                {
                    PresentStartupScreens(StartupScreenType_t.SCT_IntroScreenOnly);
                }
                else if (m_splashScreenCounter_tix == (2000 / DisplayUpdate_timer.Interval))
                {
                    PresentStartupScreens(StartupScreenType_t.SCT_IntroScreenWithLED);
                }

                if (m_splashScreenCounter_tix == 0)
                {
                    StartTheExperience_button_Click(null, null);
                }
            }

            /// skip if update_timer_tick function is still running...
            else if (!m_ScreenUpdate_timer_TickActive)
            {
                // The flag blocks a second pass while one is still in progress, for instance if a
                // nested message loop lets the timer fire again. Skipped ticks are counted in the
                // else branch at the end.
                m_ScreenUpdate_timer_TickActive = true;
                if (m_EZPstatus.GetSimulationMode())
                {
                    // Simulation mode advances the simulated thermal, calibration, table and jet
                    // models once per tick, and the jet model is given the tick length in
                    // milliseconds. The remote link is neither checked nor processed in this mode.
                    ConnectionStatus_label.Text = "Simulation Mode";
                    ThermalDevices thermalDevs = m_EZPstatus.GetThermalDevices();  // need if simulation control
                    thermalDevs.ThermalSimUpdate_sim();
                    m_EZPstatus.SimulateMDScalibration();
                    m_EZPstatus.SimulateTableMotionIncrement();
                    m_EZPstatus.GetJetDevices().SimulateJetActionUpdate_sim(DisplayUpdate_timer.Interval);
                }
                else
                {
                    // Live mode checks the link every c_connectionCheckInterval ticks and
                    // processes remote data on every tick.
                    m_connectionCheckCounter--;
                    if (m_connectionCheckCounter <= 0)
                    {
                        m_connectionCheckCounter = c_connectionCheckInterval;
                        RemoteIO remoteIO = m_EZPstatus.GetRemoteIO();
                        bool isConnected = remoteIO.Connected;
                        // The label and intro panel change only when the connection result flips.
                        // Connected hides the intro panel, and a lost link shows it again with
                        // Reconnecting....
                        if (m_connectionStatus != isConnected)
                        {
                            m_connectionStatus = isConnected;
                            ConnectionStatus_label.Text = isConnected ? "Connected." : "Reconnecting...";
                            EZPrinterIntro2_panel.Visible = !isConnected;
                        }
                        if (isConnected)
                        {
                            m_printerStatus.SetSSIctrlCommState(PrinterStatus.CommState_t.Connected);
                        }
                        else
                        {
                            // On a lost link, the comm state is set to Connecting, a start is
                            // attempted and the result is rechecked at once to report Connected or
                            // Unavailable. The label keeps its text until the next check, 20 ticks
                            // later.
                            m_printerStatus.SetSSIctrlCommState(PrinterStatus.CommState_t.Connecting);
                            remoteIO.Start();
                            isConnected = remoteIO.Connected;
                            m_printerStatus.SetSSIctrlCommState(
                                isConnected ? PrinterStatus.CommState_t.Connected : PrinterStatus.CommState_t.Unavailable);

                        }

                        IPHostEntry myHost;
                        String ipaddrStr = "?";
                        // A failed host lookup leaves "?", as a host without an IPv4 address does.
                        try
                        {
                            // The loop keeps the last IPv4 address in the host's list, not the
                            // first one.
                            myHost = Dns.GetHostEntry(Dns.GetHostName());
                            foreach (System.Net.IPAddress ip in myHost.AddressList)
                            {
                                if (ip.AddressFamily == AddressFamily.InterNetwork)
                                {
                                    ipaddrStr = ip.ToString();
                                }
                            }
                        }
                        catch (SocketException)
                        {
                        }
                        // The network state is Unavailable only when the kept address contains
                        // 127.0.0.1. Example: a lookup that fails leaves "?", which does not
                        // contain it, so the state is set to Connected.
                        m_printerStatus.SetNetworkState(ipaddrStr.Contains("127.0.0.1") ? PrinterStatus.CommState_t.Unavailable : PrinterStatus.CommState_t.Connected);
                    }

                    // Runs on every live-mode tick, after any link check.
                    m_EZPstatus.ProcessRemoteData();
                }

                {
                    // A trigger count above zero is advanced each tick. Once it exceeds 3000 / 250
                    // = 12, engineering mode toggles, the count resets to zero and dirty data is
                    // raised so the screen rebuilds. Example: a count started at 1 toggles the
                    // mode on the twelfth tick, when it reaches 13.
                    int engrTriggerCount = m_printerStatus.GetEngineeringModeTriggerCount();
                    if (engrTriggerCount > 0)
                    {
                        m_printerStatus.SetEngineeringModeTriggerCount(++engrTriggerCount);
                        if (engrTriggerCount > 3000 / DisplayUpdate_timer.Interval)
                        {
                            m_printerStatus.SetEngineeringMode(!m_printerStatus.GetEngineeringMode());
                            m_printerStatus.SetEngineeringModeTriggerCount(0);
                            m_printerStatus.IncSystemDirtyData();
                        }
                    }
                }

                // The screen is refreshed when GetSystemDirtyData reports true, and on every tick
                // in simulation mode.
                if (m_printerStatus.GetSystemDirtyData(ref m_systemDirtyDataCount) || m_EZPstatus.GetSimulationMode())
                {
                    DoScreenUpdate();
                }

                {
                    TankDevices.TankDeviceDescriptor buildTank = m_EZPstatus.GetTankDevices().BuildTank;
                    TankDevices.TankDeviceDescriptor supportTank = m_EZPstatus.GetTankDevices().SupportTank;

                    // A tank whose request type is anything but MER_SNisGood needs a serial number
                    // entry.
                    Boolean isBuildPopup = buildTank.materialTrackingRequestType != MaterialEntry_Form.MaterialEntryReason_t.MER_SNisGood;
                    Boolean isSupportPopup = supportTank.materialTrackingRequestType != MaterialEntry_Form.MaterialEntryReason_t.MER_SNisGood;
                    if(isBuildPopup || isSupportPopup)
                    {
                        /// count or number of dups required to put up a POPup before dup detected.
                        m_EZPstatus.m_NeedMaterialSNCount++;  

                        // m_NeedMaterialSNCount rises on every tick while either tank needs entry,
                        // and this method never resets it. A popup opens once the count exceeds
                        // the chosen tank's delay in ticks, and only while no entry form is open.
                        if (m_EZPstatus.m_MaterialEntry_Form == null)
                        {
                            int buildTankDelay = MaterialEntry_Form.GetNagPostponeDelay_Sec(buildTank);
                            int supportTankDelay = MaterialEntry_Form.GetNagPostponeDelay_Sec(supportTank);
                            long needCount = 0;
                            TankDevices.TankDeviceDescriptor tankToUse = null;

                            if (isBuildPopup && isSupportPopup)
                            {
                                /// Both build and support popup will raise here - just show the one with the shortest delay.
                                if (buildTankDelay <= supportTankDelay)
                                {
                                    // When both tanks need entry, the shorter delay wins and a tie
                                    // goes to the build tank. Example: build 30 s and support 60 s
                                    // pick the build tank with 30 * 1000 / 250 = 120 ticks.
                                    tankToUse = buildTank;
                                    needCount = buildTankDelay * 1000 / DisplayUpdate_timer.Interval;
                                }
                                else
                                {
                                    tankToUse = supportTank;
                                    needCount = supportTankDelay * 1000 / DisplayUpdate_timer.Interval;
                                }
                            }
                            else if (isBuildPopup)
                            {
                                tankToUse = buildTank;
                                needCount = (long)(buildTankDelay * 1000) / (long)(DisplayUpdate_timer.Interval);
                            }
                            else if (isSupportPopup)
                            {
                                tankToUse = supportTank;
                                needCount = (long)(supportTankDelay * 1000) / (long)(DisplayUpdate_timer.Interval);
                            }
                            else
                            {
                                tankToUse = null;
                            }

                            if (tankToUse != null && m_EZPstatus.m_NeedMaterialSNCount > needCount)
                            {
                                // The request type being shown is copied to its Last field before
                                // the form is built from the same values.
                                tankToUse.materialTrackingRequestTypeLast = tankToUse.materialTrackingRequestType;
                                m_EZPstatus.m_MaterialEntry_Form = new MaterialEntry_Form(m_EZPstatus, tankToUse.m_materialKind, 
                                                                                                tankToUse.materialTrackingRequestType, tankToUse.materialTrackingDisableTimeStamp);
                                m_EZPstatus.m_MaterialEntry_Form.OwnedBySystemStateForm = true;
                                ///2015.03.31 crash at idle when new 'job tank lvl maint' popped up.  Appears null ptr except getting active form runs an is defensive against the crash.   
                                try { m_EZPstatus.m_MaterialEntry_Form.Owner = m_EZPstatus.GetActiveSystemModeForm(); } catch { }; 
                                // TopMost keeps the entry popup above the state forms, and the
                                // wrapped Owner assignment above lets it still show if that
                                // assignment throws.
                                m_EZPstatus.m_MaterialEntry_Form.TopMost = true;
                                m_EZPstatus.m_MaterialEntry_Form.Show();
                            }
                        }
                    }
                    else if (m_EZPstatus.m_MaterialEntry_Form != null)
                    {
                        // When neither tank needs entry, any open entry form is disposed and its
                        // reference cleared, so a later request builds a new one.
                        m_EZPstatus.m_MaterialEntry_Form.Dispose();
                        m_EZPstatus.m_MaterialEntry_Form = null;
                    }

                    // Once a tank is back to MER_SNisGood, its Last value is brought into line as
                    // well.
                    if ((buildTank.materialTrackingRequestType == MaterialEntry_Form.MaterialEntryReason_t.MER_SNisGood) &&
                        (buildTank.materialTrackingRequestTypeLast != MaterialEntry_Form.MaterialEntryReason_t.MER_SNisGood))
                    {
                        buildTank.materialTrackingRequestTypeLast = MaterialEntry_Form.MaterialEntryReason_t.MER_SNisGood;
                    }
                    
                    if ((supportTank.materialTrackingRequestType == MaterialEntry_Form.MaterialEntryReason_t.MER_SNisGood) &&
                        (supportTank.materialTrackingRequestTypeLast != MaterialEntry_Form.MaterialEntryReason_t.MER_SNisGood))
                    {
                        supportTank.materialTrackingRequestTypeLast = MaterialEntry_Form.MaterialEntryReason_t.MER_SNisGood;
                    }
                }

                {
                    /// one-time SW mismatch check 
                    String controlVersionStr = m_EZPstatus.GetMachineSpecs().GetControlVersionNumberStr();
                    String myVersionStr = m_EZPstatus.GetMachineSpecs().GetGUIVersionNumberStr();
                    if ((controlVersionStr != myVersionStr) && (controlVersionStr != "00.00.00.00"))
                    {
                        /*
                         * Pretty useless.. Control Version is the most recently installed.. so it will never (since we start GUI 
                         * with system and it will update the GUI itself if a later version.
                         * */
                        int expectedRevision = m_EZPstatus.GetMachineSpecs().GetSubCommandSetVersionNumber();
                        Version controlVersion = m_EZPstatus.GetMachineSpecs().GetControlVersionNumber();

                        if (controlVersion.Revision != expectedRevision)
                        {
                            /// mismatch only on field rev to diminish annoying messages.  
                            /// Check only after getting past possible communication error responses that periodically do not respond in time.  But harmless given the rev mismatch check.
                            if (m_SWMismatchForm == null)
                            {
                                // The notice is shown once. Its Done icon closes it, and the kept
                                // reference stops a new one from opening.
                                m_SWMismatchForm = new UserNotice_Form(m_EZPstatus, UserNotice_Form.NoticeKind_t.VersionMismatch);
                                // Positioned after Show, once its size is known, and centred on
                                // this form in the same way as the cover notice.
                                m_SWMismatchForm.Show();
                                m_SWMismatchForm.Location = new Point(
                                                Location.X + (Size.Width - m_SWMismatchForm.Size.Width) / 2,
                                                Location.Y + (Size.Height - m_SWMismatchForm.Size.Height) / 2);
                            }
                        }
                    }
                }

                {
                    /// one-time One-Touch-Log-Retrieval check 
                    if (m_printerStatus.GetOneTouchLogRetrievalState() == PrinterStatus.OneTouchLogRetrieval_t.CopyAllIdle)
                    {
                        // While no log copy is active, the reference is cleared only after the
                        // notice has been disposed, so the next copy request can open a new one.
                        if (m_oneTouchLogRetrieval_Form != null && m_oneTouchLogRetrieval_Form.IsDisposed)
                        {
                            m_oneTouchLogRetrieval_Form = null;
                        }
                    }
                    else
                    {
                        // During a copy, the notice is created once with its Done icon hidden.
                        // Each tick then sets its text from the current state until Done is
                        // pressed; success and failure states reveal the Done icon so the user can
                        // dismiss it.
                        PrinterStatus.OneTouchLogRetrieval_t newState = m_printerStatus.GetOneTouchLogRetrievalState();
                        if (m_oneTouchLogRetrieval_Form == null)
                        {
                            m_oneTouchLogRetrieval_Form = new UserNotice_Form(m_EZPstatus, UserNotice_Form.NoticeKind_t.CopyAllLogFiles);
                            m_oneTouchLogRetrieval_Form.DoneIconVisible = false;
                            m_oneTouchLogRetrieval_Form.Show();
                            m_oneTouchLogRetrieval_Form.Focus();
                        }
                        if (m_oneTouchLogRetrieval_Form != null && !m_oneTouchLogRetrieval_Form.GetDoneIconPressed())
                        {
                            switch (newState)
                            {
                                case PrinterStatus.OneTouchLogRetrieval_t.CopyAllIdle:
                                    break;

                                case PrinterStatus.OneTouchLogRetrieval_t.CopyAllInProgress:
                                    m_oneTouchLogRetrieval_Form.ChangeNotice(UserNotice_Form.NoticeKind_t.CopyAllLogFiles);
                                    break;

                                case PrinterStatus.OneTouchLogRetrieval_t.CopyAllSuccess:
                                    m_oneTouchLogRetrieval_Form.ChangeNotice(UserNotice_Form.NoticeKind_t.CopyAllLogFilesSuccess, null, 300);
                                    m_oneTouchLogRetrieval_Form.DoneIconVisible = true;
                                    break;

                                case PrinterStatus.OneTouchLogRetrieval_t.CopyAllFailed:
                                    m_oneTouchLogRetrieval_Form.ChangeNotice(UserNotice_Form.NoticeKind_t.CopyAllLogFilesFailed, "No storage card inserted in USB drive, or unable to copy files.");
                                    m_oneTouchLogRetrieval_Form.DoneIconVisible = true;
                                    break;

                                case PrinterStatus.OneTouchLogRetrieval_t.CopyAllFailedNoCard:
                                    m_oneTouchLogRetrieval_Form.ChangeNotice(UserNotice_Form.NoticeKind_t.CopyAllLogFilesFailed, "No storage card inserted");
                                    m_oneTouchLogRetrieval_Form.DoneIconVisible = true;
                                    break;

                                case PrinterStatus.OneTouchLogRetrieval_t.CopyAllFailedNoSpace:
                                    m_oneTouchLogRetrieval_Form.ChangeNotice(UserNotice_Form.NoticeKind_t.CopyAllLogFilesFailed, "No enough storage card memory available to complete operation.");
                                    m_oneTouchLogRetrieval_Form.DoneIconVisible = true;
                                    break;
                            }
                        }
                    }

                }

                /// Exit application when properly idle.
                if (m_EZPstatus.GetQuitGUI())
                {
                    // QuitGUI stops the timer and disposes this form, so no further ticks follow.
                    QuitGUI();
                }

                // Cleared only at the end of a full pass, so the next tick can run the update path
                // again.
                m_ScreenUpdate_timer_TickActive = false;
            }
            else
            {
                // Counts ticks that found a pass still running; this class only increments it.
                m_screenUpdateMultipleHitCount++;
            }
        }       // end of DisplayUpdate_timer_Tick method
    }   // end class EZPrinter_Form
}   // end namespace EZPrinterCE
