/*
 * Shows a borderless, full-screen status page for a print job in the JobWaiting state. It shows
 * the start and finish times, a progress bar, the job name, and icons for temperatures, both
 * printheads, the carriage, the plate and, on AIO printers only, the tanks. Each call to
 * JobWaitingStateUpdate redraws only the sections whose model reports dirty data through its own
 * counter. That call also re-shows the form after HibernateForm hid it. In simulation mode a 250
 * ms timer moves the printer to paused or running. Icon clicks open or refocus detail forms shared
 * through EZPstatus, centred over this form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// Load fills every device reference that JobWaitingStateUpdate reads. Calling the update
    /// before the form has loaded would dereference null fields.
    /// </summary>
    public class JobWaitingState_Form : System.Windows.Forms.Form
    {
        // -----------------------------------------------------------------------
        // Controls
        // -----------------------------------------------------------------------
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button Pause_button;
        private System.Windows.Forms.Panel JobWaitingStateMainMenu_panel;
        /// <summary>
        /// Ticks every 250 ms. It is enabled only while simulation mode is on and the form is not
        /// hibernating; HibernateForm and CloseOutForm turn it off.
        /// </summary>
        private System.Windows.Forms.Timer SimulationTimer_timer;
        private IconClickable_UC GoBackSubMenu1_iconClickable48x48_UC;
        private IconClickable_UC PauseJob_iconClickable_UC;
        private System.Windows.Forms.Panel ScreenDelimiter1_panel;
        private ReadyStatus_48x48_UC WaitingState_readyStatus_48x48_UC;
        private PrintheadStatusIcon48x48_UC JetBuild_PrintheadStatusIcon48x48_UC;
        private ThermalStatusIcon30x48_UC SystemTemps_thermalStatusIcon30x48_UC;
        private PrintheadStatusIcon48x48_UC JetSupport_PrintheadStatusIcon48x48_UC;
        private CarriageStatusIcon48x48_UC Carriage_carriageStatusIcon48x48_UC;
        private PlateStatusIcon48x48_UC plateStatusIcon48x48_UC;
        private System.Windows.Forms.Panel StatusDebug1_panel;
        private System.Windows.Forms.Label systemStateDebug_label;
        private System.Windows.Forms.Label tanksStatusDebug_label;
        private System.Windows.Forms.Label jobStatusDebug_label;
        private System.Windows.Forms.Label tableStatusDebug_label;
        private System.Windows.Forms.Label plateStatusDebug_label;
        private System.Windows.Forms.Label jetBldStatusDebug_label;
        private System.Windows.Forms.Label paperStatusDebug_label;
        private System.Windows.Forms.Label jetSptStatusDebug_label;
        private System.Windows.Forms.Label JobName_label;
        /// <summary>
        /// Sized and placed to cover the progress bar and both time labels (x 21 to 398, y 19 to
        /// 37). ProgressBarWorkaroundCount decides when it is hidden.
        /// </summary>
        private System.Windows.Forms.Panel ProgressBarWorkaround_panel;
        private System.Windows.Forms.Label JobStartTime_label;
        private System.Windows.Forms.Label JobFinishTime_label;
        private System.Windows.Forms.ProgressBar JobProgressPct_progressBar;
        private System.Windows.Forms.Label cameraStatusDebug_label;
        private System.Windows.Forms.Label cutterVacStatusDebug_label;
        /// <summary>
        /// Hidden in Load unless the machine is an AIO. Its level and mini status are then set on
        /// every update call, not through a dirty counter.
        /// </summary>
        private TankStatusIcon48x48_UC TankStatus48x48_UC;

        // -----------------------------------------------------------------------
        // Variables
        // -----------------------------------------------------------------------
        private EZPstatus m_EZPstatus;
        /// <summary>
        /// Each device and model reference below is fetched once from EZPstatus in Load and reused
        /// on every update.
        /// </summary>
        private CableCollection m_cableCollection;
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
        /// Set by HibernateForm. The next JobWaitingStateUpdate call clears it, brings the form to
        /// the front and makes it visible again.
        /// </summary>
        private bool m_hibernating;
        /// <summary>
        /// Each counter is passed by ref to the matching model's GetDirtyData, whose result decides
        /// whether that section is redrawn. Load zeroes them; HibernateForm leaves them as they
        /// are, so a woken form resumes from its last values.
        /// </summary>
        private uint m_carriageDirtyDataCount;
        private uint m_jetsDirtyDataCount;
        private uint m_jobDirtyDataCount;
        private uint m_plateDirtyDataCount;
        private uint m_thermalDirtyDataCount;
        private uint m_tankDirtyDataCount;
        /// <summary>
        /// Counts down once per JobWaitingStateUpdate call. While it is above zero the pause icon
        /// keeps the disabled state set by the Pause click. At zero or below, the icon follows
        /// GetSystemJobPauseAllowed.
        /// </summary>
        private int m_iconReenableTimer;
        /// <summary>
        /// Holds the last job name written to JobName_label, so the label is only reassigned when
        /// the model's name differs.
        /// </summary>
        private string m_jobNameLast;

        /// <summary>
        /// -1 means the workaround is idle. Load and HibernateForm set it to 4. It then counts down
        /// only on update calls where at least one layer has been printed, so the covering panel is
        /// hidden on the fifth such call. Trace: 4,3,2,1 decrement; at 0 the panel is hidden and
        /// the count drops to -1.
        /// </summary>
        private int ProgressBarWorkaroundCount = -1;

        // -----------------------------------------------------------------------
        // Dispose - Clean up any resources being used
        // -----------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // components holds only the designer-created items; the status controls are released
            // through the normal control tree in base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // -----------------------------------------------------------------------
        // InitializeComponent - Designer layout
        // -----------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobWaitingState_Form));
            this.JobWaitingStateMainMenu_panel = new System.Windows.Forms.Panel();
            this.ProgressBarWorkaround_panel = new System.Windows.Forms.Panel();
            this.JobProgressPct_progressBar = new System.Windows.Forms.ProgressBar();
            this.JobStartTime_label = new System.Windows.Forms.Label();
            this.JobFinishTime_label = new System.Windows.Forms.Label();
            this.JobName_label = new System.Windows.Forms.Label();
            this.ScreenDelimiter1_panel = new System.Windows.Forms.Panel();
            this.StatusDebug1_panel = new System.Windows.Forms.Panel();
            this.cutterVacStatusDebug_label = new System.Windows.Forms.Label();
            this.cameraStatusDebug_label = new System.Windows.Forms.Label();
            this.systemStateDebug_label = new System.Windows.Forms.Label();
            this.tanksStatusDebug_label = new System.Windows.Forms.Label();
            this.jobStatusDebug_label = new System.Windows.Forms.Label();
            this.tableStatusDebug_label = new System.Windows.Forms.Label();
            this.plateStatusDebug_label = new System.Windows.Forms.Label();
            this.jetBldStatusDebug_label = new System.Windows.Forms.Label();
            this.paperStatusDebug_label = new System.Windows.Forms.Label();
            this.jetSptStatusDebug_label = new System.Windows.Forms.Label();
            this.Pause_button = new System.Windows.Forms.Button();
            this.SimulationTimer_timer = new System.Windows.Forms.Timer();
            this.TankStatus48x48_UC = new TankStatusIcon48x48_UC();
            this.WaitingState_readyStatus_48x48_UC = new ReadyStatus_48x48_UC();
            this.plateStatusIcon48x48_UC = new PlateStatusIcon48x48_UC();
            this.Carriage_carriageStatusIcon48x48_UC = new CarriageStatusIcon48x48_UC();
            this.JetSupport_PrintheadStatusIcon48x48_UC = new PrintheadStatusIcon48x48_UC();
            this.SystemTemps_thermalStatusIcon30x48_UC = new ThermalStatusIcon30x48_UC();
            this.JetBuild_PrintheadStatusIcon48x48_UC = new PrintheadStatusIcon48x48_UC();
            this.PauseJob_iconClickable_UC = new IconClickable_UC();
            this.GoBackSubMenu1_iconClickable48x48_UC = new IconClickable_UC();
            this.JobWaitingStateMainMenu_panel.SuspendLayout();
            this.StatusDebug1_panel.SuspendLayout();
            this.SuspendLayout();
            //
            // JobWaitingStateMainMenu_panel
            //
            this.JobWaitingStateMainMenu_panel.Controls.Add(this.TankStatus48x48_UC);
            this.JobWaitingStateMainMenu_panel.Controls.Add(this.ProgressBarWorkaround_panel);
            this.JobWaitingStateMainMenu_panel.Controls.Add(this.JobProgressPct_progressBar);
            this.JobWaitingStateMainMenu_panel.Controls.Add(this.JobStartTime_label);
            this.JobWaitingStateMainMenu_panel.Controls.Add(this.JobFinishTime_label);
            this.JobWaitingStateMainMenu_panel.Controls.Add(this.WaitingState_readyStatus_48x48_UC);
            this.JobWaitingStateMainMenu_panel.Controls.Add(this.JobName_label);
            this.JobWaitingStateMainMenu_panel.Controls.Add(this.plateStatusIcon48x48_UC);
            this.JobWaitingStateMainMenu_panel.Controls.Add(this.Carriage_carriageStatusIcon48x48_UC);
            this.JobWaitingStateMainMenu_panel.Controls.Add(this.JetSupport_PrintheadStatusIcon48x48_UC);
            this.JobWaitingStateMainMenu_panel.Controls.Add(this.SystemTemps_thermalStatusIcon30x48_UC);
            this.JobWaitingStateMainMenu_panel.Controls.Add(this.JetBuild_PrintheadStatusIcon48x48_UC);
            this.JobWaitingStateMainMenu_panel.Controls.Add(this.ScreenDelimiter1_panel);
            this.JobWaitingStateMainMenu_panel.Controls.Add(this.PauseJob_iconClickable_UC);
            this.JobWaitingStateMainMenu_panel.Controls.Add(this.StatusDebug1_panel);
            this.JobWaitingStateMainMenu_panel.Location = new System.Drawing.Point(0, 0);
            this.JobWaitingStateMainMenu_panel.Name = "JobWaitingStateMainMenu_panel";
            this.JobWaitingStateMainMenu_panel.Size = new System.Drawing.Size(480, 274);
            //
            // ProgressBarWorkaround_panel
            //
            this.ProgressBarWorkaround_panel.Location = new System.Drawing.Point(21, 19);
            this.ProgressBarWorkaround_panel.Name = "ProgressBarWorkaround_panel";
            this.ProgressBarWorkaround_panel.Size = new System.Drawing.Size(377, 18);
            //
            // JobProgressPct_progressBar
            //
            this.JobProgressPct_progressBar.Location = new System.Drawing.Point(123, 23);
            this.JobProgressPct_progressBar.Name = "JobProgressPct_progressBar";
            this.JobProgressPct_progressBar.Size = new System.Drawing.Size(180, 10);
            //
            // JobStartTime_label
            //
            this.JobStartTime_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.JobStartTime_label.Location = new System.Drawing.Point(21, 20);
            this.JobStartTime_label.Name = "JobStartTime_label";
            this.JobStartTime_label.Size = new System.Drawing.Size(100, 13);
            this.JobStartTime_label.Text = "5:00pm";
            this.JobStartTime_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // JobFinishTime_label
            //
            this.JobFinishTime_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.JobFinishTime_label.Location = new System.Drawing.Point(307, 20);
            this.JobFinishTime_label.Name = "JobFinishTime_label";
            this.JobFinishTime_label.Size = new System.Drawing.Size(100, 13);
            this.JobFinishTime_label.Text = "5:30pm";
            //
            // JobName_label
            //
            this.JobName_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.JobName_label.Location = new System.Drawing.Point(1, 42);
            this.JobName_label.Name = "JobName_label";
            this.JobName_label.Size = new System.Drawing.Size(393, 31);
            this.JobName_label.Text = "model name";
            this.JobName_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // ScreenDelimiter1_panel
            //
            this.ScreenDelimiter1_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ScreenDelimiter1_panel.Location = new System.Drawing.Point(10, 188);
            this.ScreenDelimiter1_panel.Name = "ScreenDelimiter1_panel";
            this.ScreenDelimiter1_panel.Size = new System.Drawing.Size(460, 2);
            //
            // StatusDebug1_panel
            //
            this.StatusDebug1_panel.Controls.Add(this.cutterVacStatusDebug_label);
            this.StatusDebug1_panel.Controls.Add(this.cameraStatusDebug_label);
            this.StatusDebug1_panel.Controls.Add(this.systemStateDebug_label);
            this.StatusDebug1_panel.Controls.Add(this.tanksStatusDebug_label);
            this.StatusDebug1_panel.Controls.Add(this.jobStatusDebug_label);
            this.StatusDebug1_panel.Controls.Add(this.tableStatusDebug_label);
            this.StatusDebug1_panel.Controls.Add(this.plateStatusDebug_label);
            this.StatusDebug1_panel.Controls.Add(this.jetBldStatusDebug_label);
            this.StatusDebug1_panel.Controls.Add(this.paperStatusDebug_label);
            this.StatusDebug1_panel.Controls.Add(this.jetSptStatusDebug_label);
            this.StatusDebug1_panel.Location = new System.Drawing.Point(6, 194);
            this.StatusDebug1_panel.Name = "StatusDebug1_panel";
            this.StatusDebug1_panel.Size = new System.Drawing.Size(471, 77);
            this.StatusDebug1_panel.Visible = false;
            //
            // cutterVacStatusDebug_label
            //
            this.cutterVacStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cutterVacStatusDebug_label.Location = new System.Drawing.Point(272, 57);
            this.cutterVacStatusDebug_label.Name = "cutterVacStatusDebug_label";
            this.cutterVacStatusDebug_label.Size = new System.Drawing.Size(195, 15);
            this.cutterVacStatusDebug_label.Text = "cutter/vuc:";
            //
            // cameraStatusDebug_label
            //
            this.cameraStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cameraStatusDebug_label.Location = new System.Drawing.Point(272, 43);
            this.cameraStatusDebug_label.Name = "cameraStatusDebug_label";
            this.cameraStatusDebug_label.Size = new System.Drawing.Size(195, 15);
            this.cameraStatusDebug_label.Text = "camera:";
            //
            // systemStateDebug_label
            //
            this.systemStateDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.systemStateDebug_label.Location = new System.Drawing.Point(1, 15);
            this.systemStateDebug_label.Name = "systemStateDebug_label";
            this.systemStateDebug_label.Size = new System.Drawing.Size(190, 15);
            this.systemStateDebug_label.Text = "system:";
            //
            // tanksStatusDebug_label
            //
            this.tanksStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.tanksStatusDebug_label.Location = new System.Drawing.Point(272, 29);
            this.tanksStatusDebug_label.Name = "tanksStatusDebug_label";
            this.tanksStatusDebug_label.Size = new System.Drawing.Size(195, 15);
            this.tanksStatusDebug_label.Text = "tanks:";
            //
            // jobStatusDebug_label
            //
            this.jobStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.jobStatusDebug_label.Location = new System.Drawing.Point(1, 1);
            this.jobStatusDebug_label.Name = "jobStatusDebug_label";
            this.jobStatusDebug_label.Size = new System.Drawing.Size(190, 15);
            this.jobStatusDebug_label.Text = "job:";
            //
            // tableStatusDebug_label
            //
            this.tableStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.tableStatusDebug_label.Location = new System.Drawing.Point(1, 43);
            this.tableStatusDebug_label.Name = "tableStatusDebug_label";
            this.tableStatusDebug_label.Size = new System.Drawing.Size(190, 15);
            this.tableStatusDebug_label.Text = "table:";
            //
            // plateStatusDebug_label
            //
            this.plateStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.plateStatusDebug_label.Location = new System.Drawing.Point(1, 29);
            this.plateStatusDebug_label.Name = "plateStatusDebug_label";
            this.plateStatusDebug_label.Size = new System.Drawing.Size(190, 15);
            this.plateStatusDebug_label.Text = "plate:";
            //
            // jetBldStatusDebug_label
            //
            this.jetBldStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.jetBldStatusDebug_label.Location = new System.Drawing.Point(272, 1);
            this.jetBldStatusDebug_label.Name = "jetBldStatusDebug_label";
            this.jetBldStatusDebug_label.Size = new System.Drawing.Size(195, 15);
            this.jetBldStatusDebug_label.Text = "jetB:";
            //
            // paperStatusDebug_label
            //
            this.paperStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.paperStatusDebug_label.Location = new System.Drawing.Point(1, 57);
            this.paperStatusDebug_label.Name = "paperStatusDebug_label";
            this.paperStatusDebug_label.Size = new System.Drawing.Size(190, 15);
            this.paperStatusDebug_label.Text = "paper:";
            //
            // jetSptStatusDebug_label
            //
            this.jetSptStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.jetSptStatusDebug_label.Location = new System.Drawing.Point(272, 15);
            this.jetSptStatusDebug_label.Name = "jetSptStatusDebug_label";
            this.jetSptStatusDebug_label.Size = new System.Drawing.Size(195, 15);
            this.jetSptStatusDebug_label.Text = "jetS:";
            //
            // Pause_button
            //
            this.Pause_button.Location = new System.Drawing.Point(0, 0);
            this.Pause_button.Name = "Pause_button";
            this.Pause_button.Size = new System.Drawing.Size(72, 20);
            this.Pause_button.TabIndex = 2;
            //
            // SimulationTimer_timer
            //
            this.SimulationTimer_timer.Interval = 250;
            this.SimulationTimer_timer.Tick += new System.EventHandler(this.SimulationTimer_timer_Tick);
            //
            // TankStatus48x48_UC
            //
            this.TankStatus48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.TankStatus48x48_UC.CrayonsAllowed = 0;
            this.TankStatus48x48_UC.IconName = "Text";
            this.TankStatus48x48_UC.Location = new System.Drawing.Point(21, 84);
            this.TankStatus48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusUnknown;
            this.TankStatus48x48_UC.Name = "TankStatus48x48_UC";
            this.TankStatus48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.TankStatus48x48_UC.ShowAddMaterial = true;
            this.TankStatus48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.TankStatus48x48_UC.TankLevel = TankStatusIcon48x48_UC.TankLevel_t.LevelEmpty;
            this.TankStatus48x48_UC.TankMaterial = MaterialKind_t.UnspecifiedMaterial;
            this.TankStatus48x48_UC.TransparentColor = System.Drawing.Color.White;
            //
            // WaitingState_readyStatus_48x48_UC
            //
            this.WaitingState_readyStatus_48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.WaitingState_readyStatus_48x48_UC.BlinkActive = true;
            this.WaitingState_readyStatus_48x48_UC.IconBlinkEnable = true;
            this.WaitingState_readyStatus_48x48_UC.Location = new System.Drawing.Point(399, 1);
            this.WaitingState_readyStatus_48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            this.WaitingState_readyStatus_48x48_UC.MotionActive = true;
            this.WaitingState_readyStatus_48x48_UC.Name = "WaitingState_readyStatus_48x48_UC";
            this.WaitingState_readyStatus_48x48_UC.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.BusyIcon;
            this.WaitingState_readyStatus_48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.WaitingState_readyStatus_48x48_UC.Size = new System.Drawing.Size(80, 64);
            this.WaitingState_readyStatus_48x48_UC.StatusText = " ";
            this.WaitingState_readyStatus_48x48_UC.StatusTextAuto = false;
            this.WaitingState_readyStatus_48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.WaitingState_readyStatus_48x48_UC.Click += new System.EventHandler(this.WaitingState_readyStatus_48x48_UC_Click);
            //
            // plateStatusIcon48x48_UC
            //
            this.plateStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.plateStatusIcon48x48_UC.IconName = "Text";
            this.plateStatusIcon48x48_UC.Location = new System.Drawing.Point(285, 84);
            this.plateStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            this.plateStatusIcon48x48_UC.Name = "plateStatusIcon48x48_UC";
            this.plateStatusIcon48x48_UC.PlateStatus = PlateStatusIcon48x48_UC.PlateStatus_t.PlateUnknown;
            this.plateStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.plateStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.plateStatusIcon48x48_UC.TabIndex = 88;
            this.plateStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.plateStatusIcon48x48_UC.Click += new System.EventHandler(this.plateStatusIcon48x48_UC_Click);
            //
            // Carriage_carriageStatusIcon48x48_UC
            //
            this.Carriage_carriageStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.Carriage_carriageStatusIcon48x48_UC.CarriageStatus = CarriageStatusIcon48x48_UC.CarriageStatus_t.CarriageUnknown;
            this.Carriage_carriageStatusIcon48x48_UC.IconName = "Text";
            this.Carriage_carriageStatusIcon48x48_UC.Location = new System.Drawing.Point(357, 84);
            this.Carriage_carriageStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            this.Carriage_carriageStatusIcon48x48_UC.Name = "Carriage_carriageStatusIcon48x48_UC";
            this.Carriage_carriageStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.Carriage_carriageStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.Carriage_carriageStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.Carriage_carriageStatusIcon48x48_UC.Visible = false;
            this.Carriage_carriageStatusIcon48x48_UC.Click += new System.EventHandler(this.Carriage_carriageStatusIcon48x48_UC_Click);
            //
            // JetSupport_PrintheadStatusIcon48x48_UC
            //
            this.JetSupport_PrintheadStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.JetSupport_PrintheadStatusIcon48x48_UC.Location = new System.Drawing.Point(141, 82);
            this.JetSupport_PrintheadStatusIcon48x48_UC.MaterialKind = MaterialKind_t.SupportMaterial;
            this.JetSupport_PrintheadStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            this.JetSupport_PrintheadStatusIcon48x48_UC.Name = "JetSupport_PrintheadStatusIcon48x48_UC";
            this.JetSupport_PrintheadStatusIcon48x48_UC.PrintheadStatus = PrintheadStatusIcon48x48_UC.PrnthdStatus_t.JetUnknown;
            this.JetSupport_PrintheadStatusIcon48x48_UC.PrintheadTest = PrintheadStatusIcon48x48_UC.PrnthdTest_t.JetTestOK;
            this.JetSupport_PrintheadStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.JetSupport_PrintheadStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 50);
            this.JetSupport_PrintheadStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.JetSupport_PrintheadStatusIcon48x48_UC.Click += new System.EventHandler(this.JetSupport_PrintheadStatusIcon48x48_UC_Click);
            //
            // SystemTemps_thermalStatusIcon30x48_UC
            //
            this.SystemTemps_thermalStatusIcon30x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.SystemTemps_thermalStatusIcon30x48_UC.IconName = "Text";
            this.SystemTemps_thermalStatusIcon30x48_UC.Location = new System.Drawing.Point(87, 84);
            this.SystemTemps_thermalStatusIcon30x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            this.SystemTemps_thermalStatusIcon30x48_UC.Name = "SystemTemps_thermalStatusIcon30x48_UC";
            this.SystemTemps_thermalStatusIcon30x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.SystemTemps_thermalStatusIcon30x48_UC.Size = new System.Drawing.Size(30, 48);
            this.SystemTemps_thermalStatusIcon30x48_UC.ThermalStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalUnknown;
            this.SystemTemps_thermalStatusIcon30x48_UC.TransparentColor = System.Drawing.Color.White;
            this.SystemTemps_thermalStatusIcon30x48_UC.Click += new System.EventHandler(this.SystemTemps_thermalStatusIcon30x48_UC_Click);
            //
            // JetBuild_PrintheadStatusIcon48x48_UC
            //
            this.JetBuild_PrintheadStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.JetBuild_PrintheadStatusIcon48x48_UC.Location = new System.Drawing.Point(213, 82);
            this.JetBuild_PrintheadStatusIcon48x48_UC.MaterialKind = MaterialKind_t.BuildMaterial;
            this.JetBuild_PrintheadStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            this.JetBuild_PrintheadStatusIcon48x48_UC.Name = "JetBuild_PrintheadStatusIcon48x48_UC";
            this.JetBuild_PrintheadStatusIcon48x48_UC.PrintheadStatus = PrintheadStatusIcon48x48_UC.PrnthdStatus_t.JetUnknown;
            this.JetBuild_PrintheadStatusIcon48x48_UC.PrintheadTest = PrintheadStatusIcon48x48_UC.PrnthdTest_t.JetTestUnknown;
            this.JetBuild_PrintheadStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.JetBuild_PrintheadStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 50);
            this.JetBuild_PrintheadStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.JetBuild_PrintheadStatusIcon48x48_UC.Click += new System.EventHandler(this.JetBuild_PrintheadStatusIcon48x48_UC_Click);
            //
            // PauseJob_iconClickable_UC
            //
            this.PauseJob_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("PauseJob_iconClickable_UC.EnabledImage")));
            this.PauseJob_iconClickable_UC.IconName = "Pause";
            this.PauseJob_iconClickable_UC.IconNameVisible = true;
            this.PauseJob_iconClickable_UC.Location = new System.Drawing.Point(206, 200);
            this.PauseJob_iconClickable_UC.Name = "PauseJob_iconClickable_UC";
            this.PauseJob_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.PauseJob_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.PauseJob_iconClickable_UC.Click += new System.EventHandler(this.PauseJob_iconClickable_UC_Click);
            //
            // GoBackSubMenu1_iconClickable48x48_UC
            //
            this.GoBackSubMenu1_iconClickable48x48_UC.IconName = "icon-name";
            this.GoBackSubMenu1_iconClickable48x48_UC.IconNameVisible = true;
            this.GoBackSubMenu1_iconClickable48x48_UC.Location = new System.Drawing.Point(0, 0);
            this.GoBackSubMenu1_iconClickable48x48_UC.Name = "GoBackSubMenu1_iconClickable48x48_UC";
            this.GoBackSubMenu1_iconClickable48x48_UC.Size = new System.Drawing.Size(64, 64);
            this.GoBackSubMenu1_iconClickable48x48_UC.TabIndex = 0;
            this.GoBackSubMenu1_iconClickable48x48_UC.TransparentColor = System.Drawing.Color.White;
            //
            // JobWaitingState_Form
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(492, 286);
            this.ControlBox = false;
            this.Controls.Add(this.JobWaitingStateMainMenu_panel);
            this.Controls.Add(this.Pause_button);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JobWaitingState_Form";
            this.Text = "Waiting";
            this.Load += new System.EventHandler(this.JobWaitingState_Form_Load);
            this.Closed += new System.EventHandler(this.JobWaitingState_Form_Closed);
            this.GotFocus += new System.EventHandler(this.JobWaitingState_Form_GotFocus);
            this.JobWaitingStateMainMenu_panel.ResumeLayout(false);
            this.StatusDebug1_panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        // -----------------------------------------------------------------------
        // Constructors
        // -----------------------------------------------------------------------
        public JobWaitingState_Form(EZPstatus EZPstatus    // Overall status of the printer
                                    )
        {
            // Must run before anything else here, because it creates every control that later code
            // touches.
            InitializeComponent();
            m_EZPstatus = EZPstatus;
            base.Size = m_EZPstatus.GetPrimaryScreenSize();     // Full-size on the screen we're running on (be sure the window manager has done its thing, when we are resized later)
        }

        // -----------------------------------------------------------------------
        // FormLoad - Happens before the form is shown for the first time
        //      Sets up the controls (screen menu items, buttons, etc.) and
        //      any variables that are needed
        // -----------------------------------------------------------------------
        private void JobWaitingState_Form_Load(object sender, System.EventArgs e)
        {
            // Layout stays suspended until the end of Load, so the AIO icon shifts below are
            // applied in one pass.
            this.SuspendLayout();

            // Have each sub-system give us quick references
            // -----------------------------------------
            m_printerStatus = m_EZPstatus.GetPrinterStatus();
            // Later code assumes none of these getters returned null; nothing re-fetches them
            // after Load.
            m_cableCollection = m_EZPstatus.GetCableCollection();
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

            // The panel covers the progress bar until printing has begun. See
            // ProgressBarWorkaroundCount for the countdown.
            ProgressBarWorkaround_panel.Visible = true;
            ProgressBarWorkaroundCount = 4;

            // Counters start from zero on each load, so each model's GetDirtyData is first asked
            // with a fresh counter.
            m_carriageDirtyDataCount = 0;
            m_jetsDirtyDataCount = 0;
            m_jobDirtyDataCount = 0;
            m_plateDirtyDataCount = 0;
            m_thermalDirtyDataCount = 0;
            m_tankDirtyDataCount = 0;

            // Zero makes the first update set the pause icon from GetSystemJobPauseAllowed
            // straight away.
            m_iconReenableTimer = 0;

            // An empty cached name means any non-empty job name differs and is written on the
            // first dirty job update.
            m_jobNameLast = "";

            // if SIMUALTION
            if (m_EZPstatus.GetSimulationMode())
            {
                // Enable the simulation timer
                SimulationTimer_timer.Enabled = true;
                // Clears the simulated status text when this screen loads in simulation mode.
                m_EZPstatus.SetPrinterStatusText_sim("");
            }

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
                // On an AIO each icon in the row is moved 50 pixels right, the tank icon included,
                // to make room for it. For example, tank 21 to 71, thermal 87 to 137, support jet
                // 141 to 191, build jet 213 to 263, plate 285 to 335 and carriage 357 to 407,
                // which still ends at 455 inside the 480-wide panel.
                SystemTemps_thermalStatusIcon30x48_UC.Location = new Point(SystemTemps_thermalStatusIcon30x48_UC.Location.X + 50, SystemTemps_thermalStatusIcon30x48_UC.Location.Y);
                JetSupport_PrintheadStatusIcon48x48_UC.Location = new Point(JetSupport_PrintheadStatusIcon48x48_UC.Location.X + 50, JetSupport_PrintheadStatusIcon48x48_UC.Location.Y);
                JetBuild_PrintheadStatusIcon48x48_UC.Location =  new Point(JetBuild_PrintheadStatusIcon48x48_UC.Location.X + 50,  JetBuild_PrintheadStatusIcon48x48_UC.Location.Y);
                plateStatusIcon48x48_UC.Location =               new Point(plateStatusIcon48x48_UC.Location.X + 50,               plateStatusIcon48x48_UC.Location.Y);
                Carriage_carriageStatusIcon48x48_UC.Location =   new Point(Carriage_carriageStatusIcon48x48_UC.Location.X + 50,   Carriage_carriageStatusIcon48x48_UC.Location.Y);
            }

            this.ResumeLayout();
        }   // JobWaitingState_Form_Load


        // -----------------------------------------------------------------------
        // Hibernate - Change from visible to invisible
        // -----------------------------------------------------------------------
        public void HibernateForm()
        {
            // Re-arms the cover panel, so after waking the progress bar stays hidden until five
            // more updates with printed layers have passed.
            ProgressBarWorkaround_panel.Visible = true;
            ProgressBarWorkaroundCount = 4;

            // Hibernate the form
            this.Visible = false;

            // if SIMUALTION
            SimulationTimer_timer.Enabled = false;

            // Let the world know he hibernates
            m_hibernating = true;

            // Ends any pending Pause-icon lockout, so the first update after waking sets the icon
            // from GetSystemJobPauseAllowed.
            m_iconReenableTimer = 0;
        }   // HibernateForm

        // -----------------------------------------------------------------------
        // CloseOutForm - Get ready to destroy parent menu
        // -----------------------------------------------------------------------
        public void CloseOutForm()
        {
            // Stopped before Close, so its Tick handler, which can call HibernateForm, does not
            // run during or after shutdown.
            SimulationTimer_timer.Enabled = false;

            this.Close();

            // Dispose is called explicitly right after Close; the form cannot be shown again after
            // CloseOutForm.
            base.Dispose();
        }   // CloseOutForm


        // -----------------------------------------------------------------------
        // JobWaitingStateUpdate - Change screen depending on job state
        // -----------------------------------------------------------------------
        public void JobWaitingStateUpdate()
        {
            // Trace after a Pause click sets 8: calls 1 to 7 leave 7 down to 1 and keep the icon
            // disabled. Call 8 reaches 0 and re-enables it. After that the value settles at -1,
            // because the decrement only runs while it is zero or above.
            if (m_iconReenableTimer >= 0) {m_iconReenableTimer--;}
            if (m_iconReenableTimer <= 0)
            {
                // The icon is re-evaluated every call once the lockout ends, so it tracks the
                // system's pause permission.
                PauseJob_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJobPauseAllowed();
            }

            // Wake-up path. The hibernate flag is cleared first, so the form is re-shown only on
            // the first update after hibernating.
            if (m_hibernating)
            {
                m_hibernating = false;
                this.BringToFront();
                this.Visible = true;

                // if SIMUALTION
                if (m_EZPstatus.GetSimulationMode())
                {
                    // The simulation timer is restarted only when simulation mode is on, matching
                    // how Load starts it.
                    SimulationTimer_timer.Enabled = true;		// Simulation timer on
                }
            }

            // Only runs while the workaround is armed (0 to 4). The count does not move until the
            // job reports at least one printed layer.
            if (ProgressBarWorkaroundCount >= 0)
            {
                if (m_jobModel.GetJobNumberOfLayersPrinted() > 0)
                {
                    // Hidden only when the count has reached 0. The decrement that follows leaves
                    // -1 and stops further checks.
                    if (ProgressBarWorkaroundCount == 0)
                        ProgressBarWorkaround_panel.Visible = false;
                    ProgressBarWorkaroundCount--;
                }
            }

            // Handle Job status, if something on its dashboard is changed.
            if (m_jobModel.GetDirtyData(ref m_jobDirtyDataCount))
            {
                // Everything in this block runs only when the job model reports dirty data against
                // m_jobDirtyDataCount.
                JobModel.JobModelState_t jobState;
                bool extraCoolingReq;

                jobState = m_jobModel.GetJobState();
                extraCoolingReq = m_jobModel.GetExtraCoolingRequired();

                DateTime jobStartTime, jobFinishTime;
                int jobTotalTime_sec;
                jobStartTime = m_jobModel.GetJobStartTime();
                jobFinishTime = m_jobModel.GetJobFinishTime();
                jobTotalTime_sec = m_jobModel.GetJobTotalTime_sec();

                String timeStartStr, timeFinishStr;
                // A start time before the year 2000 counts as not set and leaves the start label
                // empty.
                timeStartStr = jobStartTime.Year < 2000 ? "" : m_EZPstatus.FutureDateTimeStr(jobStartTime);
                if (jobFinishTime.Year < 2000)
                {
                    // With no finish time, the total job time is shown in whole hours by integer
                    // division, with a leading space. For example, 5400 s gives " 1 hrs" and 3599
                    // s gives " 0 hrs"; a total of 0 or less gives an empty label.
                    timeFinishStr = jobTotalTime_sec > 0 ? String.Format(" {0} hrs", (jobTotalTime_sec / 3600)) : "";
                }
                else
                {
                    timeFinishStr = m_EZPstatus.FutureDateTimeStr(jobFinishTime);
                }

                // Both labels are rewritten together, and only when either string changed, to
                // avoid needless redraws.
                if (JobStartTime_label.Text != timeStartStr || JobFinishTime_label.Text != timeFinishStr)
                {
                    JobStartTime_label.Text = timeStartStr;
                    JobFinishTime_label.Text = timeFinishStr;
                }

                // The bar is only touched once the job knows its layer count. It measures time,
                // not layers: Maximum is total seconds and Value is elapsed seconds.
                if (m_jobModel.GetJobNumberOfLayersTotal() > 0)
                {
                    int jobElapsedTime_sec = m_jobModel.GetJobElapsedTime_sec();
                    // Compared against the bar's current Value. For example, with elapsed 4000 s
                    // and total 3600 s, Value is clamped to 3600. It then never equals elapsed, so
                    // the bar is rewritten on every dirty job update.
                    if (jobElapsedTime_sec != JobProgressPct_progressBar.Value)
                    {
                        JobProgressPct_progressBar.Maximum = m_jobModel.GetJobTotalTime_sec();
                        // Maximum is set before Value, so the clamp uses the current total time.
                        JobProgressPct_progressBar.Value = Math.Min(jobElapsedTime_sec, JobProgressPct_progressBar.Maximum);
                        JobProgressPct_progressBar.Invalidate(); // Cause a redraw
                    }
                }
                // The job name is read again for the assignment; the cache keeps whatever the
                // model returns on that second read.
                if (m_jobNameLast != m_jobModel.GetJobName())
                {
                    m_jobNameLast = m_jobModel.GetJobName();
                    JobName_label.Text = m_jobNameLast;
                }
            }


            // Handle CooldownStatusIcon updates, if something on its dashboard is changed.
            if (m_thermalDevices.GetDirtyData(ref m_thermalDirtyDataCount))
            {
                ThermalDevices.ThermalStatus_t anyThermalStatus = m_thermalDevices.GetAnyThermalStatus();
                // Normal and OutOfRange count as no fault, so the out-of-range icon neither blinks
                // nor warns. Stabilizing and the fault states set both warning and blink. A status
                // not named in the switch gets the normal icon, but unless it is ThermalDeviceOK it
                // still warns and blinks.
                bool thermalFaultActive = !(ThermalDevices.ThermalStatus_t.ThermalDeviceOK == anyThermalStatus || ThermalDevices.ThermalStatus_t.ThermalOutOfRange == anyThermalStatus);
                // The switch maps the device-level thermal status onto the icon's own enum. The
                // warning and blink flags come from thermalFaultActive, not from this mapping.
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
                // The icon's status, warning and blink are all set together from one
                // GetAnyThermalStatus reading, so they always agree.
                SystemTemps_thermalStatusIcon30x48_UC.ThermalStatus = updatedStatus;
                SystemTemps_thermalStatusIcon30x48_UC.WarningActive = thermalFaultActive;
                SystemTemps_thermalStatusIcon30x48_UC.BlinkActive = thermalFaultActive;
                SystemTemps_thermalStatusIcon30x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            }


            // Handle JetStatusIcon updates, if something on its dashboard is changed.
            if (m_jetDevices.GetDirtyData(ref m_jetsDirtyDataCount))
            {
                {
                    // Support printhead: the icon shows its state and test result, blinks while
                    // prep is active and warns while it is faulted.
                    JetDevices.JetState_t jetState = m_jetDevices.GetJetState(JetKind_t.JetSpt);
                    JetDevices.JetTestResult_t jetTestResult = m_jetDevices.GetJetTest(JetKind_t.JetSpt);
                    JetDevices.JetCalState_t jetCalState = m_jetDevices.GetJetCalState(JetKind_t.JetSpt);
                    JetSupport_PrintheadStatusIcon48x48_UC.SetPrintheadStatus(jetState, jetTestResult);
                    JetSupport_PrintheadStatusIcon48x48_UC.BlinkActive = m_jetDevices.GetJetPrepActive(JetKind_t.JetSpt);
                    JetSupport_PrintheadStatusIcon48x48_UC.WarningActive = m_jetDevices.GetJetFaulted(JetKind_t.JetSpt);
                    JetSupport_PrintheadStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
                }
                {
                    // Build printhead, handled the same way as the support block above but with
                    // JetKind_t.JetBld.
                    JetDevices.JetState_t jetState = m_jetDevices.GetJetState(JetKind_t.JetBld);
                    JetDevices.JetTestResult_t jetTestResult = m_jetDevices.GetJetTest(JetKind_t.JetBld);
                    JetDevices.JetCalState_t jetCalState = m_jetDevices.GetJetCalState(JetKind_t.JetBld);
                    JetBuild_PrintheadStatusIcon48x48_UC.SetPrintheadStatus(jetState, jetTestResult);
                    JetBuild_PrintheadStatusIcon48x48_UC.BlinkActive = m_jetDevices.GetJetPrepActive(JetKind_t.JetBld);
                    JetBuild_PrintheadStatusIcon48x48_UC.WarningActive = m_jetDevices.GetJetFaulted(JetKind_t.JetBld);
                    JetBuild_PrintheadStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
                }
            }


            // Handle Carriage status, if something on its dashboard is changed.
            if (m_carriageDevice.GetDirtyData(ref m_carriageDirtyDataCount))
            {
                // The carriage icon is visible only while a carriage fault is active; the designer
                // also starts it hidden. Its status, blink and warning are still updated while it
                // is invisible.
                bool carriageFaultActive = m_carriageDevice.GetCarriageFaultActive();
                Carriage_carriageStatusIcon48x48_UC.Visible = carriageFaultActive;
                Carriage_carriageStatusIcon48x48_UC.SetCarriageStatus(m_carriageDevice.GetCarriageState());
                // Blinks while the carriage is homing; it warns on the same fault flag that
                // controls visibility.
                Carriage_carriageStatusIcon48x48_UC.BlinkActive = m_carriageDevice.GetCarriageHoming();
                Carriage_carriageStatusIcon48x48_UC.WarningActive = m_carriageDevice.GetCarriageFaultActive();
                Carriage_carriageStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            }

            if (m_plateDevice.GetDirtyData(ref m_plateDirtyDataCount))
            {
                // Only the plate state drives this icon; it is refreshed whenever the plate model
                // reports dirty data.
                PlateDevice.PlateState_t plateState = m_plateDevice.GetPlateState();
                plateStatusIcon48x48_UC.SetPlateStatus(plateState);
                plateStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            }


            // Tank display
            if (m_EZPstatus.GetMachineSpecs().IsThisPrinterAnAIO())
            {
                // Runs on every call for AIO printers. While a general action is in progress the
                // icon shows the measuring level. Other action statuses than in-progress and ended
                // leave the icon as it was.
                if (m_printerStatus.GetActionStatus() == PrinterStatus.GeneralActionStatus_t.ActionInProgress)
                {
                    TankStatus48x48_UC.TankLevel = TankStatusIcon48x48_UC.TankLevel_t.MeasuringLevel;
                }
                else if (m_printerStatus.GetActionStatus() == PrinterStatus.GeneralActionStatus_t.ActionEnded)
                {
                    // The return value is not used; the level checks below run on every call that
                    // reaches this branch.
                    m_tankDevices.GetDirtyData(ref m_tankDirtyDataCount);
                    // An empty build or support tank shows the user-intervention level with a
                    // fault mini status; this check wins over the low check.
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
                        // The same busy level as the low case; only the OK mini status tells the
                        // two apart.
                        TankStatus48x48_UC.TankLevel = TankStatusIcon48x48_UC.TankLevel_t.LevelSystemBusy;
                        TankStatus48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusOK;
                    }
                }
            }


            // Escalating debugging
            bool DebugInfoActive = m_printerStatus.GetEngineeringMode();

            // Visible is only assigned when engineering mode changes, so the panel is not reset on
            // every call.
            if (StatusDebug1_panel.Visible != DebugInfoActive)
            {
                StatusDebug1_panel.Visible = DebugInfoActive;
            }
            // The debug labels are rebuilt on every call while engineering mode is on; dirty
            // counters do not gate them.
            if (DebugInfoActive)
            {
                systemStateDebug_label.Text = String.Format("(system: {0})", m_printerStatus.GetSystemState());
                paperStatusDebug_label.Text = String.Format("(paper: {0})", m_paperDevice.GetPaperState());
                plateStatusDebug_label.Text = String.Format("(plate: {0} bc: {1})", m_plateDevice.GetPlateState(), m_plateDevice.GetBarcode());
                jobStatusDebug_label.Text = String.Format("(job: {0} {1}/{2})", m_jobModel.GetJobState(), m_jobModel.GetJobNumberOfLayersPrinted(), m_jobModel.GetJobNumberOfLayersTotal());
                jetBldStatusDebug_label.Text = String.Format("(jetB: {0}, {1}, {2})", m_jetDevices.BuildJet.GetJetState(), m_jetDevices.BuildJet.GetJetTest(), m_jetDevices.BuildJet.GetCalState());
                jetSptStatusDebug_label.Text = String.Format("(jetS: {0}, {1}, {2})", m_jetDevices.SupportJet.GetJetState(), m_jetDevices.SupportJet.GetJetTest(), m_jetDevices.SupportJet.GetCalState());
                tableStatusDebug_label.Text = String.Format("(table: {0} {1} {2})", m_tableDevice.GetTableState(), m_tableDevice.GetTablePosition_mils(), m_tableDevice.GetTopOfFoamPosition_mils());
                TankDevices.MaterialLevel_t levelSupport = m_tankDevices.GetMaterialLevel(MaterialKind_t.SupportMaterial);
                TankDevices.MaterialLevel_t levelBuild = m_tankDevices.GetMaterialLevel(MaterialKind_t.BuildMaterial);
                tanksStatusDebug_label.Text = String.Format("(tanks: S-{0} B-{1})", m_tankDevices.SupportTank, m_tankDevices.BuildTank);
                cameraStatusDebug_label.Text = String.Format("(camera: {0})", m_cameraDevice.GetCameraState());
                cutterVacStatusDebug_label.Text = String.Format("(cut/vac: {0}, {1})", m_cutterVacuumDevices.GetCutterStateStr(), m_cutterVacuumDevices.GetVacuumStateStr());
            }
        }   // JobWaitingStateUpdate



        // ------------------------------------
        // SimulationTimer_timer_Tick - Timer handling for simulation
        // ------------------------------------
        private void SimulationTimer_timer_Tick(object sender, System.EventArgs e)
        {
            // Once the system leaves JobWaiting_st, the timer hides this form and stops itself
            // through HibernateForm. Ticks resume only after a JobWaitingStateUpdate call wakes
            // the form.
            if (m_EZPstatus.GetPrinterStatus().GetSystemState() != PrinterStatus.PrinterState_t.JobWaiting_st) // Not my job anymore!
            {
                HibernateForm();
                return;
            }

            if (m_EZPstatus.GetSimulationMode())
            {
                // In simulation, any disconnected cable or a paper fault moves the system to
                // JobPaused_st and requests the cover open; the paper faults are empty, jammed,
                // device fault and sensor fault.
                if (m_cableCollection.GetAnyCableDisconnectActive() ||
                    m_paperDevice.GetPaperState() == PaperDevice.PaperState_t.PaperDeviceEmpty ||
                    m_paperDevice.GetPaperState() == PaperDevice.PaperState_t.PaperDeviceJammed ||
                    m_paperDevice.GetPaperState() == PaperDevice.PaperState_t.PaperDeviceFault ||
                    m_paperDevice.GetPaperState() == PaperDevice.PaperState_t.PaperSensorFault)
                {
                    m_EZPstatus.ChangeSystemStates_sim(PrinterStatus.PrinterState_t.JobPaused_st);
                    m_EZPstatus.RequestCoverOpen_sim();
                }
                else
                {
                    // Otherwise the simulated job resumes to JobRunning_st only when resume is
                    // allowed and the cover is closed. The check repeats every 250 ms tick.
                    if (m_EZPstatus.GetSystemJobResumeAllowed() && m_printerStatus.GetCoverClosed())
                    {
                        m_EZPstatus.ChangeSystemStates_sim(PrinterStatus.PrinterState_t.JobRunning_st);
                    }
                }
            }
        }	// SimulationTimer_timer_Tick

        /// <summary>
        /// Creates the shared ReadyStatus_Form on EZPstatus when it is null or disposed; an
        /// existing one is only refocused. A new form becomes an MDI child, centred over this form
        /// and shifted 15 pixels down. For example, with this form 480x272 at (0,0) and the child
        /// 300x200, it lands at (90, 51).
        /// </summary>
        private void WaitingState_readyStatus_48x48_UC_Click(object sender, System.EventArgs e)
        {
            this.SuspendLayout();
            if ((m_EZPstatus.m_readyStatus_Form == null) || (m_EZPstatus.m_readyStatus_Form.IsDisposed == true))
            {
                m_EZPstatus.m_readyStatus_Form = new ReadyStatus_Form(m_EZPstatus);  // Give it a big load of data
                m_EZPstatus.m_readyStatus_Form.TopMost = false;
                m_EZPstatus.m_readyStatus_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_readyStatus_Form.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                m_EZPstatus.m_readyStatus_Form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                m_EZPstatus.m_readyStatus_Form.Location = new Point((Location.X + (this.Size.Width - m_EZPstatus.m_readyStatus_Form.Size.Width) / 2), (Location.Y + (this.Size.Height - m_EZPstatus.m_readyStatus_Form.Size.Height) / 2) + 15);
                m_EZPstatus.m_readyStatus_Form.Show();
            }
            m_EZPstatus.m_readyStatus_Form.Focus();
            this.ResumeLayout();
        }

        /// <summary>
        /// The icon is disabled before the pause command is sent. JobWaitingStateUpdate re-enables
        /// it on the eighth call afterwards, when pause is allowed.
        /// </summary>
        private void PauseJob_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            PauseJob_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 8;
            m_EZPstatus.CmdJobPause();
        }
        // ------------------------------------
        // ShowPrintheadInfoForm
        // ------------------------------------
        private void ShowPrintheadInfoForm(JetKind_t whichJet)
        {
            bool isRoleJet = true;  // All Printheads are consumable.
            
            this.SuspendLayout();

            // Starts as the requested jet. It is only replaced on the path that creates a new
            // form, and only for JetBldSpt or JetNone.
            JetKind_t whichJetAdjusted = whichJet;

            // If we don't yet have a form, then show it (first-time form)
            if ((m_EZPstatus.m_printheadInfo_Form == null) || (m_EZPstatus.m_printheadInfo_Form.IsDisposed == true))
            {
                // If asking which jet is spt or bld or blnk, then whichever jet if it is ready else ask user.
                if (whichJet == JetKind_t.JetBldSpt || whichJet == JetKind_t.JetNone)
                {
                    if (!m_jetDevices.BuildJet.GetJetReady())
                    {
                        whichJetAdjusted = JetKind_t.JetBld;
                    }
                    else if (!m_jetDevices.SupportJet.GetJetReady())
                    {
                        whichJetAdjusted = JetKind_t.JetSpt;
                    }
                    if (whichJet == JetKind_t.JetBldSpt || whichJet == JetKind_t.JetNone)
                    {
                        // For JetBldSpt or JetNone, the jet passed to the new form is the one
                        // GetUserSelectedJet returns.
                        whichJetAdjusted = m_jetDevices.GetUserSelectedJet();
                    }
                }
                // The new form is shared through EZPstatus, so every caller reuses it until it is
                // disposed. It is placed and centred the same way as the other detail forms.
                m_EZPstatus.m_printheadInfo_Form = new PrintheadInfo_Form(m_EZPstatus, whichJetAdjusted, isRoleJet);	        // Give it a big load of data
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
                    // On this path whichJetAdjusted is still the jet the caller asked for. An
                    // existing form that is not hibernating is just refocused, without switching
                    // jets.
                    m_EZPstatus.m_printheadInfo_Form.SetHibernate(false, whichJetAdjusted, isRoleJet);
                    // Call UpdateAllData, but only because we think data has changed
                    m_EZPstatus.m_printheadInfo_Form.UpdateAllData();
                }
            }
            // Reached on every path, so a click always brings the printhead form forward.
            m_EZPstatus.m_printheadInfo_Form.Focus();
            this.ResumeLayout();
        }

        private void SystemTemps_thermalStatusIcon30x48_UC_Click(object sender, System.EventArgs e)
        {
            this.SuspendLayout();
            // The thermal form is shared through EZPstatus, like the printhead form. A disposed or
            // missing one is rebuilt; an existing hibernating one is woken instead.
            if ((m_EZPstatus.m_thermalInfo_Form == null) || (m_EZPstatus.m_thermalInfo_Form.IsDisposed == true))
            {
                m_EZPstatus.m_thermalInfo_Form = new TemperatureInfo_Form(m_EZPstatus);		// Give it a big load of data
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
                    m_EZPstatus.m_thermalInfo_Form.SetHibernate(false);
                }
            }
            m_EZPstatus.m_thermalInfo_Form.Focus();
            this.ResumeLayout();
        }


        /// <summary>
        /// Each printhead icon passes its own jet kind, so the info form opens on the support jet
        /// here.
        /// </summary>
        private void JetSupport_PrintheadStatusIcon48x48_UC_Click(object sender, System.EventArgs e)
        {
            ShowPrintheadInfoForm(JetKind_t.JetSpt);
        }


        /// <summary>
        /// Opens the shared printhead form on the build jet.
        /// </summary>
        private void JetBuild_PrintheadStatusIcon48x48_UC_Click(object sender, System.EventArgs e)
        {
            ShowPrintheadInfoForm(JetKind_t.JetBld);
        }


        private void Carriage_carriageStatusIcon48x48_UC_Click(object sender, System.EventArgs e)
        {
            this.SuspendLayout();
            this.ResumeLayout();
        }


        private void plateStatusIcon48x48_UC_Click(object sender, System.EventArgs e)
        {
            this.SuspendLayout();

            // Unlike the thermal and printhead forms, an existing plate form gets no hibernate
            // check and is only refocused.
            if ((m_EZPstatus.m_plateInfo_Form == null) || (m_EZPstatus.m_plateInfo_Form.IsDisposed == true))
            {
                m_EZPstatus.m_plateInfo_Form = new PlateInfo_Form(m_EZPstatus);		// Give it a big load of data
                m_EZPstatus.m_plateInfo_Form.TopMost = false;

                m_EZPstatus.m_plateInfo_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_plateInfo_Form.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                m_EZPstatus.m_plateInfo_Form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                m_EZPstatus.m_plateInfo_Form.Location = new Point((this.Location.X + (this.Size.Width - m_EZPstatus.m_plateInfo_Form.Size.Width) / 2),
                                                                  (this.Location.Y + (this.Size.Height - m_EZPstatus.m_plateInfo_Form.Size.Height) / 2) + 15);
                m_EZPstatus.m_plateInfo_Form.Show();
            }
            m_EZPstatus.m_plateInfo_Form.Focus();
            this.ResumeLayout();
        }


        private void JobWaitingState_Form_GotFocus(object sender, System.EventArgs e)
        {
            // This is a work around as the profgressbar control gets confused and now appears above all the menu panel.
            this.JobProgressPct_progressBar.BringToFront();
            // The redraw is forced after the z-order change, so the bar is painted in its new
            // position right away.
            this.JobProgressPct_progressBar.Invalidate();
        }

        private void JobWaitingState_Form_Closed(object sender, System.EventArgs e)
        {
        }
    }
}
