/*
 * Drives the screen shown while a print job is running or paused. It mirrors device and job state
 * into status icons, a progress bar, start and finish time labels and one ready-status icon chosen
 * by priority, and it turns taps into printer commands or pop-up detail forms. A timer tick
 * refreshes the times, runs a short countdown that uncovers the progress bar, advances the
 * simulated job in simulation mode, and hibernates the form once the system state is neither
 * JobRunning_st nor JobPaused_st. UpdateJobRunningState, called with the current system state,
 * wakes a hibernated form, restarts the timer and refreshes each area only when that area's
 * dirty-data check returns true. Pop-up forms are stored on the shared EZPstatus object and reused
 * while they are not disposed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// Summary description for JobRunningState_Form.
    /// </summary>
    public partial class JobRunningState_Form : System.Windows.Forms.Form
    {
        #region member data

        /// <summary>
        /// Shared status object. It supplies every device object below, the permission checks, the
        /// commands and the LED calls, and it holds the pop-up form instances that the click
        /// handlers reuse.
        /// </summary>
        private EZPstatus m_EZPstatus;
        private PrinterStatus m_printerStatus;
        private CableCollection m_cableCollection;
        private CameraDevice m_cameraDevice;
        private CutterVacuumDevices m_cutterVacuumDevices;
        private JetDevices m_jetDevices;
        private JobModel m_jobModel;
        private PaperDevice m_paperDevice;
        private PlateDevice m_plateDevice;
        private TankDevices m_tankDevices;
        private TableDevice m_tableDevice;
        private ThermalDevices m_thermalDevices;

        private JobCutback_Form m_jobCutback_Form = null;
        /// <summary>
        /// Set by HibernateForm and cleared at the top of UpdateJobRunningState, which uses it to
        /// show the form again and restart the timer.
        /// </summary>
        private bool m_hibernating = false;
        /// <summary>
        /// Raised when the sub-menu panel is opened and lowered by the back handler. The back
        /// handler also runs whenever engineering mode changes, so the value is not bounded to the
        /// number of open menus.
        /// </summary>
        private int m_menuLevel;

        /// <summary>
        /// One change counter per data source, passed by ref to that source's GetDirtyData. Each
        /// screen area therefore decides on its own whether to refresh, without depending on the
        /// other areas.
        /// </summary>
        private uint m_jetsDirtyDataCount = 0;
        private uint m_jobDirtyDataCount = 0;
        private uint m_paperDirtyDataCount = 0;
        private uint m_plateDirtyDataCount = 0;
        private uint m_printerStatusDataCount = 0;
        private uint m_tankDirtyDataCount = 0;
        private uint m_thermalDirtyDataCount = 0;

        /// <summary>
        /// Position of the printhead icon as laid out by the designer, captured in Load. The icon
        /// moves to the thermal icon's spot while the thermal icon is hidden, and back to this
        /// point when the thermal icon is shown.
        /// </summary>
        private Point m_Printheads_PrintheadStatusIcon48x48_UC_LocationSaved;
        /// <summary>
        /// Last job and calibration names written to the labels, so the label text is only
        /// reassigned when a name actually changes. Load resets both to empty strings.
        /// </summary>
        private string m_jobNameLast;
        private string m_calNameLast;
        /// <summary>
        /// Engineering mode seen on the previous update. Load stores the inverse of the current
        /// mode, so the first update always detects a change and sets the debug panels' visibility.
        /// </summary>
        private bool m_engModeLast;

        /// <summary>
        /// Percentage computed from the job's elapsed and total time. It is written to the progress
        /// bar and also appears in the engineering debug line for the job.
        /// </summary>
        private int m_progressPct = 0;
        private int m_progressPctLast = 0;
        private uint m_progressbarUpdateCounterDebug = 0;

        /// <summary>
        /// Read once in Load. When set, the timer tick and the wake-up path drive simulated plate,
        /// cover, table and job behaviour.
        /// </summary>
        private bool m_simMode;
        /// <summary>
        /// Counts timer ticks while the simulated table is not moving. ChangePlateStates_sim resets
        /// it, so the plate simulation measures its waits from the last plate change.
        /// </summary>
        private int m_stepCounter_sim = 0;

        /// <summary>
        /// Termination confirmation dialog, kept so that a second tap reuses the open dialog
        /// instead of creating another one.
        /// </summary>
        private UserConfirm_Form m_confirmTerminateJob = null;

        #endregion

        //=========================================================================
        // Debug area 
        //=========================================================================
        int ProgressBarWorkaroundCount = -1;
        /// <summary>
        /// Builds the form for one shared EZPstatus object. The device objects are fetched once
        /// here and are not looked up again later.
        /// </summary>
        public JobRunningState_Form(EZPstatus EZPstatus)
        {
            // Must run first, because every later step reads or writes designer-created controls.
            InitializeComponent();

            m_EZPstatus = EZPstatus;
            // The form takes the full primary screen size, and this size is used to centre every
            // pop-up opened from it.
            Size = m_EZPstatus.GetPrimaryScreenSize();

            // Runs after InitializeComponent so it overwrites the image the designer code
            // assigned.
            setManufacturerSpecificImages();

            // Device objects are cached here. UpdateJobRunningState and the simulation code read
            // them on every update.
            m_cableCollection = m_EZPstatus.GetCableCollection();
            m_cameraDevice = m_EZPstatus.GetCameraDevice();
            m_cutterVacuumDevices = m_EZPstatus.GetCutterVacuumDevices();
            m_jetDevices = m_EZPstatus.GetJetDevices();
            m_jobModel = m_EZPstatus.GetJobModel();
            m_paperDevice = m_EZPstatus.GetPaperDevice();
            m_plateDevice = m_EZPstatus.GetPlateDevice();
            m_printerStatus = m_EZPstatus.GetPrinterStatus();
            m_tankDevices = m_EZPstatus.GetTankDevices();
            m_thermalDevices = m_EZPstatus.GetThermalDevices();
            m_tableDevice = m_EZPstatus.GetTableDevice();

            // Clears the designer placeholder texts. The labels stay empty until the job model
            // reports a name different from the empty last-seen name.
            JobName_label.Text = "";
            Calibration_label.Text = "";
        }

        /// <summary>
        /// Reloads the Finish icon's enabled image from this form's resource set, under the same
        /// resource key the designer code uses.
        /// </summary>
        private void setManufacturerSpecificImages()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobRunningState_Form));

            FinishJob_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("FinishJob_iconClickable_UC.EnabledImage")));
        }

        //=========================================================================
        // connections to outside world
        // 
        // private void JobRunningState_Form_Load(object sender, System.EventArgs e)
        //                                         
        // public void HibernateForm()        
        // public void CloseOutForm()         
        // public void UpdateJobRunningState(PrinterStatus.PrinterState_t sysState)      
        //                                         
        // private void Running_ReadyStatus_48x48_UC_Click(...)   
        // private void Build_TankStatus48x48_UC_Click(...)    
        // private void Support_TankStatus48x48_UC_Click(...)  
        // private void SystemTemps_thermalStatusIcon30x48_UC_Click(...)  
        // private void Paper_PaperStatusIcon48x48_UC_Click(...)  
        // private void FoamPlate_plateStatusIcon48x48_UC_Click(...)  
        // private void GoBackSubMenu1_iconClickable_UC_Click(...)
        // private void JobPause_iconClickable_UC_Click(object sender, System.EventArgs e)  
        // private void ResumeJob_iconClickable_UC_Click(...)     
        // private void TerminateJob_iconClickable_UC_Click(...)
        // private void FinishJob_iconClickable_UC_Click(...)       
        // private void OpenCover_iconClickable_UC_Click(...)     
        // private void MoreInfo_iconClickable_UC_Click(...)      
        // private void Printheads_PrintheadStatusIcon48x48_UC_Click(...)   
        // private void PrintheadInfoBuild_iconClickable_UC_Click(...)      
        // private void PrintheadInfoSupport_iconClickable_UC_Click(...)    
        // private void PrintheadMaint_iconClickable_UC_Click(...)          
        // private void ThermalMaint_iconClickable_UC_Click(...)  
        // private void Cutback_iconClickable_UC_Click(...)        
        // private void ModelJob_jobStatusIcon48x48_UC_Click(...)  
        // private void TankInfo_iconClickable_UC_Click(...)       
        // private void CameraMaint_iconClickable_UC_Click(...)    
        // private void FunctionalTest_iconClickable_UC_Click(...) 
        // private void OneTouchLogRetrieval_iconClickable_UC_Click(...)   
        //=========================================================================

        private void JobRunningState_Form_Load(object sender, System.EventArgs e)
        {
            // All control moves below happen inside one suspended layout, which is resumed at the
            // end of Load.
            this.SuspendLayout();

            // Raises the workaround panel over the progress bar area and arms the countdown at 4.
            // The timer tick hides the panel on its fifth tick and then invalidates the progress
            // bar so it repaints.
            ProgressBarWorkaround_panel.BringToFront();
            ProgressBarWorkaround_panel.Visible = true;
            ProgressBarWorkaroundCount = 4;

            // The Quit button and the network icon lie inside the workaround panel's area, which
            // spans x 3 to 466 and y 63 to 81. They are raised again so they stay above the panel.
            Quit_button.BringToFront();
            GUI_networkStatusIcon60x24_UC.BringToFront();

            m_jobNameLast = "";
            m_calNameLast = "";

            // The camera maintenance icon in the sub-menu is hidden on every load, whatever the
            // designer setting.
            CameraMaint_iconClickable_UC.Visible = false;
            // Terminate is placed exactly on top of Finish and raised. While Terminate is visible
            // it covers Finish. UpdateJobRunningState hides Terminate when the job completes,
            // which uncovers Finish.
            TerminateJob_iconClickable_UC.Location = FinishJob_iconClickable_UC.Location;
            TerminateJob_iconClickable_UC.BringToFront();

            // Saved before any update moves the icon, so the original spot can be restored when
            // the thermal icon reappears.
            m_Printheads_PrintheadStatusIcon48x48_UC_LocationSaved
                = Printheads_PrintheadStatusIcon48x48_UC.Location;

            // In simulation mode the simulated status text is cleared. The steering-wheel icon is
            // shown only on screens narrower than 500 pixels.
            m_simMode = m_EZPstatus.GetSimulationMode();
            if (m_simMode)
            {
                m_EZPstatus.SetPrinterStatusText_sim("");
                SteeringWheelRequest_pictureBox.Visible =
                (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width < 500);
            }
            // The timer starts only after the layout and the saved state above are ready, because
            // its first tick reads them.
            PeriodicUpdate_timer.Enabled = true;

            MachineKind_t machineKind;
            // Both icons are given the machine kind, and they use it when drawing job and ready
            // states.
            machineKind = m_EZPstatus.GetMachineSpecs().GetMachineKind();
            ModelJob_jobStatusIcon48x48_UC.SetMachineKind(machineKind);
            Running_ReadyStatus_48x48_UC.SetMachineKind(machineKind);

            // Inverting the current mode forces the first UpdateJobRunningState to run its
            // mode-change branch.
            m_engModeLast = !m_printerStatus.GetEngineeringMode();

            this.ResumeLayout();
        }

        //-------------------------------------------------------------------------
        public void HibernateForm()
        {
            // nothing really needs hibernation in this form, but the design requires this function

            if (m_jobCutback_Form != null)
            {
                // Disposes any open cutback form. The field is not cleared, but the cutback click
                // handler checks IsDisposed, so a later tap creates a fresh form.
                m_jobCutback_Form.Dispose();
            }

            // Re-arms the countdown so the panel covers the progress bar again when the form next
            // becomes visible.
            ProgressBarWorkaround_panel.Visible = true;
            ProgressBarWorkaroundCount = 4;

            Visible = false;
            // Stopping the timer means the tick that called this method is the last one. Only the
            // wake-up branch of UpdateJobRunningState turns the timer back on.
            PeriodicUpdate_timer.Enabled = false;
            m_hibernating = true;
        }

        //-------------------------------------------------------------------------
        public void CloseOutForm()
        {
            // The timer is stopped before Close and Dispose, so no later tick reaches the form's
            // controls.
            PeriodicUpdate_timer.Enabled = false;

            Close();
            Dispose();
        }

        //-------------------------------------------------------------------------
        public void UpdateJobRunningState(PrinterStatus.PrinterState_t sysState)
        {
            // Material Tanks ------------------------------
            TankDevices.MaterialLevel_t tankBldLevelNow = m_tankDevices.GetMaterialLevel(MaterialKind_t.BuildMaterial);
            // Both tank levels are read before anything else in this method, and these values are
            // the ones applied if the tank icons are refreshed further down.
            TankDevices.MaterialLevel_t tankSptLevelNow = m_tankDevices.GetMaterialLevel(MaterialKind_t.SupportMaterial);


            // Restart after hibernate area ---------------------------------
            if (m_hibernating)
            {
                // Wake-up path after HibernateForm: the flag is cleared first, so the following
                // steps run only once per wake-up.
                m_hibernating = false;

                this.BringToFront();
                this.Visible = true;
                if (m_simMode)
                {
                    // In simulation mode the user-inserted plate is reset to PlateInUse each time
                    // the form wakes.
                    m_plateDevice.SetPlateUserInsert_sim(PlateDevice.PlateState_t.PlateInUse);
                }
                PeriodicUpdate_timer.Enabled = true;
            }

            //-----------------------------------------------
            bool engModeNow = m_printerStatus.GetEngineeringMode();
            // Runs once per change of engineering mode. It shows or hides both debug panels and
            // closes the sub-menu by calling the back handler with null arguments.
            if (m_engModeLast != engModeNow)
            {
                m_engModeLast = engModeNow;
                StatusDebug1_panel.Visible = engModeNow;
                StatusDebug2_panel.Visible = engModeNow;

                GoBackSubMenu1_iconClickable_UC_Click(null, null);
            }

            //-----------------------------------------------

            if (m_printerStatus.GetDirtyData(ref m_printerStatusDataCount))
            {
                // Connection count and lockout state are refreshed only when the printer status
                // reports new data.
                GUI_networkStatusIcon60x24_UC.SetNetworkConnectionCount(
                m_printerStatus.GetGUIConnectionCount());
                // Any network state other than Connected shows NetworkUnknown, whatever the
                // lockout state is.
                if (m_printerStatus.GetNetworkState() !=
                    PrinterStatus.CommState_t.Connected)
                {
                    GUI_networkStatusIcon60x24_UC.NetworkStatus =
                        NetworkStatusIcon60x24_UC.NetworkStatus_t.NetworkUnknown;

                }
                else
                {
                    PrinterStatus.GUILockoutState_t lockoutState;
                    lockoutState = m_printerStatus.GetGUILockoutState();
                    // Lockout state mapping: inactive gives NetworkOK, active for remote GUIs
                    // gives NetworkLocked, and unknown or any other value gives NetworkUnknown.
                    switch (lockoutState)
                    {
                        case PrinterStatus.GUILockoutState_t.GUILockoutUnknown:
                            GUI_networkStatusIcon60x24_UC.NetworkStatus =
                                NetworkStatusIcon60x24_UC.NetworkStatus_t.NetworkUnknown;
                            break;
                        case PrinterStatus.GUILockoutState_t.GUILockoutInactive:
                            GUI_networkStatusIcon60x24_UC.NetworkStatus =
                                NetworkStatusIcon60x24_UC.NetworkStatus_t.NetworkOK;
                            break;
                        case PrinterStatus.GUILockoutState_t.GUILockoutActiveRemoteGUIs:
                            GUI_networkStatusIcon60x24_UC.NetworkStatus =
                                NetworkStatusIcon60x24_UC.NetworkStatus_t.NetworkLocked;
                            break;
                        default:
                            GUI_networkStatusIcon60x24_UC.NetworkStatus =
                                NetworkStatusIcon60x24_UC.NetworkStatus_t.NetworkUnknown;
                            break;
                    }
                }
            }
            //                                  Update Plate Status 
            if (m_plateDevice.GetDirtyData(ref m_plateDirtyDataCount))
            {
                // The state shown on the plate icon can differ from the device state. The two
                // substitutions below adjust it.
                PlateDevice.PlateState_t plateState = m_plateDevice.GetPlateState();
                JobModel.JobModelState_t jobState = m_jobModel.GetJobState();
                // PlateOutOfFoam is shown with the LowFoam appearance.
                if (plateState == PlateDevice.PlateState_t.PlateOutOfFoam)
                {
                    plateState = PlateDevice.PlateState_t.PlateLowFoam;
                }
                // A completed job overrides any plate state, so the icon shows PlateJobFinished.
                // For example, a plate reporting LowFoam shows JobFinished once the job is
                // complete.
                if (jobState == JobModel.JobModelState_t.JobComplete)
                {
                    plateState = PlateDevice.PlateState_t.PlateJobFinished;
                }
                FoamPlate_plateStatusIcon48x48_UC.SetPlateStatus(plateState);
            }

            //                                  Update Paper Status
            if (m_paperDevice.GetDirtyData(ref m_paperDirtyDataCount))
            {
                // The icon always receives the raw paper state. The switch only decides whether
                // the warning marker is on.
                PaperDevice.PaperState_t paperState = m_paperDevice.GetPaperState();
                Paper_PaperStatusIcon48x48_UC.SetPaperStatus(paperState);
                // Empty, jammed, device fault and sensor fault turn the warning on, and every
                // other paper state turns it off.
                switch (paperState)
                {
                    case PaperDevice.PaperState_t.PaperDeviceEmpty:
                    case PaperDevice.PaperState_t.PaperDeviceJammed:
                    case PaperDevice.PaperState_t.PaperDeviceFault:
                    case PaperDevice.PaperState_t.PaperSensorFault:
                        Paper_PaperStatusIcon48x48_UC.WarningActive = true;
                        break;

                    default:
                        Paper_PaperStatusIcon48x48_UC.WarningActive = false;
                        break;
                }
            }

            //                                  Update Job Completion Status
            if (m_jobModel.GetDirtyData(ref m_jobDirtyDataCount))
            {
                // Job icon 
                JobModel.JobModelState_t job_state = m_jobModel.GetJobState();
                // The job icon is visible only when extra cooling is required, the job is
                // complete, or the job was paused for too many thermal tolerance faults.
                bool extraCoolingRequired = m_jobModel.GetExtraCoolingRequired();
                ModelJob_jobStatusIcon48x48_UC.Visible =
                    extraCoolingRequired
                    || (job_state == JobModel.JobModelState_t.JobComplete)
                    || m_jobModel.GetJobPausedMaxThermalToleranceFaults();
                // Extra cooling takes over the icon only while the job is running, ready or
                // absent. In other states, such as complete, the job state itself is shown.
                if (extraCoolingRequired &&
                    (job_state == JobModel.JobModelState_t.JobRunning ||
                     job_state == JobModel.JobModelState_t.JobReady ||
                     job_state == JobModel.JobModelState_t.JobNone))
                {
                    ModelJob_jobStatusIcon48x48_UC.JobStatus =
                        JobStatusIcon48x48_UC.JobStatus_t.JobExtraCooling;
                }
                else
                {
                    ModelJob_jobStatusIcon48x48_UC.SetJobStatus(job_state);
                }

                // Progress Bar 
                int jobElapsedTime_sec = m_jobModel.GetJobElapsedTime_sec();
                int jobTotalTime_sec = m_jobModel.GetJobTotalTime_sec();
                // The multiplication comes before the integer division to keep precision. For
                // example, 1800 s elapsed of 3600 s gives 180000 / 3600 = 50, whereas dividing
                // first would give 0.
                if (jobTotalTime_sec > 0)
                {
                    m_progressPct = (100 * jobElapsedTime_sec) / jobTotalTime_sec;

                    if (m_progressPctLast != m_progressPct)
                    {
                        m_progressPctLast = m_progressPct;
                    }
                }
                else
                {
                    // A total of zero or less means no known duration, so the bar shows 0 and no
                    // division by zero takes place.
                    m_progressPct = 0;
                }
                m_progressbarUpdateCounterDebug++;
                // The bar is written on every job update, even when the percentage has not
                // changed.
                JobProgressPct_progressBar.Value = m_progressPct;

                //                                  NOTE: for EZP2804 -- set up the job name here
                if (m_jobNameLast != m_jobModel.GetJobName())
                {
                    m_jobNameLast = m_jobModel.GetJobName();
                    JobName_label.Text = m_jobNameLast;
                }

                if (m_calNameLast != m_jobModel.GetCalName())
                {
                    m_calNameLast = m_jobModel.GetCalName();
                    Calibration_label.Text = m_calNameLast;
                }
            }

            //                                  Update Jetting Status
            bool jetsUpdateNow = m_jetDevices.GetDirtyData(ref m_jetsDirtyDataCount);
            bool systemTempsUpdate = m_thermalDevices.GetDirtyData(ref m_thermalDirtyDataCount);
            if (jetsUpdateNow || systemTempsUpdate)
            {
                bool jetsVisible;
                bool systemTempsVisible;

                // In Init_st and Standby_st the thermal icon is hidden. In every other state it is
                // shown only while some thermal zone is still stabilising.
                switch (sysState)
                {
                    case PrinterStatus.PrinterState_t.Init_st:
                    case PrinterStatus.PrinterState_t.Standby_st:
                        systemTempsVisible = false;
                        break;
                    default:
                        systemTempsVisible = m_thermalDevices.GetAnyThermalStabilizing();
                        break;
                }

                // With jetsVisible false the printhead icon stays hidden. The status block under
                // jetsUpdateNow fills in the icon only when jetsVisible is true.
                jetsVisible = false;

                SystemTemps_thermalStatusIcon30x48_UC.Visible = systemTempsVisible;
                Printheads_PrintheadStatusIcon48x48_UC.Visible = jetsVisible;
                // When the thermal icon is shown, the printhead icon returns to its saved spot.
                // Otherwise it takes the thermal icon's location, closing the gap.
                Printheads_PrintheadStatusIcon48x48_UC.Location = systemTempsVisible
                    ? m_Printheads_PrintheadStatusIcon48x48_UC_LocationSaved
                    : SystemTemps_thermalStatusIcon30x48_UC.Location;

                if (jetsUpdateNow)
                {
                    if (jetsVisible)
                    {
                        // When shown, the icon reflects the combined build and support jet state,
                        // its test result and its fault flag. In standby the mini status is
                        // StatusUnknown.
                        JetDevices.JetState_t jetState = m_jetDevices.GetJetState(JetKind_t.JetBldSpt);
                        JetDevices.JetTestResult_t jetTest = m_jetDevices.GetJetTest(JetKind_t.JetBldSpt);

                        Printheads_PrintheadStatusIcon48x48_UC.SetPrintheadStatus(jetState,
                                                                                  jetTest);
                        Printheads_PrintheadStatusIcon48x48_UC.WarningActive = m_jetDevices.GetJetFaulted(JetKind_t.JetBldSpt);
                        Printheads_PrintheadStatusIcon48x48_UC.MiniStatus =
                            sysState == PrinterStatus.PrinterState_t.Standby_st
                            ? MiniStatus_UC.MiniStatus_t.StatusUnknown
                            : MiniStatus_UC.MiniStatus_t.Automatic;
                    }
                }
                // Thermal details are written only when the thermal data changed and the icon is
                // visible after the step above.
                if (systemTempsUpdate && SystemTemps_thermalStatusIcon30x48_UC.Visible)
                {
                    ThermalDevices.ThermalStatus_t thermalStatus;
                    thermalStatus = m_thermalDevices.GetAnyThermalStatus();
                    // Any status other than ThermalDeviceOK sets the warning, and that includes
                    // ThermalStabilizing.
                    bool warningActive = (thermalStatus !=
                                          ThermalDevices.ThermalStatus_t.ThermalDeviceOK);
                    ThermalStatusIcon30x48_UC.ThermalStatus_t iConStatus;
                    // Maps the device's thermal status onto the icon's enumeration. Any status not
                    // listed, such as ThermalDeviceOK, is drawn as ThermalNormal.
                    switch (thermalStatus)
                    {
                        case ThermalDevices.ThermalStatus_t.ThermalOutOfRange:
                            iConStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalBeyondRange;
                            break;
                        case ThermalDevices.ThermalStatus_t.ThermalFaultComm:
                            iConStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultComm;
                            break;
                        case ThermalDevices.ThermalStatus_t.ThermalFaultOver:
                            iConStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultOver;
                            break;
                        case ThermalDevices.ThermalStatus_t.ThermalFaultUnder:
                            iConStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultUnder;
                            break;
                        case ThermalDevices.ThermalStatus_t.ThermalStabilizing:
                            iConStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalStablization;
                            break;
                        default:
                            iConStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalNormal;
                            break;
                    }
                    SystemTemps_thermalStatusIcon30x48_UC.ThermalStatus = iConStatus;
                    SystemTemps_thermalStatusIcon30x48_UC.WarningActive = warningActive;
                    SystemTemps_thermalStatusIcon30x48_UC.MiniStatus =
                        MiniStatus_UC.MiniStatus_t.Automatic;
                }
            }

            // Tank measurement tracking below only runs on printers where IsThisPrinterAnAIO is
            // true, and it is driven by the general action status.
            bool isThisPrinterAnAIO;
            isThisPrinterAnAIO = m_EZPstatus.GetMachineSpecs().IsThisPrinterAnAIO();
            PrinterStatus.GeneralActionStatus_t actionStatus;
            actionStatus = m_printerStatus.GetActionStatus();
            bool tankVolumeSensingInProgress = false;
            bool tankMeasurementJustEnded = false;
            if (isThisPrinterAnAIO)
            {
                // ActionAStarted marks the build tank icon as measuring and ActionBStarted marks
                // the support icon. Either one blocks the tank refresh below for this update.
                if (actionStatus == PrinterStatus.GeneralActionStatus_t.ActionAStarted)
                {
                    Build_TankStatus48x48_UC.SetTankLevel(TankDevices.MaterialLevel_t.MeasuringLevels);
                    Build_TankStatus48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusUnknown;
                    tankVolumeSensingInProgress = true;
                }
                else if (actionStatus == PrinterStatus.GeneralActionStatus_t.ActionBStarted)
                {
                    Support_TankStatus48x48_UC.SetTankLevel(TankDevices.MaterialLevel_t.MeasuringLevels);
                    Support_TankStatus48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusUnknown;
                    tankVolumeSensingInProgress = true;
                }
                // An ActionEnded status while either icon still shows MeasuringLevels forces a
                // tank refresh, even if the tank data counter reports no change. Without it, the
                // icon could stay on MeasuringLevels.
                if ((actionStatus == PrinterStatus.GeneralActionStatus_t.ActionEnded)
                    && (Build_TankStatus48x48_UC.GetTankLevel()
                       == TankDevices.MaterialLevel_t.MeasuringLevels))
                {
                    tankMeasurementJustEnded = true;
                }
                else if ((actionStatus == PrinterStatus.GeneralActionStatus_t.ActionEnded)
                    && (Support_TankStatus48x48_UC.GetTankLevel()
                       == TankDevices.MaterialLevel_t.MeasuringLevels))
                {
                    // While this may look odd, this is actually the "fix" for the actual problem (fixed in GUI 2.X.X.T).
                    // The problem had to do with Support material only, where the measurement was NOT showing up
                    // as a command action end (as in Update_tankActiveStatusIconsState_4State()
                    // StopMeasuringTankVolume_inProgress becomes false) so the update was rejected. The problem only
                    // had to do with Support material. On TGKEs, when you update Build the command action end status
                    // comes back normal, but when you update Support you get two action end statuses, the second one
                    // taking the Yes Issue flag and resetting the new volume and level values back to their preaction
                    // values. This code is a fail-safe way to wait for the Action End status as part of 
                    // Update_tankActiveStatusIconsState_4State (normal operation), but captures it when it gets 
                    // incorrectly set up as an Action Update, too. 
                    tankMeasurementJustEnded = true;
                }
            }
            //                                  Update Tank Status
            if (m_tankDevices.GetDirtyData(ref m_tankDirtyDataCount) || tankMeasurementJustEnded)
            {
                // See if we should ignore this update because it's a MeasureVolume command that is still running.
                // If not inactive, check to see if there's new information. Once we get ActionStatus_ready, go for it.
                if (!(tankVolumeSensingInProgress))
                {
                    // The levels used here were read at the top of the method. On AIO printers the
                    // crayon count shows the material depth percentage, and on other printers it
                    // shows how many crayons may be added.
                    Build_TankStatus48x48_UC.SetTankPressureSystemSupported(isThisPrinterAnAIO);
                    Build_TankStatus48x48_UC.SetTankLevel(tankBldLevelNow);
                    if (isThisPrinterAnAIO)
                    {
                        Build_TankStatus48x48_UC.CrayonsAllowed = m_tankDevices.BuildTank.GetMaterialDepth_percent();
                    }
                    else
                    {
                        Build_TankStatus48x48_UC.CrayonsAllowed =
                           m_tankDevices.GetCrayonsAllowedToAdd(MaterialKind_t.BuildMaterial);
                    }

                    Support_TankStatus48x48_UC.SetTankPressureSystemSupported(isThisPrinterAnAIO);
                    Support_TankStatus48x48_UC.SetTankLevel(tankSptLevelNow);
                    if (isThisPrinterAnAIO)
                    {
                        Support_TankStatus48x48_UC.CrayonsAllowed = m_tankDevices.SupportTank.GetMaterialDepth_percent();
                    }
                    else
                    {
                        Support_TankStatus48x48_UC.CrayonsAllowed =
                            m_tankDevices.GetCrayonsAllowedToAdd(MaterialKind_t.SupportMaterial);
                    }
                    // One chained assignment gives both tank icons the same mini status:
                    // StatusUnknown in standby and Automatic otherwise.
                    Build_TankStatus48x48_UC.MiniStatus =
                        Support_TankStatus48x48_UC.MiniStatus =
                            sysState == PrinterStatus.PrinterState_t.Standby_st
                            ? MiniStatus_UC.MiniStatus_t.StatusUnknown
                            : MiniStatus_UC.MiniStatus_t.Automatic;

                    // The add-material hint is switched on for levels at or below LevelMedium,
                    // according to the enumeration order of TankLevel_t. This block never switches
                    // it off.
                    if (Build_TankStatus48x48_UC.TankLevel <=
                        TankStatusIcon48x48_UC.TankLevel_t.LevelMedium)
                    {
                        Build_TankStatus48x48_UC.ShowAddMaterial = true;
                    }
                    if (Support_TankStatus48x48_UC.TankLevel <=
                        TankStatusIcon48x48_UC.TankLevel_t.LevelMedium)
                    {
                        Support_TankStatus48x48_UC.ShowAddMaterial = true;
                    }
                }
            }

            // Terminate is hidden once the job is complete, which uncovers Finish underneath it.
            // When the job is not complete, Terminate is shown again and Finish is enabled in the
            // same step.
            if (m_jobModel.GetJobState() == JobModel.JobModelState_t.JobComplete)
            {
                if (TerminateJob_iconClickable_UC.Visible)
                {
                    TerminateJob_iconClickable_UC.Visible = false;
                }
            }
            else
            {
                if (!TerminateJob_iconClickable_UC.Visible)
                {
                    TerminateJob_iconClickable_UC.Visible = true;
                    FinishJob_iconClickable_UC.Enabled = true;
                }
            }

            // The cutback icon is disabled on every update, whatever the state.
            JobCutback_iconClickable_UC.Enabled = false;
            // While paused, the plate icon appears only if the cover is closed and the plate has a
            // fault or caution, and the test and diagnostics icons are enabled. While running, all
            // three are hidden or disabled.
            if (sysState == PrinterStatus.PrinterState_t.JobPaused_st)
            {
                FoamPlate_plateStatusIcon48x48_UC.Visible =
                    m_printerStatus.GetCoverClosed() && (m_plateDevice.GetPlateFaultActive() || m_plateDevice.GetPlateCautionActive());
                FunctionalTest_iconClickable_UC.Enabled = true;
                Diagnostics_iconClickable_UC.Enabled = true;
            }
            else if (sysState == PrinterStatus.PrinterState_t.JobRunning_st)
            {
                FoamPlate_plateStatusIcon48x48_UC.Visible = false;
                FunctionalTest_iconClickable_UC.Enabled = false;
                Diagnostics_iconClickable_UC.Enabled = false;
            }

            // Button enables are recomputed from the shared permission checks on every update.
            // They override the enables that the click handlers cleared.
            PauseJob_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJobPauseAllowed();
            // Resume needs the system's permission and a cover that is closed and not currently
            // opening.
            ResumeJob_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJobResumeAllowed() &&
                                                 m_printerStatus.GetCoverClosed() &&
                                                 !m_printerStatus.GetCoverOpening();
            TerminateJob_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJobTerminateAllowed();
            FinishJob_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJobFinishAllowed();
            OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();

            OneTouchLogRetrieval_iconClickable_UC.Enabled = m_EZPstatus.GetOneTouchLogRetrievalAllowed();

            if (engModeNow)
            {
                // Debug lines are refreshed on every update while engineering mode is on, with no
                // dirty-data check.
                systemStateDebug_label.Text = string.Format("(system: {0})", m_printerStatus.GetSystemState());
                paperStatusDebug_label.Text = string.Format("(paper: {0})", m_paperDevice.GetPaperState());
                plateStatusDebug_label.Text = string.Format("(plate: {0} bc: {1})",
                                              m_plateDevice.GetPlateState(),
                                              m_plateDevice.GetBarcode());
                // Produces text such as "(job: JobRunning 120/480 25%)": state, layers printed
                // over total layers, and the percentage computed above.
                jobStatusDebug_label.Text = string.Format("(job: {0} {1}/{2} {3}%)",
                                            m_jobModel.GetJobState(),
                                            m_jobModel.GetJobNumberOfLayersPrinted(),
                                            m_jobModel.GetJobNumberOfLayersTotal(),
                                            m_progressPct);
                // Each jet line shows the state, the test result, the calibration state, and the
                // low-volume and high-volume calibration attempt counts.
                jetBldStatusDebug_label.Text = string.Format("(jetB: {0}, {1}, {2}-{3}/{4})",
                                                       m_jetDevices.BuildJet.GetJetState(),
                                                       m_jetDevices.BuildJet.GetJetTest(),
                                                       m_jetDevices.BuildJet.GetCalState(),
                                                       m_jetDevices.BuildJet.GetCalAttemptsLowVol(),
                                                       m_jetDevices.BuildJet.GetCalAttemptsHighVol());

                jetSptStatusDebug_label.Text = string.Format("(jetS: {0}, {1}, {2}-{3}/{4})",
                                                       m_jetDevices.SupportJet.GetJetState(),
                                                       m_jetDevices.SupportJet.GetJetTest(),
                                                       m_jetDevices.SupportJet.GetCalState(),
                                                       m_jetDevices.SupportJet.GetCalAttemptsLowVol(),
                                                       m_jetDevices.SupportJet.GetCalAttemptsHighVol());
                tableStatusDebug_label.Text = string.Format("(table: {0} {1} {2})",
                                              m_tableDevice.GetTableState(),
                                              m_tableDevice.GetTablePosition_mils(),
                                              m_tableDevice.GetTopOfFoamPosition_mils());
                TankDevices.MaterialLevel_t tankSptLevel =
                    m_tankDevices.GetMaterialLevel(MaterialKind_t.SupportMaterial);
                TankDevices.MaterialLevel_t tankBldLevel =
                    m_tankDevices.GetMaterialLevel(MaterialKind_t.BuildMaterial);
                // The tank line formats the support and build tank objects themselves, so the text
                // comes from their string conversion.
                tanksStatusDebug_label.Text = string.Format("(tanks: S-{0} B-{1})",
                                              m_tankDevices.SupportTank,
                                              m_tankDevices.BuildTank);
                cameraStatusDebug_label.Text = string.Format("(camera: {0})",
                                                       m_cameraDevice.GetCameraState());
                cutterVacStatusDebug_label.Text = string.Format("(cut/vac: {0}, {1})",
                                                 m_cutterVacuumDevices.GetCutterStateStr(),
                                                 m_cutterVacuumDevices.GetVacuumStateStr());
            }

                // Chooses exactly one ready-status icon. The checks are in priority order and the
                // first match wins, so, for example, a moving table hides a fault that is active
                // at the same time.
                bool readyStatus_visible = true;
                bool readyStatus_Blink = false;
                ReadyStatus_48x48_UC.ReadyStatus_t readyStatus_icon;
                PrinterStatus.CommState_t printerNetworkStatus;

                printerNetworkStatus = m_printerStatus.GetSSIctrlCommState();
                // Lost control communication wins over everything else, except in simulation mode
                // where it is ignored.
                if (printerNetworkStatus != PrinterStatus.CommState_t.Connected && !m_simMode)
                {
                    readyStatus_icon = ReadyStatus_48x48_UC.ReadyStatus_t.NotConnectedIcon;
                }
                else if (m_tableDevice.GetTableInMotion())
                {
                    // While the table moves, the icon shows the direction, and any motion state
                    // other than up or down shows the home icon. All three blink.
                    if (m_tableDevice.GetTableState() == TableDevice.TableState_t.TableMovingUp)
                    {
                        readyStatus_icon = ReadyStatus_48x48_UC.ReadyStatus_t.TableUpIcon;
                    }
                    else if (m_tableDevice.GetTableState() == TableDevice.TableState_t.TableMovingDown)
                    {
                        readyStatus_icon = ReadyStatus_48x48_UC.ReadyStatus_t.TableDownIcon;
                    }
                    else
                    {
                        readyStatus_icon = ReadyStatus_48x48_UC.ReadyStatus_t.TableHomeIcon;
                    }
                    readyStatus_Blink = true;
                }
                else if (sysState == PrinterStatus.PrinterState_t.JobRunning_st
                         && m_EZPstatus.GetSystemAnyFaultActive())
                {
                    // A fault while running shows NotReady and turns the intervention LED on. The
                    // LED-off step below leaves it on while the fault persists.
                    readyStatus_icon = ReadyStatus_48x48_UC.ReadyStatus_t.NotReadyIcon;
                    // This case is edge because nominally we trap all faults during a running job.
                    // For example, when we run with tie defective tank etc.
                    m_EZPstatus.CmdSetLEDIntervention(LEDDevices.LEDState_t.LED_On);
                    readyStatus_Blink = true;
                }
                else if (m_jobModel.GetJobState() == JobModel.JobModelState_t.JobComplete)
                {
                    // Job-level conditions come next: finished, paused for too many thermal
                    // faults, paused for a low tank, then paused because a tank read failed. Each
                    // one blinks.
                    readyStatus_icon = ReadyStatus_48x48_UC.ReadyStatus_t.JobFinishedIcon;
                    readyStatus_Blink = true;
                }
                else if (m_jobModel.GetJobState() == JobModel.JobModelState_t.JobPausedMaxThermalFaults)
                {
                    readyStatus_icon = ReadyStatus_48x48_UC.ReadyStatus_t.TooManyTootsIcon;
                    readyStatus_Blink = true;
                }
                else if (m_jobModel.GetJobState() == JobModel.JobModelState_t.JobPausedLowTank)
                {
                    readyStatus_icon = ReadyStatus_48x48_UC.ReadyStatus_t.TankTooLowIcon;
                    readyStatus_Blink = true;
                }
                else if (m_jobModel.GetJobState() == JobModel.JobModelState_t.JobPausedTankReadFailed)
                {
                    readyStatus_icon = ReadyStatus_48x48_UC.ReadyStatus_t.TankReadFailedIcon;
                    readyStatus_Blink = true;
                }
                else
                {
                    // Paused with a fault or a required user action shows NotReady and turns the
                    // intervention LED on.
                    if (sysState == PrinterStatus.PrinterState_t.JobPaused_st
                        && (m_EZPstatus.GetSystemAnyFaultActive() ||
                            m_EZPstatus.GetSystemUserInteractionRequired()))
                    {
                        readyStatus_icon = ReadyStatus_48x48_UC.ReadyStatus_t.NotReadyIcon;
                        m_EZPstatus.CmdSetLEDIntervention(LEDDevices.LEDState_t.LED_On);
                        readyStatus_Blink = true;
                    }
                    else if (sysState == PrinterStatus.PrinterState_t.JobPaused_st
                        && m_EZPstatus.GetSystemReadyButCoverOpen())
                    {
                        // A paused printer that is otherwise ready but has its cover open asks for
                        // the cover to be closed. This is the only branch here that does not
                        // blink.
                        readyStatus_icon = ReadyStatus_48x48_UC.ReadyStatus_t.CloseCoverIcon;
                    }
                    else if (m_printerStatus.GetCoverState() == PrinterStatus.CoverState_t.CoverFailedToOpen)
                    {
                        // A cover that failed to open is checked before the plain paused state, so
                        // it is reported first.
                        readyStatus_icon = ReadyStatus_48x48_UC.ReadyStatus_t.CoverOpenFailedIcon;
                        readyStatus_Blink = true;
                    }
                    else if (m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.JobPaused_st)
                    {
                        // A plain pause shows a different icon in engineering mode.
                        readyStatus_icon = engModeNow
                            ? ReadyStatus_48x48_UC.ReadyStatus_t.JobPausedEngIcon
                            : ReadyStatus_48x48_UC.ReadyStatus_t.JobPausedIcon;
                        readyStatus_Blink = true;
                    }
                    else if (m_EZPstatus.GetSystemCautionStatus())
                    {
                        // Caution status shows the caution icon and turns the warning LED on
                        // without blinking.
                        readyStatus_icon = ReadyStatus_48x48_UC.ReadyStatus_t.CautionIcon;
                        m_EZPstatus.CmdSetLEDWarning(LEDDevices.LEDState_t.LED_On);
                    }
                    else
                    {
                        // With nothing else to report, the ready icon is shown.
                        readyStatus_icon = engModeNow
                                           ? ReadyStatus_48x48_UC.ReadyStatus_t.ReadyIcon
                                           : ReadyStatus_48x48_UC.ReadyStatus_t.ReadyIcon;
                    }
                }

                // LEDs are switched off after the choice above, using fresh checks. The
                // intervention LED goes off only when there is no fault and no required
                // interaction, and the warning LED goes off only when there is no caution.
                if (!m_EZPstatus.GetSystemAnyFaultActive()
                    && !m_EZPstatus.GetSystemUserInteractionRequired())
                {
                    m_EZPstatus.CmdSetLEDIntervention(LEDDevices.LEDState_t.LED_Off);
                }
                if (!m_EZPstatus.GetSystemCautionStatus())
                {
                    m_EZPstatus.CmdSetLEDWarning(LEDDevices.LEDState_t.LED_Off);
                }

                // Icon, visibility and blinking are applied together at the end.
                Running_ReadyStatus_48x48_UC.ReadyStatus = readyStatus_icon;
                Running_ReadyStatus_48x48_UC.Visible = readyStatus_visible;
                Running_ReadyStatus_48x48_UC.BlinkActive = readyStatus_Blink;
        }

        //=========================================================================
        #region  Simulation functions during Setup

        //-------------------------------------------------------------------------
        private void ChangePlateStates_sim(PlateDevice.PlateState_t newState)
        {
            // Changing the simulated plate state restarts the step counter, so each state's wait
            // counts from zero.
            m_plateDevice.SetPlateState_sim(newState);
            m_stepCounter_sim = 0;
        }

        //-------------------------------------------------------------------------
        private void SimulatePlateActivity_sim()
        {
            // No plate simulation runs while the table moves, and the step counter is also frozen
            // by the tick at those times.
            if (m_tableDevice.GetTableInMotion())
            {
                return;
            }

            switch (m_plateDevice.GetPlateState())
            {
                // Scanning shows a wait message and puts the camera in its scanning state. After
                // 50 counted ticks, the simulated user-inserted plate decides the next state.
                case PlateDevice.PlateState_t.PlateScanning:
                    if (!m_EZPstatus.GetTableDevice().GetTableInMotion())
                    {
                        m_EZPstatus.SetPrinterStatusText_sim("Checking plate status, please wait...");
                        m_cameraDevice.SetCameraState_sim(CameraDevice.CameraDeviceState_t.CameraDeviceScanning);
                    }
                    if (m_stepCounter_sim >= 50)
                    {
                        PlateDevice.PlateState_t plateState = m_plateDevice.GetPlateUserInsert_sim();
                        switch (plateState)
                        {
                            // Unknown means no plate change, so the plate returns to PlateInUse
                            // and the message is cleared.
                            case PlateDevice.PlateState_t.PlateUnknown:           // no change, keep plate in use
                                ChangePlateStates_sim(PlateDevice.PlateState_t.PlateInUse);
                                m_EZPstatus.SetPrinterStatusText_sim("");
                                break;
                            case PlateDevice.PlateState_t.PlateDirty:
                            // Dirty or finished plates move the table to the top of the model
                            // before the state changes.
                            case PlateDevice.PlateState_t.PlateJobFinished:       // change then set
                                m_EZPstatus.MoveTableTopOfModel_sim();
                                m_EZPstatus.SetPrinterStatusText_sim("");
                                ChangePlateStates_sim(plateState);
                                break;
                            // Any other inserted plate moves the table to the top of the foam and
                            // reports that the job is being terminated.
                            default:                                              // change then imply job termination
                                m_EZPstatus.MoveTableTopOfFoam_sim();
                                m_EZPstatus.SetPrinterStatusText_sim("Job removed, terminating...");
                                ChangePlateStates_sim(plateState);
                                break;
                        }
                        // The camera returns to OK once the 50-tick scan ends, whatever the
                        // outcome.
                        m_cameraDevice.SetCameraState_sim(CameraDevice.CameraDeviceState_t.CameraDeviceOK);
                    }
                    break;

                case PlateDevice.PlateState_t.PlateMissing:
                case PlateDevice.PlateState_t.PlateUnrecognized:
                case PlateDevice.PlateState_t.PlateRejected:
                case PlateDevice.PlateState_t.PlateNew:
                case PlateDevice.PlateState_t.PlateDirty:
                    // These plate states end the simulated job after 20 counted ticks, setting the
                    // job to JobNone and the system to Idle_st. The tick then hibernates the form
                    // because the state is no longer running or paused.
                    if (m_stepCounter_sim >= 20)
                    {
                        m_EZPstatus.ChangeJobState_sim(JobModel.JobModelState_t.JobNone);
                        m_EZPstatus.ChangeSystemStates_sim(PrinterStatus.PrinterState_t.Idle_st);
                    }
                    break;

                case PlateDevice.PlateState_t.PlateUnknown:
                    break;

                case PlateDevice.PlateState_t.PlateJobFinished:
                    break;

                case PlateDevice.PlateState_t.PlateLowFoam:
                    break;

                case PlateDevice.PlateState_t.PlateOutOfFoam:
                    break;

                case PlateDevice.PlateState_t.PlateBarcodeFailure:
                    break;

                case PlateDevice.PlateState_t.PlateChangeDuringJob:
                    break;
                default:
                    break;
            }
            // Processes pending window messages before returning to the timer tick.
            System.Windows.Forms.Application.DoEvents();
        }

        #endregion

        //=========================================================================
        // The big periodic update function 
        //-------------------------------------------------------------------------

        private void PeriodicUpdate_timer_Tick(object sender, System.EventArgs e)
        {
            // Start, finish and total time are read at the start of each tick. The total time is
            // also used by the job simulation below.
            DateTime jobstart_aTime = m_jobModel.GetJobStartTime();
            DateTime jobFinish_aTime = m_jobModel.GetJobFinishTime();
            int jobTotalTime_s = m_jobModel.GetJobTotalTime_sec();

            // A start year before 2000 is treated as unset and shown as an empty string.
            String jobStart_str = jobstart_aTime.Year < 2000
                                  ? ""
                                  : m_EZPstatus.FutureDateTimeStr(jobstart_aTime);
            // With an unset finish time, a known total shows whole hours with a leading space,
            // using integer division. For example, 7200 s gives " 2 hrs" and 5400 s gives " 1
            // hrs". With no total, the string is empty.
            String jobFinish_str = jobFinish_aTime.Year < 2000
                                   ? (jobTotalTime_s > 0)
                                     ? string.Format(" {0:D} hrs", jobTotalTime_s / 3600)
                                     : ""
                                   : m_EZPstatus.FutureDateTimeStr(jobFinish_aTime);

            // Both labels are rewritten together when either string changes.
            if (JobStartTime_label.Text != jobStart_str || JobFinishTime_label.Text != jobFinish_str)
            {
                JobStartTime_label.Text = jobStart_str;
                JobFinishTime_label.Text = jobFinish_str;
            }

            // Countdown trace from 4: the ticks leave 3, 2, 1 and 0, and on the fifth tick the
            // count equals 0, so the panel hides and the bar repaints. The count then goes to -1
            // and this block stops until it is re-armed.
            if (ProgressBarWorkaroundCount >= 0)
            {
                if (ProgressBarWorkaroundCount == 0)
                {
                    ProgressBarWorkaround_panel.Visible = false;
                    JobProgressPct_progressBar.Invalidate();
                }
                ProgressBarWorkaroundCount--;
            }

            // Everything above runs even on the tick that hibernates the form.
            PrinterStatus.PrinterState_t sysState = m_printerStatus.GetSystemState();

            // Any state other than running or paused hibernates the form and skips the simulation.
            // HibernateForm stops the timer, so this is the last tick until the form wakes.
            if (sysState != PrinterStatus.PrinterState_t.JobRunning_st
                && sysState != PrinterStatus.PrinterState_t.JobPaused_st)
            {
                HibernateForm();
                return;
            }

            // Simulation area section ---------------------------------
            if (m_simMode)
            {
                // In simulation mode the table debug label turns green while the table moves. The
                // step counter advances only when the table is still.
                if (m_EZPstatus.GetTableDevice().GetTableInMotion())
                {
                    tableStatusDebug_label.BackColor = System.Drawing.Color.Green;
                }
                else
                {
                    m_stepCounter_sim++;
                    tableStatusDebug_label.BackColor = System.Drawing.SystemColors.Control;
                }

                // An open cover pauses a job that is not already paused. A running job with an
                // active fault moves to JobWaiting_st. Otherwise, with the cover closed, plate
                // activity is simulated.
                if (m_printerStatus.GetCoverOpen() && sysState != PrinterStatus.PrinterState_t.JobPaused_st)
                {
                    m_EZPstatus.ChangeSystemStates_sim(PrinterStatus.PrinterState_t.JobPaused_st);
                }
                else if (
                    sysState == PrinterStatus.PrinterState_t.JobRunning_st)
                {
                    if (m_EZPstatus.GetSystemAnyFaultActive())
                    {
                        m_EZPstatus.ChangeSystemStates_sim(PrinterStatus.PrinterState_t.JobWaiting_st);
                    }
                }
                else if (m_printerStatus.GetCoverClosed())
                {
                    SimulatePlateActivity_sim();
                }

                // A simulated cover-close request with the cover closed moves the table, to the
                // top of the model for a running or completed job and to the top of the foam
                // otherwise, and then starts a plate scan.
                bool coverCloseRequested = m_EZPstatus.ExecuteCoverRequest_sim();
                if (coverCloseRequested && m_printerStatus.GetCoverClosed())
                {
                    if (m_jobModel.GetJobState() == JobModel.JobModelState_t.JobComplete
                        || m_jobModel.GetJobState() == JobModel.JobModelState_t.JobRunning)
                    {
                        m_EZPstatus.MoveTableTopOfModel_sim();
                    }
                    else
                    {
                        m_EZPstatus.MoveTableTopOfFoam_sim();
                    }
                    ChangePlateStates_sim(PlateDevice.PlateState_t.PlateScanning);
                }

                // run the job sim -------------------------------
                if (m_jobModel.GetJobState() == JobModel.JobModelState_t.JobRunning)
                {
                    // Progress counts are in 100 ms units, so dividing by 10 gives seconds. For
                    // example, 36000 counts is 3600 s.
                    int jobElapsedSim_s = m_jobModel.GetJobProgressCounts_100mSec_sim() / 10;
                    // At or past the total time the simulated job completes, the system pauses,
                    // the table goes home and the cover opens. A total of 0 completes the job on
                    // the first such tick.
                    if (jobElapsedSim_s >= jobTotalTime_s)
                    {
                        m_EZPstatus.ChangeJobState_sim(JobModel.JobModelState_t.JobComplete);
                        m_EZPstatus.ChangeSystemStates_sim(PrinterStatus.PrinterState_t.JobPaused_st);
                        m_EZPstatus.MoveTableHome_sim();
                        m_EZPstatus.CmdCoverOpen();
                    }
                    else if (m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.JobRunning_st)
                    {
                        // Progress advances only while the system is in JobRunning_st. Any
                        // exception from these two calls is caught and ignored.
                        try
                        {
                            m_jobModel.IncJobProgressCounts_100mSec_sim();
                            m_tableDevice.SetTableState(TableDevice.TableState_t.TableAtTOM);
                        }
                        catch
                        {
                            // failures here are noted but no action taken
                        }
                    }
                    // The bar is set directly from elapsed and total time, using the same
                    // multiply-then-divide order as UpdateJobRunningState.
                    if (jobTotalTime_s > 0)
                    {
                        JobProgressPct_progressBar.Value =
                            m_jobModel.GetJobElapsedTime_sec() * 100 / m_jobModel.GetJobTotalTime_sec();
                    }
                }
            }
        }

        #region functional test button functions
        //-------------------------------------------------------------------------
        private void RunningAlertDetailedInfo()
        {
            // Pop new window for detailed information on 
            this.SuspendLayout();
            // Reuses the stored ready-status form unless it is missing or disposed. A new one is
            // centred over this form and shifted 15 pixels down. For example, a 480x272 form at
            // (0,0) with a 400x200 pop-up gives X = 40 and Y = 36 + 15 = 51.
            if (m_EZPstatus.m_readyStatus_Form == null || m_EZPstatus.m_readyStatus_Form.IsDisposed)
            {
                m_EZPstatus.m_readyStatus_Form = new ReadyStatus_Form(m_EZPstatus);
                m_EZPstatus.m_readyStatus_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_readyStatus_Form.StartPosition = FormStartPosition.Manual;
                m_EZPstatus.m_readyStatus_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                m_EZPstatus.m_readyStatus_Form.Location = new System.Drawing.Point(
                       this.Location.X + (Size.Width - m_EZPstatus.m_readyStatus_Form.Size.Width) / 2,
                       this.Location.Y + (this.Size.Height
                                        - m_EZPstatus.m_readyStatus_Form.Size.Height) / 2 + 15);
                m_EZPstatus.m_readyStatus_Form.TopMost = false;
                m_EZPstatus.m_readyStatus_Form.Show();
                m_EZPstatus.m_readyStatus_Form.Focus();
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// Tapping the ready-status icon opens the detailed status form.
        /// </summary>
        private void Running_ReadyStatus_48x48_UC_Click(object sender, System.EventArgs e)
        {
            RunningAlertDetailedInfo();
        }
        #endregion

        #region status icon area button functions
        //-------------------------------------------------------------------------
        private void Build_TankStatus48x48_UC_Click(object sender, System.EventArgs e)
        {
            // The build tank maintenance form opens only when the build tank's level detection is
            // not pressure differential. Taps on pressure-differential tanks do nothing here.
            if (m_tankDevices.GetLevelDetectionMethod(MaterialKind_t.BuildMaterial)
                != TankDevices.LevelDetectionMethod_t.LDM_PressureDifferential)
            {
                // Pop new window for build tank management
                this.SuspendLayout();
                // The shared maintenance form field serves both tanks. If a form is already open
                // for the support tank, it is only focused, and no build tank form is created.
                if (m_EZPstatus.m_tankMaintenance_Form == null ||
                    m_EZPstatus.m_tankMaintenance_Form.IsDisposed)
                {
                    m_EZPstatus.m_tankMaintenance_Form = new TankMaintenance_Form(
                        m_EZPstatus, m_tankDevices.BuildTank);
                    m_EZPstatus.m_tankMaintenance_Form.TopMost = false;
                    m_EZPstatus.m_tankMaintenance_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                    m_EZPstatus.m_tankMaintenance_Form.StartPosition = FormStartPosition.Manual;
                    m_EZPstatus.m_tankMaintenance_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                    m_EZPstatus.m_tankMaintenance_Form.Location = new System.Drawing.Point(
                           this.Location.X + (Size.Width - m_EZPstatus.m_tankMaintenance_Form.Size.Width) / 2,
                           this.Location.Y + (this.Size.Height
                                            - m_EZPstatus.m_tankMaintenance_Form.Size.Height) / 2 + 15);
                    m_EZPstatus.m_tankMaintenance_Form.Show();
                }
                m_EZPstatus.m_tankMaintenance_Form.Focus();
            }
            this.ResumeLayout();
        }

        private void Support_TankStatus48x48_UC_Click(object sender, System.EventArgs e)
        {
            // Mirror of the build tank handler for the support tank, using the same shared form
            // field.
            if (m_tankDevices.GetLevelDetectionMethod(MaterialKind_t.SupportMaterial)
                != TankDevices.LevelDetectionMethod_t.LDM_PressureDifferential)
            {
                // Pop new window for support tank management
                this.SuspendLayout();
                if (m_EZPstatus.m_tankMaintenance_Form == null ||
                    m_EZPstatus.m_tankMaintenance_Form.IsDisposed)
                {
                    m_EZPstatus.m_tankMaintenance_Form = new TankMaintenance_Form(
                        m_EZPstatus, m_tankDevices.SupportTank);
                    m_EZPstatus.m_tankMaintenance_Form.TopMost = false;
                    m_EZPstatus.m_tankMaintenance_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                    m_EZPstatus.m_tankMaintenance_Form.StartPosition = FormStartPosition.Manual;
                    m_EZPstatus.m_tankMaintenance_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                    m_EZPstatus.m_tankMaintenance_Form.Location = new System.Drawing.Point(
                           this.Location.X + (Size.Width - m_EZPstatus.m_tankMaintenance_Form.Size.Width) / 2,
                           this.Location.Y + (this.Size.Height
                                                - m_EZPstatus.m_tankMaintenance_Form.Size.Height) / 2 + 15);
                    m_EZPstatus.m_tankMaintenance_Form.Show();
                    m_EZPstatus.m_tankMaintenance_Form.Location = new System.Drawing.Point(
                            this.Location.X + (this.Width - m_EZPstatus.m_tankMaintenance_Form.Size.Width) / 2,
                           this.Location.Y + (this.Height
                                                - m_EZPstatus.m_tankMaintenance_Form.Size.Height) / 2 + 15);
                }
                m_EZPstatus.m_tankMaintenance_Form.Focus();
            }
            this.ResumeLayout();
        }

        private void SystemTemps_thermalStatusIcon30x48_UC_Click(object sender, System.EventArgs e)
        {
            // Pop up window for thermal info
            this.SuspendLayout();
            // The thermal form can hibernate. A hibernated instance is woken with
            // SetHibernate(false) and is not recreated.
            if (m_EZPstatus.m_thermalInfo_Form == null || m_EZPstatus.m_thermalInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_thermalInfo_Form = new TemperatureInfo_Form(m_EZPstatus);
                m_EZPstatus.m_thermalInfo_Form.TopMost = false;
                m_EZPstatus.m_thermalInfo_Form.TopMost = false;
                m_EZPstatus.m_thermalInfo_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_thermalInfo_Form.StartPosition = FormStartPosition.Manual;
                m_EZPstatus.m_thermalInfo_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                m_EZPstatus.m_thermalInfo_Form.Location = new System.Drawing.Point(
                       this.Location.X + (Size.Width - m_EZPstatus.m_thermalInfo_Form.Size.Width) / 2,
                       this.Location.Y + (this.Size.Height
                                        - m_EZPstatus.m_thermalInfo_Form.Size.Height) / 2 + 15);
                m_EZPstatus.m_thermalInfo_Form.Show();
            }
            else if (m_EZPstatus.m_thermalInfo_Form.GetHibernate())
            {
                m_EZPstatus.m_thermalInfo_Form.SetHibernate(false);
            }
            m_EZPstatus.m_thermalInfo_Form.Focus();
            this.ResumeLayout();
        }

        private void Paper_PaperStatusIcon48x48_UC_Click(object sender, System.EventArgs e)
        {
            // Pop up window for paper info
            this.SuspendLayout();
            // Same reuse and centring as the other pop-ups, here for the paper form.
            if (m_EZPstatus.m_paperInfo_Form == null || m_EZPstatus.m_paperInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_paperInfo_Form = new PaperInfo_Form(m_EZPstatus);
                m_EZPstatus.m_paperInfo_Form.TopMost = false;
                m_EZPstatus.m_paperInfo_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_paperInfo_Form.StartPosition = FormStartPosition.Manual;
                m_EZPstatus.m_paperInfo_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                m_EZPstatus.m_paperInfo_Form.Location = new System.Drawing.Point(
                       this.Location.X + (Size.Width - m_EZPstatus.m_paperInfo_Form.Size.Width) / 2,
                       this.Location.Y + (this.Size.Height
                                        - m_EZPstatus.m_paperInfo_Form.Size.Height) / 2 + 15);
                m_EZPstatus.m_paperInfo_Form.Show();
            }

            m_EZPstatus.m_paperInfo_Form.Focus();
            this.ResumeLayout();
        }

        private void FoamPlate_plateStatusIcon48x48_UC_Click(object sender, System.EventArgs e)
        {
            // Pop up window for plate info
            this.SuspendLayout();
            // Same reuse and centring as the other pop-ups, here for the plate form.
            if (m_EZPstatus.m_plateInfo_Form == null || m_EZPstatus.m_plateInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_plateInfo_Form = new PlateInfo_Form(m_EZPstatus);
                m_EZPstatus.m_plateInfo_Form.TopMost = false;
                m_EZPstatus.m_plateInfo_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_plateInfo_Form.StartPosition = FormStartPosition.Manual;
                m_EZPstatus.m_plateInfo_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                m_EZPstatus.m_plateInfo_Form.Location = new System.Drawing.Point(
                       this.Location.X + (Size.Width - m_EZPstatus.m_plateInfo_Form.Size.Width) / 2,
                       this.Location.Y + (this.Size.Height
                                        - m_EZPstatus.m_plateInfo_Form.Size.Height) / 2 + 15);
                m_EZPstatus.m_plateInfo_Form.Show();
            }
            m_EZPstatus.m_plateInfo_Form.Focus();
            this.ResumeLayout();
        }

        private void GoBackSubMenu1_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            // Hides the sub-menu and lowers the menu level. The engineering-mode change in
            // UpdateJobRunningState also calls this method with null arguments.
            m_menuLevel--;
            JobRunningStateSubMenu1_panel.Visible = false;
        }

        #endregion

        //=========================================================================
        // Sub-menue 
        private void JobPause_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            // The button is disabled at once to block repeated taps. The next update re-enables it
            // from GetSystemJobPauseAllowed.
            PauseJob_iconClickable_UC.Enabled = false;

            m_EZPstatus.CmdJobPause();
        }

        private void ResumeJob_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            // Same pattern as pause: disabled now and re-evaluated on the next update.
            ResumeJob_iconClickable_UC.Enabled = false;
            
            m_EZPstatus.CmdJobResume();
        }

        private void TerminateJobCallback(bool confirmed)
        {
            // Called by the confirmation form with the user's answer. Only a confirmed answer
            // sends the terminate command and disables the job action buttons until the next
            // update re-evaluates them.
            if (confirmed)
            {
                m_EZPstatus.CmdJobTerminate();
                PauseJob_iconClickable_UC.Enabled = false;
                ResumeJob_iconClickable_UC.Enabled = false;
                TerminateJob_iconClickable_UC.Enabled = false;
                OpenCover_iconClickable_UC.Enabled = false;
            }
        }

        private void TerminateJob_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            // Only one confirmation window at a time. Another tap just raises and focuses the open
            // one (a state change may have put this screen over it; Mono's Focus does not raise).
            if (m_confirmTerminateJob == null || m_confirmTerminateJob.IsDisposed)
            {
                // The dialog receives TerminateJobCallback. Termination happens only through that
                // callback, never directly in this handler.
                this.SuspendLayout();

                // query user
                m_confirmTerminateJob = new UserConfirm_Form(m_EZPstatus,
                                                            UserConfirm_Form.QueryKind_t.JobTermination,
                                                            TerminateJobCallback);

                // Placed with the same centring and 15-pixel downward offset as the other pop-ups.
                m_confirmTerminateJob.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_confirmTerminateJob.StartPosition = FormStartPosition.Manual;
                m_confirmTerminateJob.FormBorderStyle = FormBorderStyle.FixedDialog;
                m_confirmTerminateJob.Location = new System.Drawing.Point(
                    this.Location.X + (this.Size.Width - m_confirmTerminateJob.Size.Width) / 2,
                    this.Location.Y + (this.Size.Height - m_confirmTerminateJob.Size.Height) / 2 + 15);
                m_confirmTerminateJob.Show();
                this.ResumeLayout();
            }
            // Runs for both a new and an existing dialog, so a repeated tap brings the open dialog
            // back on top.
            m_confirmTerminateJob.BringToFront();
            m_confirmTerminateJob.Focus();
        }

        private void FinishJob_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            // Acts only while Finish is enabled. It disables the other job buttons, re-checks
            // cover permission, then sends the finish command.
            if (FinishJob_iconClickable_UC.Enabled)
            {
                PauseJob_iconClickable_UC.Enabled = false;
                ResumeJob_iconClickable_UC.Enabled = false;
                TerminateJob_iconClickable_UC.Enabled = false;
                FinishJob_iconClickable_UC.Enabled = false;
                OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();

                m_EZPstatus.CmdJobFinish();
            }
        }

        private void OpenCover_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            // Disabled until the next update checks GetSystemCoverOpenAllowed again.
            OpenCover_iconClickable_UC.Enabled = false;

            m_EZPstatus.CmdCoverOpen();
        }

        private void MoreInfo_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            // The designer places the sub-menu at y 280. It is moved to (0,0) and raised so it
            // covers the main menu panel.
            m_menuLevel++;
            JobRunningStateSubMenu1_panel.Location = new System.Drawing.Point(0, 0);
            JobRunningStateSubMenu1_panel.BringToFront();
            JobRunningStateSubMenu1_panel.Visible = true;
        }

        #region printhead button functions
        //-------------------------------------------------------------------------
        private void ShowPrintheadInfoForm(JetKind_t whichJet, bool infoOnly)
        {
            // Pop new window for detailed printhead information

            this.SuspendLayout();
            // The printhead info form is shared for both jets. A hibernated instance is woken with
            // the requested jet and mode and reloads its data. A form that is open and not
            // hibernating keeps its current jet and is only focused.
            if (m_EZPstatus.m_printheadInfo_Form == null || m_EZPstatus.m_printheadInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_printheadInfo_Form = new PrintheadInfo_Form(m_EZPstatus, whichJet, infoOnly);
                m_EZPstatus.m_printheadInfo_Form.TopMost = false;
                m_EZPstatus.m_printheadInfo_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_printheadInfo_Form.StartPosition = FormStartPosition.Manual;
                m_EZPstatus.m_printheadInfo_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                m_EZPstatus.m_printheadInfo_Form.Location = new System.Drawing.Point(
                       this.Location.X + (this.Size.Width - m_EZPstatus.m_printheadInfo_Form.Size.Width) / 2,
                       this.Location.Y + (this.Size.Height
                                        - m_EZPstatus.m_printheadInfo_Form.Size.Height) / 2 + 15);
                m_EZPstatus.m_printheadInfo_Form.Show();
            }
            else if (m_EZPstatus.m_printheadInfo_Form.GetHibernate())
            {
                m_EZPstatus.m_printheadInfo_Form.SetHibernate(false, whichJet, infoOnly);
                m_EZPstatus.m_printheadInfo_Form.UpdateAllData();
            }
            m_EZPstatus.m_printheadInfo_Form.Focus();
            this.ResumeLayout();
        }

        // Pop new window for printhead diagnostics
        public void ShowPrintheadMaintenanceForm(JetKind_t whichJet)
        {
            this.SuspendLayout();
            // Same reuse rules as the info form, for the maintenance form and a single jet choice.
            if (m_EZPstatus.m_printheadMaint_Form == null || m_EZPstatus.m_printheadMaint_Form.IsDisposed)
            {
                m_EZPstatus.m_printheadMaint_Form = new PrintheadMaintenance_Form(m_EZPstatus, whichJet);
                m_EZPstatus.m_printheadMaint_Form.TopMost = false;
                m_EZPstatus.m_printheadMaint_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_printheadMaint_Form.StartPosition = FormStartPosition.Manual;
                m_EZPstatus.m_printheadMaint_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                m_EZPstatus.m_printheadMaint_Form.Location = new System.Drawing.Point(
                       this.Location.X + (this.Size.Width - m_EZPstatus.m_printheadMaint_Form.Size.Width) / 2,
                       this.Location.Y + (this.Size.Height
                                        - m_EZPstatus.m_printheadMaint_Form.Size.Height) / 2 + 15);
                m_EZPstatus.m_printheadMaint_Form.Show();
            }
            else if (m_EZPstatus.m_printheadMaint_Form.GetHibernate())
            {
                m_EZPstatus.m_printheadMaint_Form.SetHibernate(false, whichJet);
                m_EZPstatus.m_printheadMaint_Form.UpdateAllData();
            }
            m_EZPstatus.m_printheadMaint_Form.Focus();
            this.ResumeLayout();
        }

        //-------------------------------------------------------------------------
        private void Printheads_PrintheadStatusIcon48x48_UC_Click(object sender, System.EventArgs e)
        {
            // The status icon opens info-only mode for the jet the user last selected.
            JetKind_t whichJetSelected = m_jetDevices.GetUserSelectedJet();
            ShowPrintheadInfoForm(whichJetSelected, true);
        }

        private void PrintheadInfoBuild_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            // Sub-menu buttons open the full, not info-only, view for a fixed jet.
            ShowPrintheadInfoForm(JetKind_t.JetBld, false);
        }

        private void PrintheadInfoSupport_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            ShowPrintheadInfoForm(JetKind_t.JetSpt, false);
        }

        /// <summary>
        /// Opens maintenance for the user-selected jet.
        /// </summary>
        private void PrintheadMaint_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            JetKind_t whichJetSelected = m_jetDevices.GetUserSelectedJet();
            ShowPrintheadMaintenanceForm(whichJetSelected);
        }

        #endregion

        #region other submenue functions
        //-------------------------------------------------------------------------
        private void ThermalMaint_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            // Pop up window for thermal info
            this.SuspendLayout();
            // Same behaviour as the thermal status icon handler, including the wake-up of a
            // hibernated form.
            if (m_EZPstatus.m_thermalInfo_Form == null || m_EZPstatus.m_thermalInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_thermalInfo_Form = new TemperatureInfo_Form(m_EZPstatus);
                m_EZPstatus.m_thermalInfo_Form.TopMost = false;
                m_EZPstatus.m_thermalInfo_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_thermalInfo_Form.StartPosition = FormStartPosition.Manual;
                m_EZPstatus.m_thermalInfo_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                m_EZPstatus.m_thermalInfo_Form.Location = new System.Drawing.Point(
                       this.Location.X + (Size.Width - m_EZPstatus.m_thermalInfo_Form.Size.Width) / 2,
                       this.Location.Y + (this.Size.Height
                                        - m_EZPstatus.m_thermalInfo_Form.Size.Height) / 2 + 15);
                m_EZPstatus.m_thermalInfo_Form.Show();
            }
            else if (m_EZPstatus.m_thermalInfo_Form.GetHibernate())
            {
                m_EZPstatus.m_thermalInfo_Form.SetHibernate(false);
            }
            m_EZPstatus.m_thermalInfo_Form.Focus();
            this.ResumeLayout();
        }

        private void Cutback_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            this.SuspendLayout();
            // The cutback form is owned by this form, not stored on EZPstatus, and HibernateForm
            // disposes it. Focus is given only when a new form is created.
            if (m_jobCutback_Form == null || m_jobCutback_Form.IsDisposed)
            {
                m_jobCutback_Form = new JobCutback_Form(m_EZPstatus);
                m_jobCutback_Form.TopMost = false;
                m_jobCutback_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_jobCutback_Form.StartPosition = FormStartPosition.Manual;
                m_jobCutback_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                m_jobCutback_Form.Location = new System.Drawing.Point(
                       this.Location.X + (Size.Width - m_jobCutback_Form.Size.Width) / 2,
                       this.Location.Y + (this.Size.Height
                                        - m_jobCutback_Form.Size.Height) / 2 + 15);
                m_jobCutback_Form.Show();
                m_jobCutback_Form.Focus();
            }
            this.ResumeLayout();
        }

        private void ModelJob_jobStatusIcon48x48_UC_Click(object sender, System.EventArgs e)
        {
            // Pop up window for job info
            this.SuspendLayout();
            // Same reuse and centring as the other pop-ups, here for the job info form.
            if (m_EZPstatus.m_jobInfo_Form == null || m_EZPstatus.m_jobInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_jobInfo_Form = new JobInfo_Form(m_EZPstatus);
                m_EZPstatus.m_jobInfo_Form.TopMost = false;
                m_EZPstatus.m_jobInfo_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_jobInfo_Form.StartPosition = FormStartPosition.Manual;
                m_EZPstatus.m_jobInfo_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                m_EZPstatus.m_jobInfo_Form.Location = new System.Drawing.Point(
                      this.Location.X + (Size.Width - m_EZPstatus.m_jobInfo_Form.Size.Width) / 2,
                      this.Location.Y + (this.Size.Height
                                       - m_EZPstatus.m_jobInfo_Form.Size.Height) / 2 + 15);
                m_EZPstatus.m_jobInfo_Form.Show();
            }
            m_EZPstatus.m_jobInfo_Form.Focus();
            this.ResumeLayout();
        }

        private void TankInfo_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            this.SuspendLayout();

            // The pressure-system form is used only when both tanks use pressure-differential
            // detection. Any other mix opens the standard tank info form.
            bool tankPressureSystem =
                m_tankDevices.GetLevelDetectionMethod(MaterialKind_t.BuildMaterial)
                == TankDevices.LevelDetectionMethod_t.LDM_PressureDifferential
              && m_tankDevices.GetLevelDetectionMethod(MaterialKind_t.SupportMaterial)
                 == TankDevices.LevelDetectionMethod_t.LDM_PressureDifferential;

            if (tankPressureSystem)
            {
                if (m_EZPstatus.m_tankInfoPressureSystem_Form == null ||
                    m_EZPstatus.m_tankInfoPressureSystem_Form.IsDisposed)
                {
                    m_EZPstatus.m_tankInfoPressureSystem_Form = new TankInfoPressureSystem_Form(m_EZPstatus);
                    m_EZPstatus.m_tankInfoPressureSystem_Form.TopMost = false;
                    m_EZPstatus.m_tankInfoPressureSystem_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                    m_EZPstatus.m_tankInfoPressureSystem_Form.StartPosition = FormStartPosition.Manual;
                    m_EZPstatus.m_tankInfoPressureSystem_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                    m_EZPstatus.m_tankInfoPressureSystem_Form.Location = new System.Drawing.Point(
                           this.Location.X + (Size.Width - m_EZPstatus.m_tankInfoPressureSystem_Form.Size.Width) / 2,
                           this.Location.Y + (this.Size.Height
                                            - m_EZPstatus.m_tankInfoPressureSystem_Form.Size.Height) / 2 + 15);
                    m_EZPstatus.m_tankInfoPressureSystem_Form.Show();

                }
                m_EZPstatus.m_tankInfoPressureSystem_Form.Focus();
            }
            else
            {
                if (m_EZPstatus.m_tankInfo_Form == null || m_EZPstatus.m_tankInfo_Form.IsDisposed)
                {
                    m_EZPstatus.m_tankInfo_Form = new TankInfo_Form(m_EZPstatus);
                    m_EZPstatus.m_tankInfo_Form.TopMost = false;
                    m_EZPstatus.m_tankInfo_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                    m_EZPstatus.m_tankInfo_Form.StartPosition = FormStartPosition.Manual;
                    m_EZPstatus.m_tankInfo_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                    m_EZPstatus.m_tankInfo_Form.Location = new System.Drawing.Point(
                           this.Location.X + (Size.Width - m_EZPstatus.m_tankInfo_Form.Size.Width) / 2,
                           this.Location.Y + (this.Size.Height
                                            - m_EZPstatus.m_tankInfo_Form.Size.Height) / 2 + 15);
                    m_EZPstatus.m_tankInfo_Form.Show();

                }
                m_EZPstatus.m_tankInfo_Form.Focus();
            }
            this.ResumeLayout();
        }

        private void CameraMaint_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            this.SuspendLayout();
            // Same reuse and centring as the other pop-ups, here for the camera form. Load hides
            // this button.
            if (m_EZPstatus.m_cameraMaint_Form == null || m_EZPstatus.m_cameraMaint_Form.IsDisposed)
            {
                m_EZPstatus.m_cameraMaint_Form = new CameraMaint_Form(m_EZPstatus);
                m_EZPstatus.m_cameraMaint_Form.TopMost = false;
                m_EZPstatus.m_cameraMaint_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_cameraMaint_Form.StartPosition = FormStartPosition.Manual;
                m_EZPstatus.m_cameraMaint_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                m_EZPstatus.m_cameraMaint_Form.Location = new System.Drawing.Point(
                       this.Location.X + (Size.Width - m_EZPstatus.m_cameraMaint_Form.Size.Width) / 2,
                       this.Location.Y + (this.Size.Height
                                        - m_EZPstatus.m_cameraMaint_Form.Size.Height) / 2 + 15);
                m_EZPstatus.m_cameraMaint_Form.Show();
            }
            m_EZPstatus.m_cameraMaint_Form.Focus();
            this.ResumeLayout();
        }

        private void FunctionalTest_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            this.SuspendLayout();
            // Same reuse and centring as the other pop-ups. The button is enabled only while
            // paused.
            if (m_EZPstatus.m_functionalTest_Form == null || m_EZPstatus.m_functionalTest_Form.IsDisposed)
            {
                m_EZPstatus.m_functionalTest_Form = new FunctionalTest_Form(m_EZPstatus);
                m_EZPstatus.m_functionalTest_Form.TopMost = false;
                m_EZPstatus.m_functionalTest_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_functionalTest_Form.StartPosition = FormStartPosition.Manual;
                m_EZPstatus.m_functionalTest_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                m_EZPstatus.m_functionalTest_Form.Location = new System.Drawing.Point(
                       this.Location.X + (Size.Width - m_EZPstatus.m_functionalTest_Form.Size.Width) / 2,
                       this.Location.Y + (this.Size.Height
                                        - m_EZPstatus.m_functionalTest_Form.Size.Height) / 2 + 15);
                m_EZPstatus.m_functionalTest_Form.Show();
            }
            m_EZPstatus.m_functionalTest_Form.Focus();
            this.ResumeLayout();
        }

        #endregion

        #region contins logs retrieval
        private void OneTouchLogRetrieval_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            // Sends the log retrieval command with argument 1. Its enable comes from
            // GetOneTouchLogRetrievalAllowed on each update.
            m_EZPstatus.CmdOneTouchLogRetrieval(1);
        }

        private void SteeringWheelRequest_pictureBox_Click(object sender, System.EventArgs e)
        {
            // Simulation-only control. The icon is visible only in simulation mode on narrow
            // screens.
            m_printerStatus.RequestSteeringWheel_sim();
        }
        #endregion

        private void About_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            // Pop up window for About
            this.SuspendLayout();
            // Same reuse and centring as the other pop-ups, here for the about form.
            if (m_EZPstatus.m_aboutSystem_Form == null || m_EZPstatus.m_aboutSystem_Form.IsDisposed)
            {
                m_EZPstatus.m_aboutSystem_Form = new AboutSystem_Form(m_EZPstatus);
                m_EZPstatus.m_aboutSystem_Form.TopMost = false;
                m_EZPstatus.m_aboutSystem_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_aboutSystem_Form.StartPosition = FormStartPosition.Manual;
                m_EZPstatus.m_aboutSystem_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                m_EZPstatus.m_aboutSystem_Form.Location = new System.Drawing.Point(
                       this.Location.X + (Size.Width - m_EZPstatus.m_aboutSystem_Form.Size.Width) / 2,
                       this.Location.Y + (this.Size.Height
                                        - m_EZPstatus.m_aboutSystem_Form.Size.Height) / 2 + 15);
                m_EZPstatus.m_aboutSystem_Form.Show();
            }
            m_EZPstatus.m_aboutSystem_Form.Focus();
            this.ResumeLayout();
        }

        private void HiddenFeatureActivation_pictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Press and release on the hidden picture box set the engineering-mode trigger count
            // to 1 and back to 0. Any resulting mode change reaches this form through
            // GetEngineeringMode on the next update.
            m_EZPstatus.GetPrinterStatus().SetEngineeringModeTriggerCount(1);
        }

        private void HiddenFeatureActivation_pictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            m_EZPstatus.GetPrinterStatus().SetEngineeringModeTriggerCount(0);
        }

        private void JobStatus_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Pop up window for Job Status
            this.SuspendLayout();
            // Same reuse and centring as the other pop-ups, here for the job status form.
            if (m_EZPstatus.m_jobStatus_Form == null || m_EZPstatus.m_jobStatus_Form.IsDisposed)
            {
                m_EZPstatus.m_jobStatus_Form = new JobStatus_Form(m_EZPstatus);
                m_EZPstatus.m_jobStatus_Form.TopMost = false;
                m_EZPstatus.m_jobStatus_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_jobStatus_Form.StartPosition = FormStartPosition.Manual;
                m_EZPstatus.m_jobStatus_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                m_EZPstatus.m_jobStatus_Form.Location = new System.Drawing.Point(
                       this.Location.X + (Size.Width - m_EZPstatus.m_jobStatus_Form.Size.Width) / 2,
                       this.Location.Y + (this.Size.Height
                                        - m_EZPstatus.m_jobStatus_Form.Size.Height) / 2 + 15);
                m_EZPstatus.m_jobStatus_Form.Show();
            }
            m_EZPstatus.m_jobStatus_Form.Focus();
            this.ResumeLayout();
        }

        private void JobRunningState_Form_GotFocus(object sender, EventArgs e)
        {
            // Each time the form gets focus, the progress bar is covered again and the five-tick
            // countdown restarts.
            ProgressBarWorkaround_panel.Visible = true;
            ProgressBarWorkaroundCount = 4;
        }

        private void GUI_networkStatusIcon60x24_UC_Click(object sender, EventArgs e)
        {
            // Toggles the GUI lockout. The icon shows the new state after the next printer status
            // update reports it.
            m_EZPstatus.CmdGUILockoutToggle();
        }

        private void Quit_button_Click(object sender, EventArgs e)
        {
            // Disabled after one tap, so the quit request is sent only once from this button.
            Quit_button.Enabled = false;
            m_EZPstatus.SetQuitGUI(true);
        }

    }
}
