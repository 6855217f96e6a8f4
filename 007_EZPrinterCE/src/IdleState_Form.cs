/*
 * Keeps the printer's idle and standby status screen in step with the printer's subsystems. The
 * Load handler fetches each subsystem once from the shared EZPstatus object and lays the icons out
 * for the machine kind. IdleStateUpdate relies on those cached references, so it needs the form to
 * have loaded before it is first called. Each call redraws an icon only when its subsystem reports
 * changed data through a counter that this form owns, while the ready icon, the wake icon and the
 * debug panel are re-evaluated on every call. The click handlers open or refocus info forms that
 * are shared through fields on EZPstatus, so each kind of form exists only once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// Status screen for Idle_st and Standby_st. Status fields are written only in IdleStateUpdate.
    /// In Standby the wake icon sends the wake command.
    /// </summary>
    public partial class IdleState_Form : Form
    {
        /// <summary>
        /// Every other reference below is taken from this object in the Load handler, so they stay
        /// null until the form has loaded.
        /// </summary>
        private EZPstatus m_EZPstatus;
        private CarriageDevice m_carriageDevice;
        private CameraDevice m_cameraDevice;
        private CutterVacuumDevices m_cutterVacuumDevices;
        private PaperDevice m_paperDevice;
        private PlateDevice m_plateDevice;
        private PrinterStatus m_printerStatus;
        private JetDevices m_jetDevices;
        private JobModel m_jobModel;
        private TableDevice m_tableDevice;
        private TankDevices m_tankDevices;
        private ThermalDevices m_thermalDevices;
        /// <summary>
        /// Set by HibernateForm and cleared by the next IdleStateUpdate, which also makes the form
        /// visible again, so any update wakes a hibernated screen.
        /// </summary>
        private bool m_hibernating;
        /// <summary>
        /// One counter per subsystem, each passed by ref to that subsystem's GetDirtyData. Each
        /// counter belongs to this form alone, so sharing one between two subsystems or two screens
        /// would mix up their change tracking.
        /// </summary>
        private uint m_carriageDirtyDataCount;
        private uint m_jetsDirtyDataCount;
        private uint m_jobDirtyDataCount;
        private uint m_plateDirtyDataCount;
        private uint m_thermalDirtyDataCount;
        private uint m_tankDirtyDataCount;
        /// <summary>
        /// Counts IdleStateUpdate calls, not time, and settles at -1.
        /// </summary>
        private int m_iconReenableTimer;
        /// <summary>
        /// Null only until the first job refresh. The null value forces that first refresh even
        /// when the job model reports nothing dirty. After that it holds the last name shown, with
        /// "" for none.
        /// </summary>
        private string m_jobNameLast;
        /// <summary>
        /// "Awakening system" notice, shown from the wake click until the printer leaves Standby.
        /// </summary>
        private UserNotice_Form m_wakeNotice;

        // -----------------------------------------------------------------------
        // Constructors
        // -----------------------------------------------------------------------
        public IdleState_Form(EZPstatus EZPstatus    // Overall status of the printer
                              )
        {
            // Runs before the size is set, so the screen size replaces the designer's 492x286
            // client size.
            InitializeComponent();
            m_EZPstatus = EZPstatus;
            base.Size = m_EZPstatus.GetPrimaryScreenSize();     // Full-size on the screen we're running on
        }

        // -----------------------------------------------------------------------
        // FormLoad - Happens before the form is shown for the first time
        // -----------------------------------------------------------------------
        private void IdleState_Form_Load(object sender, System.EventArgs e)
        {
            // Layout is held from here to ResumeLayout at the end of the handler, so the icon
            // moves below cause a single relayout.
            this.SuspendLayout();

            // Have each sub-system give us quick references
            m_printerStatus = m_EZPstatus.GetPrinterStatus();
            m_cameraDevice = m_EZPstatus.GetCameraDevice();
            m_cutterVacuumDevices = m_EZPstatus.GetCutterVacuumDevices();
            m_carriageDevice = m_EZPstatus.GetCarriageDevice();
            m_jetDevices = m_EZPstatus.GetJetDevices();
            m_paperDevice = m_EZPstatus.GetPaperDevice();
            m_plateDevice = m_EZPstatus.GetPlateDevice();
            m_jobModel = m_EZPstatus.GetJobModel();
            m_tableDevice = m_EZPstatus.GetTableDevice();
            m_tankDevices = m_EZPstatus.GetTankDevices();
            m_thermalDevices = m_EZPstatus.GetThermalDevices();

            // Counters and the timer are reset here rather than in the constructor. What the first
            // GetDirtyData call makes of a zero counter is decided by each subsystem.
            m_carriageDirtyDataCount = 0;
            m_jetsDirtyDataCount = 0;
            m_jobDirtyDataCount = 0;
            m_plateDirtyDataCount = 0;
            m_thermalDirtyDataCount = 0;
            m_tankDirtyDataCount = 0;
            // Zero makes the first update recompute the wake icon's Enabled state at once (0
            // becomes -1).
            m_iconReenableTimer = 0;
            m_jobNameLast = null;

            // The job icon needs the machine kind before any job status is pushed to it in
            // IdleStateUpdate.
            ModelJob_jobStatusIcon48x48_UC.SetMachineKind(m_EZPstatus.GetMachineSpecs().GetMachineKind());

            // If we aren't an AIO
            if (m_EZPstatus.GetMachineSpecs().IsThisPrinterAnAIO() == false)
            {
                // Hide the tank icon
                TankStatus48x48_UC.Visible = false;
            }
            else
            {
                // Space things out a bit
                TankStatus48x48_UC.Location =                new Point(TankStatus48x48_UC.Location.X + 50,                TankStatus48x48_UC.Location.Y);
                // Every icon from the tank rightward moves 50 px right to make room for the tank
                // icon. For example, the tank goes from x 21 to 71, the thermal icon from 87 to
                // 137, support from 141 to 191, build from 213 to 263, plate from 285 to 335 and
                // the carriage from 357 to 407. The job icon and the job name label stay where
                // they are.
                SystemTemps_thermalStatusIcon30x48_UC.Location = new Point(SystemTemps_thermalStatusIcon30x48_UC.Location.X + 50, SystemTemps_thermalStatusIcon30x48_UC.Location.Y);
                JetSupport_PrintheadStatusIcon48x48_UC.Location = new Point(JetSupport_PrintheadStatusIcon48x48_UC.Location.X + 50, JetSupport_PrintheadStatusIcon48x48_UC.Location.Y);
                JetBuild_PrintheadStatusIcon48x48_UC.Location =  new Point(JetBuild_PrintheadStatusIcon48x48_UC.Location.X + 50,  JetBuild_PrintheadStatusIcon48x48_UC.Location.Y);
                plateStatusIcon48x48_UC.Location =               new Point(plateStatusIcon48x48_UC.Location.X + 50,               plateStatusIcon48x48_UC.Location.Y);
                Carriage_carriageStatusIcon48x48_UC.Location =   new Point(Carriage_carriageStatusIcon48x48_UC.Location.X + 50,   Carriage_carriageStatusIcon48x48_UC.Location.Y);
            }

            this.ResumeLayout();
        }   // IdleState_Form_Load

        // -----------------------------------------------------------------------
        // Hibernate - Change from visible to invisible
        // -----------------------------------------------------------------------
        public void HibernateForm()
        {
            // Hiding alone keeps the form and its state alive; IdleStateUpdate brings it back.
            this.Visible = false;
            m_hibernating = true;
            // The notice is closed here so it does not float over other screens while this one is
            // hidden.
            CloseWakeNotice();

            // Zero makes the very next update recompute the wake icon's Enabled state.
            m_iconReenableTimer = 0;
        }   // HibernateForm

        // -----------------------------------------------------------------------
        // CloseOutForm - Get ready to destroy parent menu
        // -----------------------------------------------------------------------
        public void CloseOutForm()
        {
            // The notice is closed first because it is a separate MDI child that would otherwise
            // outlive this form.
            CloseWakeNotice();
            this.Close();
            base.Dispose();
        }   // CloseOutForm

        /// <summary>
        /// Closes the wake notice if one exists. The field is always cleared afterwards, so the
        /// next wake click builds a fresh notice and the ready icon goes back from Awaken to
        /// Standby.
        /// </summary>
        private void CloseWakeNotice()
        {
            if (m_wakeNotice != null)
            {
                // A notice closed by other means is already disposed, and CloseOutForm is not
                // called on it again.
                if (!m_wakeNotice.IsDisposed)
                {
                    m_wakeNotice.CloseOutForm();
                }
                m_wakeNotice = null;
            }
        }

        // -----------------------------------------------------------------------
        // IdleStateUpdate - Change screen depending on the state, Idle or Standby
        // -----------------------------------------------------------------------
        public void IdleStateUpdate(PrinterStatus.PrinterState_t systemState)
        {
            // Any state other than Standby_st, Idle_st included, counts as awake here.
            bool inStandby = (systemState == PrinterStatus.PrinterState_t.Standby_st);

            // The wake icon is shown only in Standby. After a click it stays disabled for seven
            // updates and is re-evaluated on the eighth.
            if (m_iconReenableTimer >= 0) { m_iconReenableTimer--; }
            // Visibility is written only on change, to avoid needless repaints on every update.
            if (Wake_iconClickable_UC.Visible != inStandby)
            {
                Wake_iconClickable_UC.Visible = inStandby;
            }
            if (m_iconReenableTimer <= 0)
            {
                // Each evaluation recomputes Enabled from scratch. So once the timer has run out,
                // the icon follows the state: in Idle it is disabled, and in Standby it is enabled
                // only while EZPstatus allows waking.
                Wake_iconClickable_UC.Enabled = inStandby && m_EZPstatus.GetSystemWakeAllowed();
            }
            // The system is awake: the "awakening" notice has done its job.
            if (!inStandby)
            {
                // Runs before the ready icon is chosen below, so the Awaken icon never shows once
                // the state has left Standby.
                CloseWakeNotice();
            }

            if (m_hibernating)
            {
                m_hibernating = false;
                // Brought to front before being shown, so it appears above other MDI children.
                this.BringToFront();
                this.Visible = true;
            }

            // Job name and status, if something on its dashboard is changed.
            if (m_jobModel.GetDirtyData(ref m_jobDirtyDataCount) || m_jobNameLast == null)
            {
                // The status and MiniStatus are pushed on every dirty report, but the label text
                // changes only when the name itself changes.
                ModelJob_jobStatusIcon48x48_UC.SetJobStatus(m_jobModel.GetJobState());
                ModelJob_jobStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
                // A null name is turned into "", so m_jobNameLast never goes back to null and the
                // forced first refresh happens only once.
                string jobName = m_jobModel.GetJobName() ?? "";
                if (m_jobNameLast != jobName)
                {
                    m_jobNameLast = jobName;
                    // An empty name shows "No job loaded" instead of a blank label.
                    JobName_label.Text = (jobName.Length == 0) ? "No job loaded" : jobName;
                }
            }

            // Handle thermal icon updates, if something on its dashboard is changed.
            if (m_thermalDevices.GetDirtyData(ref m_thermalDirtyDataCount))
            {
                // A single combined status for all thermal devices decides both the picture and
                // the alarm flags.
                ThermalDevices.ThermalStatus_t anyThermalStatus = m_thermalDevices.GetAnyThermalStatus();
                // Normal and OutOfRange count as no fault, as on the job waiting screen.
                bool thermalFaultActive = !(ThermalDevices.ThermalStatus_t.ThermalDeviceOK == anyThermalStatus || ThermalDevices.ThermalStatus_t.ThermalOutOfRange == anyThermalStatus);
                // Stabilizing is not excluded in the test above, so it raises the warning and the
                // blink just as the fault states do. ThermalDeviceOK and any status not listed in
                // the switch fall to ThermalNormal.
                ThermalStatusIcon30x48_UC.ThermalStatus_t updatedStatus;
                switch (anyThermalStatus)
                {
                    case ThermalDevices.ThermalStatus_t.ThermalOutOfRange: updatedStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalBeyondRange; break;
                    case ThermalDevices.ThermalStatus_t.ThermalFaultComm:  updatedStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultComm;  break;
                    case ThermalDevices.ThermalStatus_t.ThermalFaultOver:  updatedStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultOver;  break;
                    case ThermalDevices.ThermalStatus_t.ThermalFaultUnder: updatedStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultUnder; break;
                    case ThermalDevices.ThermalStatus_t.ThermalStabilizing:updatedStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalStablization; break;
                    default:                                               updatedStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalNormal;     break;
                }
                SystemTemps_thermalStatusIcon30x48_UC.ThermalStatus = updatedStatus;
                SystemTemps_thermalStatusIcon30x48_UC.WarningActive = thermalFaultActive;
                SystemTemps_thermalStatusIcon30x48_UC.BlinkActive = thermalFaultActive;
                SystemTemps_thermalStatusIcon30x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            }

            // Handle printhead icon updates, if something on its dashboard is changed.
            if (m_jetDevices.GetDirtyData(ref m_jetsDirtyDataCount))
            {
                // Both jets are refreshed together on a single dirty report from m_jetDevices,
                // since the two share one counter.
                JetSupport_PrintheadStatusIcon48x48_UC.SetPrintheadStatus(m_jetDevices.GetJetState(JetKind_t.JetSpt), m_jetDevices.GetJetTest(JetKind_t.JetSpt));
                // Blink follows the jet's prep activity, and the warning follows its fault flag,
                // for each jet on its own.
                JetSupport_PrintheadStatusIcon48x48_UC.BlinkActive = m_jetDevices.GetJetPrepActive(JetKind_t.JetSpt);
                JetSupport_PrintheadStatusIcon48x48_UC.WarningActive = m_jetDevices.GetJetFaulted(JetKind_t.JetSpt);
                JetSupport_PrintheadStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;

                JetBuild_PrintheadStatusIcon48x48_UC.SetPrintheadStatus(m_jetDevices.GetJetState(JetKind_t.JetBld), m_jetDevices.GetJetTest(JetKind_t.JetBld));
                JetBuild_PrintheadStatusIcon48x48_UC.BlinkActive = m_jetDevices.GetJetPrepActive(JetKind_t.JetBld);
                JetBuild_PrintheadStatusIcon48x48_UC.WarningActive = m_jetDevices.GetJetFaulted(JetKind_t.JetBld);
                JetBuild_PrintheadStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            }

            // Handle Carriage status, if something on its dashboard is changed.
            if (m_carriageDevice.GetDirtyData(ref m_carriageDirtyDataCount))
            {
                // The carriage icon is shown only while a carriage fault is active.
                Carriage_carriageStatusIcon48x48_UC.Visible = m_carriageDevice.GetCarriageFaultActive();
                // State, blink and warning are still updated while the icon is hidden, so it shows
                // current data the moment a fault makes it visible.
                Carriage_carriageStatusIcon48x48_UC.SetCarriageStatus(m_carriageDevice.GetCarriageState());
                Carriage_carriageStatusIcon48x48_UC.BlinkActive = m_carriageDevice.GetCarriageHoming();
                Carriage_carriageStatusIcon48x48_UC.WarningActive = m_carriageDevice.GetCarriageFaultActive();
                Carriage_carriageStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            }

            // The plate icon has no blink or warning handling; it shows the plate state only.
            if (m_plateDevice.GetDirtyData(ref m_plateDirtyDataCount))
            {
                plateStatusIcon48x48_UC.SetPlateStatus(m_plateDevice.GetPlateState());
                plateStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            }

            // Tank display, AIO printers only (Load hides the icon on the others).
            if (m_EZPstatus.GetMachineSpecs().IsThisPrinterAnAIO() && m_tankDevices.GetDirtyData(ref m_tankDirtyDataCount))
            {
                // An empty tank of either material wins over everything else: the icon asks for
                // user intervention and the mini status goes to fault.
                if (m_tankDevices.GetMaterialLevel(MaterialKind_t.BuildMaterial) == TankDevices.MaterialLevel_t.LevelEmpty ||
                    m_tankDevices.GetMaterialLevel(MaterialKind_t.SupportMaterial) == TankDevices.MaterialLevel_t.LevelEmpty)
                {
                    TankStatus48x48_UC.TankLevel = TankStatusIcon48x48_UC.TankLevel_t.UserIntervention;
                    TankStatus48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusFault;
                }
                else if (m_tankDevices.GetMaterialLevel(MaterialKind_t.BuildMaterial) <= TankDevices.MaterialLevel_t.LevelLow ||
                         m_tankDevices.GetMaterialLevel(MaterialKind_t.SupportMaterial) <= TankDevices.MaterialLevel_t.LevelLow)
                {
                    TankStatus48x48_UC.TankLevel = TankStatusIcon48x48_UC.TankLevel_t.LevelSystemBusy;
                    TankStatus48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusCaution;
                }
                else
                {
                    TankStatus48x48_UC.TankLevel = TankStatusIcon48x48_UC.TankLevel_t.LevelSystemBusy;
                    TankStatus48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusOK;
                }
            }

            // Ready icon: chosen by first match, in this order: no controller link, table moving,
            // standby, cover failed to open, fault or user interaction, caution, ready.
            bool readyStatus_Blink = false;
            ReadyStatus_48x48_UC.ReadyStatus_t readyStatus_icon;
            // In simulation mode a missing controller link is ignored, and the remaining checks
            // decide the icon.
            if (m_printerStatus.GetSSIctrlCommState() != PrinterStatus.CommState_t.Connected && !m_EZPstatus.GetSimulationMode())
            {
                readyStatus_icon = ReadyStatus_48x48_UC.ReadyStatus_t.NotConnectedIcon;
            }
            else if (m_tableDevice.GetTableInMotion())
            {
                // Any motion state other than up or down, while the table reports motion, shows
                // the home icon.
                if (m_tableDevice.GetTableState() == TableDevice.TableState_t.TableMovingUp)
                    readyStatus_icon = ReadyStatus_48x48_UC.ReadyStatus_t.TableUpIcon;
                else if (m_tableDevice.GetTableState() == TableDevice.TableState_t.TableMovingDown)
                    readyStatus_icon = ReadyStatus_48x48_UC.ReadyStatus_t.TableDownIcon;
                else
                    readyStatus_icon = ReadyStatus_48x48_UC.ReadyStatus_t.TableHomeIcon;
                // Blink is set for table motion, a failed cover opening and fault or interaction;
                // otherwise it stays false.
                readyStatus_Blink = true;
            }
            else if (inStandby)
            {
                // Table motion is checked first, so a moving table hides the standby icon. While a
                // wake notice is open, the Awaken icon replaces Standby.
                readyStatus_icon = (m_wakeNotice != null) ? ReadyStatus_48x48_UC.ReadyStatus_t.AwakenIcon : ReadyStatus_48x48_UC.ReadyStatus_t.StandbyIcon;
            }
            else if (m_printerStatus.GetCoverState() == PrinterStatus.CoverState_t.CoverFailedToOpen)
            {
                readyStatus_icon = ReadyStatus_48x48_UC.ReadyStatus_t.CoverOpenFailedIcon;
                readyStatus_Blink = true;
            }
            else if (m_EZPstatus.GetSystemAnyFaultActive() || m_EZPstatus.GetSystemUserInteractionRequired())
            {
                readyStatus_icon = ReadyStatus_48x48_UC.ReadyStatus_t.NotReadyIcon;
                readyStatus_Blink = true;
            }
            else if (m_EZPstatus.GetSystemCautionStatus())
            {
                readyStatus_icon = ReadyStatus_48x48_UC.ReadyStatus_t.CautionIcon;
            }
            else
            {
                readyStatus_icon = ReadyStatus_48x48_UC.ReadyStatus_t.ReadyIcon;
            }
            // The icon is reassigned only when it changes, so the control is not reset on every
            // update. The blink flag below is written every time.
            if (Idle_readyStatus_48x48_UC.ReadyStatus != readyStatus_icon)
            {
                Idle_readyStatus_48x48_UC.ReadyStatus = readyStatus_icon;
            }
            Idle_readyStatus_48x48_UC.BlinkActive = readyStatus_Blink;

            // Escalating debugging
            bool DebugInfoActive = m_printerStatus.GetEngineeringMode();
            if (StatusDebug1_panel.Visible != DebugInfoActive)
            {
                StatusDebug1_panel.Visible = DebugInfoActive;
            }
            if (DebugInfoActive)
            {
                // The labels are rewritten on every update while the panel shows, without any
                // dirty check, so they always show the latest values.
                systemStateDebug_label.Text = String.Format("(system: {0})", m_printerStatus.GetSystemState());
                paperStatusDebug_label.Text = String.Format("(paper: {0})", m_paperDevice.GetPaperState());
                plateStatusDebug_label.Text = String.Format("(plate: {0} bc: {1})", m_plateDevice.GetPlateState(), m_plateDevice.GetBarcode());
                jobStatusDebug_label.Text = String.Format("(job: {0})", m_jobModel.GetJobState());
                jetBldStatusDebug_label.Text = String.Format("(jetB: {0}, {1}, {2})", m_jetDevices.BuildJet.GetJetState(), m_jetDevices.BuildJet.GetJetTest(), m_jetDevices.BuildJet.GetCalState());
                jetSptStatusDebug_label.Text = String.Format("(jetS: {0}, {1}, {2})", m_jetDevices.SupportJet.GetJetState(), m_jetDevices.SupportJet.GetJetTest(), m_jetDevices.SupportJet.GetCalState());
                tableStatusDebug_label.Text = String.Format("(table: {0} {1} {2})", m_tableDevice.GetTableState(), m_tableDevice.GetTablePosition_mils(), m_tableDevice.GetTopOfFoamPosition_mils());
                tanksStatusDebug_label.Text = String.Format("(tanks: S-{0} B-{1})", m_tankDevices.SupportTank, m_tankDevices.BuildTank);
                cameraStatusDebug_label.Text = String.Format("(camera: {0})", m_cameraDevice.GetCameraState());
                cutterVacStatusDebug_label.Text = String.Format("(cut/vac: {0}, {1})", m_cutterVacuumDevices.GetCutterStateStr(), m_cutterVacuumDevices.GetVacuumStateStr());
            }
        }   // IdleStateUpdate

        private void Wake_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            // Disabled at once so that repeated taps do not resend the command. The value 8 keeps
            // the icon disabled for seven IdleStateUpdate calls.
            Wake_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 8;
            // The command is sent before the notice is built, so the wake request does not wait on
            // the notice form.
            m_EZPstatus.CmdSystemWake();

            // Only one notice is kept. A live one is left as it is, and one that was closed
            // elsewhere (disposed) is replaced.
            if (m_wakeNotice == null || m_wakeNotice.IsDisposed)
            {
                m_wakeNotice = new UserNotice_Form(m_EZPstatus, UserNotice_Form.NoticeKind_t.ExitingStandby, null, 0);
                m_wakeNotice.DoneIconVisible = false;
                m_wakeNotice.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_wakeNotice.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                m_wakeNotice.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                // Centred over this form and then pushed 15 px down. For example, with this form
                // at (0,0) sized 480x272 and a 300x200 notice: x = (480-300)/2 = 90, y =
                // (272-200)/2 + 15 = 51. Integer division drops any odd half pixel.
                m_wakeNotice.Location = new Point((this.Location.X + (this.Size.Width - m_wakeNotice.Size.Width) / 2),
                                                  (this.Location.Y + (this.Size.Height - m_wakeNotice.Size.Height) / 2) + 15);
                m_wakeNotice.Show();
            }
        }

        /// <summary>
        /// The same pattern is used by each info form below: a form stored on EZPstatus is created
        /// only when missing or disposed, placed with the centring rule used for the wake notice,
        /// and always focused. This keeps one shared instance open across the screens that share
        /// EZPstatus.
        /// </summary>
        private void Idle_readyStatus_48x48_UC_Click(object sender, System.EventArgs e)
        {
            this.SuspendLayout();
            // IsDisposed covers a form the user has closed, since the field keeps pointing at it
            // after closing.
            if ((m_EZPstatus.m_readyStatus_Form == null) || (m_EZPstatus.m_readyStatus_Form.IsDisposed == true))
            {
                m_EZPstatus.m_readyStatus_Form = new ReadyStatus_Form(m_EZPstatus);
                m_EZPstatus.m_readyStatus_Form.TopMost = false;
                m_EZPstatus.m_readyStatus_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_readyStatus_Form.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                m_EZPstatus.m_readyStatus_Form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                m_EZPstatus.m_readyStatus_Form.Location = new Point((Location.X + (this.Size.Width - m_EZPstatus.m_readyStatus_Form.Size.Width) / 2), (Location.Y + (this.Size.Height - m_EZPstatus.m_readyStatus_Form.Size.Height) / 2) + 15);
                m_EZPstatus.m_readyStatus_Form.Show();
            }
            // Runs for both a new and an existing form, so a second tap brings the open one
            // forward.
            m_EZPstatus.m_readyStatus_Form.Focus();
            this.ResumeLayout();
        }

        private void ModelJob_jobStatusIcon48x48_UC_Click(object sender, System.EventArgs e)
        {
            this.SuspendLayout();
            // Same create-or-reuse rule as the ready form, using the job form field on EZPstatus.
            if (m_EZPstatus.m_jobInfo_Form == null || m_EZPstatus.m_jobInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_jobInfo_Form = new JobInfo_Form(m_EZPstatus);
                m_EZPstatus.m_jobInfo_Form.TopMost = false;
                m_EZPstatus.m_jobInfo_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_jobInfo_Form.StartPosition = FormStartPosition.Manual;
                m_EZPstatus.m_jobInfo_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                m_EZPstatus.m_jobInfo_Form.Location = new Point((this.Location.X + (this.Size.Width - m_EZPstatus.m_jobInfo_Form.Size.Width) / 2),
                                                                (this.Location.Y + (this.Size.Height - m_EZPstatus.m_jobInfo_Form.Size.Height) / 2) + 15);
                m_EZPstatus.m_jobInfo_Form.Show();
            }
            // Focus also applies to an existing form, so tapping again brings it forward.
            m_EZPstatus.m_jobInfo_Form.Focus();
            this.ResumeLayout();
        }

        // ------------------------------------
        // ShowPrintheadInfoForm
        // ------------------------------------
        private void ShowPrintheadInfoForm(JetKind_t whichJet)
        {
            // Passed unchanged to both the constructor and SetHibernate.
            bool isRoleJet = true;  // All Printheads are consumable.

            this.SuspendLayout();
            // Both jet icons share one printhead form. The jet choice reaches it only when it is
            // created or woken from hibernation.
            if ((m_EZPstatus.m_printheadInfo_Form == null) || (m_EZPstatus.m_printheadInfo_Form.IsDisposed == true))
            {
                m_EZPstatus.m_printheadInfo_Form = new PrintheadInfo_Form(m_EZPstatus, whichJet, isRoleJet);
                m_EZPstatus.m_printheadInfo_Form.TopMost = false;
                m_EZPstatus.m_printheadInfo_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_printheadInfo_Form.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                m_EZPstatus.m_printheadInfo_Form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                m_EZPstatus.m_printheadInfo_Form.Location = new Point((this.Location.X + (this.Size.Width - m_EZPstatus.m_printheadInfo_Form.Size.Width) / 2),
                                                                     (this.Location.Y + (this.Size.Height - m_EZPstatus.m_printheadInfo_Form.Size.Height) / 2) + 15);
                m_EZPstatus.m_printheadInfo_Form.Show();
            }
            else
            {
                // If the printhead form is hibernating, wake it up
                if (m_EZPstatus.m_printheadInfo_Form.GetHibernate() == true)
                {
                    // Waking re-targets the form to the tapped jet and then refreshes all its
                    // data. A form that is open and not hibernating only gets focus and keeps the
                    // jet it already shows.
                    m_EZPstatus.m_printheadInfo_Form.SetHibernate(false, whichJet, isRoleJet);
                    m_EZPstatus.m_printheadInfo_Form.UpdateAllData();
                }
            }
            m_EZPstatus.m_printheadInfo_Form.Focus();
            this.ResumeLayout();
        }

        private void JetSupport_PrintheadStatusIcon48x48_UC_Click(object sender, System.EventArgs e)
        {
            // Support and build icons differ only in the jet kind they pass.
            ShowPrintheadInfoForm(JetKind_t.JetSpt);
        }

        private void JetBuild_PrintheadStatusIcon48x48_UC_Click(object sender, System.EventArgs e)
        {
            ShowPrintheadInfoForm(JetKind_t.JetBld);
        }

        private void SystemTemps_thermalStatusIcon30x48_UC_Click(object sender, System.EventArgs e)
        {
            this.SuspendLayout();
            // Same create-or-reuse rule, plus the hibernation check below for an existing
            // temperature form.
            if ((m_EZPstatus.m_thermalInfo_Form == null) || (m_EZPstatus.m_thermalInfo_Form.IsDisposed == true))
            {
                m_EZPstatus.m_thermalInfo_Form = new TemperatureInfo_Form(m_EZPstatus);
                m_EZPstatus.m_thermalInfo_Form.TopMost = false;
                m_EZPstatus.m_thermalInfo_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_thermalInfo_Form.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                m_EZPstatus.m_thermalInfo_Form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                m_EZPstatus.m_thermalInfo_Form.Location = new Point((this.Location.X + (this.Size.Width - m_EZPstatus.m_thermalInfo_Form.Size.Width) / 2),
                                                                    (this.Location.Y + (this.Size.Height - m_EZPstatus.m_thermalInfo_Form.Size.Height) / 2) + 15);
                m_EZPstatus.m_thermalInfo_Form.Show();
            }
            else
            {
                // If the temperature form is hibernating, wake it up
                if (m_EZPstatus.m_thermalInfo_Form.GetHibernate() == true)
                {
                    // Unlike the printhead form, no jet is chosen here and no explicit data
                    // refresh is requested after waking.
                    m_EZPstatus.m_thermalInfo_Form.SetHibernate(false);
                }
            }
            m_EZPstatus.m_thermalInfo_Form.Focus();
            this.ResumeLayout();
        }

        private void plateStatusIcon48x48_UC_Click(object sender, System.EventArgs e)
        {
            this.SuspendLayout();
            // Same create-or-reuse rule as the ready form; an existing plate form is only focused.
            if ((m_EZPstatus.m_plateInfo_Form == null) || (m_EZPstatus.m_plateInfo_Form.IsDisposed == true))
            {
                m_EZPstatus.m_plateInfo_Form = new PlateInfo_Form(m_EZPstatus);
                m_EZPstatus.m_plateInfo_Form.TopMost = false;
                m_EZPstatus.m_plateInfo_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_plateInfo_Form.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                m_EZPstatus.m_plateInfo_Form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                m_EZPstatus.m_plateInfo_Form.Location = new Point((this.Location.X + (this.Size.Width - m_EZPstatus.m_plateInfo_Form.Size.Width) / 2),
                                                                  (this.Location.Y + (this.Size.Height - m_EZPstatus.m_plateInfo_Form.Size.Height) / 2) + 15);
                m_EZPstatus.m_plateInfo_Form.Show();
            }
            // Focus runs whether the form was just created or already open.
            m_EZPstatus.m_plateInfo_Form.Focus();
            this.ResumeLayout();
        }
    }
}
