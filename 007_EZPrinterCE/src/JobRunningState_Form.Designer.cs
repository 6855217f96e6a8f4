namespace EZPrinterCE
{
    partial class JobRunningState_Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobRunningState_Form));
			this.JobProgressPct_progressBar = new System.Windows.Forms.ProgressBar();
			this.JobFinishTime_label = new System.Windows.Forms.Label();
			this.JobName_label = new System.Windows.Forms.Label();
			this.Calibration_label = new System.Windows.Forms.Label();
			this.JobRunningStateSubMenu1_panel = new System.Windows.Forms.Panel();
			this.About_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
			this.HiddenFeatureActivation_pictureBox = new System.Windows.Forms.PictureBox();
			this.TankMaint_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
			this.CameraMaint_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
			this.PrintheadInfoSupport_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
			this.PrintheadInfoBuild_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
			this.ThermalMaint_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
			this.JobStatus_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
			this.Diagnostics_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
			this.FunctionalTest_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
			this.JobCutback_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
			this.GoBackSubMenu1_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
			this.OneTouchLogRetrieval_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
			this.PrinterStatus_groupBox_pannel = new System.Windows.Forms.Panel();
			this.Quit_button = new System.Windows.Forms.Button();
			this.SteeringWheelRequest_pictureBox = new System.Windows.Forms.PictureBox();
			this.GUI_networkStatusIcon60x24_UC = new EZPrinterCE.NetworkStatusIcon60x24_UC();
			this.ProgressBarWorkaround_panel = new System.Windows.Forms.Panel();
			this.ModelJob_jobStatusIcon48x48_UC = new EZPrinterCE.JobStatusIcon48x48_UC();
			this.Printheads_PrintheadStatusIcon48x48_UC = new EZPrinterCE.PrintheadStatusIcon48x48_UC();
			this.Running_ReadyStatus_48x48_UC = new EZPrinterCE.ReadyStatus_48x48_UC();
			this.FoamPlate_plateStatusIcon48x48_UC = new EZPrinterCE.PlateStatusIcon48x48_UC();
			this.Paper_PaperStatusIcon48x48_UC = new EZPrinterCE.PaperStatusIcon48x48_UC();
			this.SystemTemps_thermalStatusIcon30x48_UC = new EZPrinterCE.ThermalStatusIcon30x48_UC();
			this.Support_TankStatus48x48_UC = new EZPrinterCE.TankStatusIcon48x48_UC();
			this.Build_TankStatus48x48_UC = new EZPrinterCE.TankStatusIcon48x48_UC();
			this.ScreenDelimiter1_panel = new System.Windows.Forms.Panel();
			this.JobStartTime_label = new System.Windows.Forms.Label();
			this.JobRunningStateMainMenu_panel = new System.Windows.Forms.Panel();
			this.StatusDebug2_panel = new System.Windows.Forms.Panel();
			this.cutterVacStatusDebug_label = new System.Windows.Forms.Label();
			this.cameraStatusDebug_label = new System.Windows.Forms.Label();
			this.jetBldStatusDebug_label = new System.Windows.Forms.Label();
			this.jetSptStatusDebug_label = new System.Windows.Forms.Label();
			this.PauseJob_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
			this.OpenCover_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
			this.TerminateJob_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
			this.FinishJob_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
			this.ResumeJob_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
			this.MoreInfo_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
			this.StatusDebug1_panel = new System.Windows.Forms.Panel();
			this.systemStateDebug_label = new System.Windows.Forms.Label();
			this.jobStatusDebug_label = new System.Windows.Forms.Label();
			this.plateStatusDebug_label = new System.Windows.Forms.Label();
			this.paperStatusDebug_label = new System.Windows.Forms.Label();
			this.tableStatusDebug_label = new System.Windows.Forms.Label();
			this.tanksStatusDebug_label = new System.Windows.Forms.Label();
			this.PeriodicUpdate_timer = new System.Windows.Forms.Timer();
			this.JobRunningStateSubMenu1_panel.SuspendLayout();
			this.PrinterStatus_groupBox_pannel.SuspendLayout();
			this.JobRunningStateMainMenu_panel.SuspendLayout();
			this.StatusDebug2_panel.SuspendLayout();
			this.StatusDebug1_panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// JobProgressPct_progressBar
			// 
			this.JobProgressPct_progressBar.Location = new System.Drawing.Point(134, 68);
			this.JobProgressPct_progressBar.Name = "JobProgressPct_progressBar";
			this.JobProgressPct_progressBar.Size = new System.Drawing.Size(185, 10);
			// 
			// JobFinishTime_label
			// 
			this.JobFinishTime_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.JobFinishTime_label.Location = new System.Drawing.Point(321, 67);
			this.JobFinishTime_label.Name = "JobFinishTime_label";
			this.JobFinishTime_label.Size = new System.Drawing.Size(128, 13);
			this.JobFinishTime_label.Text = "5:30pm";
			// 
			// JobName_label
			// 
			this.JobName_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.JobName_label.Location = new System.Drawing.Point(10, 82);
			this.JobName_label.Name = "JobName_label";
			this.JobName_label.Size = new System.Drawing.Size(460, 13);
			this.JobName_label.Text = "Demo-model";
			this.JobName_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// Calibration_label
			// 
			this.Calibration_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.Calibration_label.Location = new System.Drawing.Point(206, 105);
			this.Calibration_label.Name = "Calibration_label";
			this.Calibration_label.Size = new System.Drawing.Size(264, 13);
			this.Calibration_label.Text = "Calibration: Support High Volume";
			this.Calibration_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// JobRunningStateSubMenu1_panel
			// 
			this.JobRunningStateSubMenu1_panel.Controls.Add(this.About_iconClickable_UC);
			this.JobRunningStateSubMenu1_panel.Controls.Add(this.HiddenFeatureActivation_pictureBox);
			this.JobRunningStateSubMenu1_panel.Controls.Add(this.TankMaint_iconClickable_UC);
			this.JobRunningStateSubMenu1_panel.Controls.Add(this.CameraMaint_iconClickable_UC);
			this.JobRunningStateSubMenu1_panel.Controls.Add(this.PrintheadInfoSupport_iconClickable_UC);
			this.JobRunningStateSubMenu1_panel.Controls.Add(this.PrintheadInfoBuild_iconClickable_UC);
			this.JobRunningStateSubMenu1_panel.Controls.Add(this.ThermalMaint_iconClickable_UC);
			this.JobRunningStateSubMenu1_panel.Controls.Add(this.JobStatus_iconClickable_UC);
			this.JobRunningStateSubMenu1_panel.Controls.Add(this.Diagnostics_iconClickable_UC);
			this.JobRunningStateSubMenu1_panel.Controls.Add(this.FunctionalTest_iconClickable_UC);
			this.JobRunningStateSubMenu1_panel.Controls.Add(this.JobCutback_iconClickable_UC);
			this.JobRunningStateSubMenu1_panel.Controls.Add(this.GoBackSubMenu1_iconClickable_UC);
			this.JobRunningStateSubMenu1_panel.Controls.Add(this.OneTouchLogRetrieval_iconClickable_UC);
			this.JobRunningStateSubMenu1_panel.Location = new System.Drawing.Point(0, 280);
			this.JobRunningStateSubMenu1_panel.Name = "JobRunningStateSubMenu1_panel";
			this.JobRunningStateSubMenu1_panel.Size = new System.Drawing.Size(480, 274);
			this.JobRunningStateSubMenu1_panel.Visible = false;
			// 
			// About_iconClickable_UC
			// 
			this.About_iconClickable_UC.DisabledImage = null;
			this.About_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("About_iconClickable_UC.EnabledImage")));
			this.About_iconClickable_UC.GrayscaleLevel = 3;
			this.About_iconClickable_UC.IconName = "About";
			this.About_iconClickable_UC.IconNameVisible = true;
			this.About_iconClickable_UC.Location = new System.Drawing.Point(390, 195);
			this.About_iconClickable_UC.Name = "About_iconClickable_UC";
			this.About_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
			this.About_iconClickable_UC.TabIndex = 51;
			this.About_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
			this.About_iconClickable_UC.Click += new System.EventHandler(this.About_iconClickable_UC_Click);
			// 
			// HiddenFeatureActivation_pictureBox
			// 
			this.HiddenFeatureActivation_pictureBox.Location = new System.Drawing.Point(406, 10);
			this.HiddenFeatureActivation_pictureBox.Name = "HiddenFeatureActivation_pictureBox";
			this.HiddenFeatureActivation_pictureBox.Size = new System.Drawing.Size(64, 64);
			this.HiddenFeatureActivation_pictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.HiddenFeatureActivation_pictureBox_MouseDown);
			this.HiddenFeatureActivation_pictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.HiddenFeatureActivation_pictureBox_MouseUp);
			// 
			// TankMaint_iconClickable_UC
			// 
			this.TankMaint_iconClickable_UC.DisabledImage = null;
			this.TankMaint_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("TankMaint_iconClickable_UC.EnabledImage")));
			this.TankMaint_iconClickable_UC.GrayscaleLevel = 3;
			this.TankMaint_iconClickable_UC.IconName = "Tanks";
			this.TankMaint_iconClickable_UC.IconNameVisible = true;
			this.TankMaint_iconClickable_UC.Location = new System.Drawing.Point(248, 105);
			this.TankMaint_iconClickable_UC.Name = "TankMaint_iconClickable_UC";
			this.TankMaint_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
			this.TankMaint_iconClickable_UC.TabIndex = 50;
			this.TankMaint_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
			this.TankMaint_iconClickable_UC.Click += new System.EventHandler(this.TankInfo_iconClickable_UC_Click);
			// 
			// CameraMaint_iconClickable_UC
			// 
			this.CameraMaint_iconClickable_UC.DisabledImage = null;
			this.CameraMaint_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("CameraMaint_iconClickable_UC.EnabledImage")));
			this.CameraMaint_iconClickable_UC.GrayscaleLevel = 3;
			this.CameraMaint_iconClickable_UC.IconName = "Camera";
			this.CameraMaint_iconClickable_UC.IconNameVisible = true;
			this.CameraMaint_iconClickable_UC.Location = new System.Drawing.Point(320, 105);
			this.CameraMaint_iconClickable_UC.Name = "CameraMaint_iconClickable_UC";
			this.CameraMaint_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
			this.CameraMaint_iconClickable_UC.TabIndex = 49;
			this.CameraMaint_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
			this.CameraMaint_iconClickable_UC.Click += new System.EventHandler(this.CameraMaint_iconClickable_UC_Click);
			// 
			// PrintheadInfoSupport_iconClickable_UC
			// 
			this.PrintheadInfoSupport_iconClickable_UC.DisabledImage = null;
			this.PrintheadInfoSupport_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("PrintheadInfoSupport_iconClickable_UC.EnabledImage")));
			this.PrintheadInfoSupport_iconClickable_UC.GrayscaleLevel = 3;
			this.PrintheadInfoSupport_iconClickable_UC.IconName = "Support";
			this.PrintheadInfoSupport_iconClickable_UC.IconNameVisible = true;
			this.PrintheadInfoSupport_iconClickable_UC.Location = new System.Drawing.Point(104, 105);
			this.PrintheadInfoSupport_iconClickable_UC.Name = "PrintheadInfoSupport_iconClickable_UC";
			this.PrintheadInfoSupport_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
			this.PrintheadInfoSupport_iconClickable_UC.TabIndex = 48;
			this.PrintheadInfoSupport_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
			this.PrintheadInfoSupport_iconClickable_UC.Click += new System.EventHandler(this.PrintheadInfoSupport_iconClickable_UC_Click);
			// 
			// PrintheadInfoBuild_iconClickable_UC
			// 
			this.PrintheadInfoBuild_iconClickable_UC.DisabledImage = null;
			this.PrintheadInfoBuild_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("PrintheadInfoBuild_iconClickable_UC.EnabledImage")));
			this.PrintheadInfoBuild_iconClickable_UC.GrayscaleLevel = 3;
			this.PrintheadInfoBuild_iconClickable_UC.IconName = "Build";
			this.PrintheadInfoBuild_iconClickable_UC.IconNameVisible = true;
			this.PrintheadInfoBuild_iconClickable_UC.Location = new System.Drawing.Point(176, 105);
			this.PrintheadInfoBuild_iconClickable_UC.Name = "PrintheadInfoBuild_iconClickable_UC";
			this.PrintheadInfoBuild_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
			this.PrintheadInfoBuild_iconClickable_UC.TabIndex = 47;
			this.PrintheadInfoBuild_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
			this.PrintheadInfoBuild_iconClickable_UC.Click += new System.EventHandler(this.PrintheadInfoBuild_iconClickable_UC_Click);
			// 
			// ThermalMaint_iconClickable_UC
			// 
			this.ThermalMaint_iconClickable_UC.DisabledImage = null;
			this.ThermalMaint_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("ThermalMaint_iconClickable_UC.EnabledImage")));
			this.ThermalMaint_iconClickable_UC.GrayscaleLevel = 3;
			this.ThermalMaint_iconClickable_UC.IconName = "Thermal";
			this.ThermalMaint_iconClickable_UC.IconNameVisible = true;
			this.ThermalMaint_iconClickable_UC.Location = new System.Drawing.Point(32, 105);
			this.ThermalMaint_iconClickable_UC.Name = "ThermalMaint_iconClickable_UC";
			this.ThermalMaint_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
			this.ThermalMaint_iconClickable_UC.TabIndex = 43;
			this.ThermalMaint_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
			this.ThermalMaint_iconClickable_UC.Click += new System.EventHandler(this.ThermalMaint_iconClickable_UC_Click);
			// 
			// JobStatus_iconClickable_UC
			// 
			this.JobStatus_iconClickable_UC.DisabledImage = null;
			this.JobStatus_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("JobStatus_iconClickable_UC.EnabledImage")));
			this.JobStatus_iconClickable_UC.GrayscaleLevel = 3;
			this.JobStatus_iconClickable_UC.IconName = "Job Info";
			this.JobStatus_iconClickable_UC.IconNameVisible = true;
			this.JobStatus_iconClickable_UC.Location = new System.Drawing.Point(32, 195);
			this.JobStatus_iconClickable_UC.Name = "JobStatus_iconClickable_UC";
			this.JobStatus_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
			this.JobStatus_iconClickable_UC.TabIndex = 29;
			this.JobStatus_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
			this.JobStatus_iconClickable_UC.Click += new System.EventHandler(this.JobStatus_iconClickable_UC_Click);
			// 
			// Diagnostics_iconClickable_UC
			// 
			this.Diagnostics_iconClickable_UC.DisabledImage = null;
			this.Diagnostics_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Diagnostics_iconClickable_UC.EnabledImage")));
			this.Diagnostics_iconClickable_UC.GrayscaleLevel = 3;
			this.Diagnostics_iconClickable_UC.IconName = "Diagnostics";
			this.Diagnostics_iconClickable_UC.IconNameVisible = true;
			this.Diagnostics_iconClickable_UC.Location = new System.Drawing.Point(176, 195);
			this.Diagnostics_iconClickable_UC.Name = "Diagnostics_iconClickable_UC";
			this.Diagnostics_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
			this.Diagnostics_iconClickable_UC.TabIndex = 28;
			this.Diagnostics_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
			this.Diagnostics_iconClickable_UC.Visible = false;
			// 
			// FunctionalTest_iconClickable_UC
			// 
			this.FunctionalTest_iconClickable_UC.DisabledImage = null;
			this.FunctionalTest_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("FunctionalTest_iconClickable_UC.EnabledImage")));
			this.FunctionalTest_iconClickable_UC.GrayscaleLevel = 3;
			this.FunctionalTest_iconClickable_UC.IconName = "Utilities";
			this.FunctionalTest_iconClickable_UC.IconNameVisible = true;
			this.FunctionalTest_iconClickable_UC.Location = new System.Drawing.Point(248, 195);
			this.FunctionalTest_iconClickable_UC.Name = "FunctionalTest_iconClickable_UC";
			this.FunctionalTest_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
			this.FunctionalTest_iconClickable_UC.TabIndex = 27;
			this.FunctionalTest_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
			this.FunctionalTest_iconClickable_UC.Click += new System.EventHandler(this.FunctionalTest_iconClickable_UC_Click);
			// 
			// JobCutback_iconClickable_UC
			// 
			this.JobCutback_iconClickable_UC.DisabledImage = null;
			this.JobCutback_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("JobCutback_iconClickable_UC.EnabledImage")));
			this.JobCutback_iconClickable_UC.GrayscaleLevel = 3;
			this.JobCutback_iconClickable_UC.IconName = "Cutback";
			this.JobCutback_iconClickable_UC.IconNameVisible = true;
			this.JobCutback_iconClickable_UC.Location = new System.Drawing.Point(104, 195);
			this.JobCutback_iconClickable_UC.Name = "JobCutback_iconClickable_UC";
			this.JobCutback_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
			this.JobCutback_iconClickable_UC.TabIndex = 23;
			this.JobCutback_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
			this.JobCutback_iconClickable_UC.Click += new System.EventHandler(this.Cutback_iconClickable_UC_Click);
			// 
			// GoBackSubMenu1_iconClickable_UC
			// 
			this.GoBackSubMenu1_iconClickable_UC.DisabledImage = null;
			this.GoBackSubMenu1_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.GoPrevious_48x48;
			this.GoBackSubMenu1_iconClickable_UC.GrayscaleLevel = 3;
			this.GoBackSubMenu1_iconClickable_UC.IconName = "Back";
			this.GoBackSubMenu1_iconClickable_UC.IconNameVisible = true;
			this.GoBackSubMenu1_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
			this.GoBackSubMenu1_iconClickable_UC.Name = "GoBackSubMenu1_iconClickable_UC";
			this.GoBackSubMenu1_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
			this.GoBackSubMenu1_iconClickable_UC.TabIndex = 19;
			this.GoBackSubMenu1_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
			this.GoBackSubMenu1_iconClickable_UC.Click += new System.EventHandler(this.GoBackSubMenu1_iconClickable_UC_Click);
			// 
			// OneTouchLogRetrieval_iconClickable_UC
			// 
			this.OneTouchLogRetrieval_iconClickable_UC.DisabledImage = null;
			this.OneTouchLogRetrieval_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.CopyLogFilesToStorageCard_48X48;
			this.OneTouchLogRetrieval_iconClickable_UC.GrayscaleLevel = 3;
			this.OneTouchLogRetrieval_iconClickable_UC.IconName = "Copy Logs";
			this.OneTouchLogRetrieval_iconClickable_UC.IconNameVisible = true;
			this.OneTouchLogRetrieval_iconClickable_UC.Location = new System.Drawing.Point(320, 195);
			this.OneTouchLogRetrieval_iconClickable_UC.Name = "OneTouchLogRetrieval_iconClickable_UC";
			this.OneTouchLogRetrieval_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
			this.OneTouchLogRetrieval_iconClickable_UC.TabIndex = 46;
			this.OneTouchLogRetrieval_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
			this.OneTouchLogRetrieval_iconClickable_UC.Click += new System.EventHandler(this.OneTouchLogRetrieval_iconClickable_UC_Click);
			// 
			// PrinterStatus_groupBox_pannel
			// 
			this.PrinterStatus_groupBox_pannel.Controls.Add(this.Quit_button);
			this.PrinterStatus_groupBox_pannel.Controls.Add(this.SteeringWheelRequest_pictureBox);
			this.PrinterStatus_groupBox_pannel.Controls.Add(this.GUI_networkStatusIcon60x24_UC);
			this.PrinterStatus_groupBox_pannel.Controls.Add(this.ProgressBarWorkaround_panel);
			this.PrinterStatus_groupBox_pannel.Controls.Add(this.ModelJob_jobStatusIcon48x48_UC);
			this.PrinterStatus_groupBox_pannel.Controls.Add(this.Printheads_PrintheadStatusIcon48x48_UC);
			this.PrinterStatus_groupBox_pannel.Controls.Add(this.Running_ReadyStatus_48x48_UC);
			this.PrinterStatus_groupBox_pannel.Controls.Add(this.FoamPlate_plateStatusIcon48x48_UC);
			this.PrinterStatus_groupBox_pannel.Controls.Add(this.Paper_PaperStatusIcon48x48_UC);
			this.PrinterStatus_groupBox_pannel.Controls.Add(this.SystemTemps_thermalStatusIcon30x48_UC);
			this.PrinterStatus_groupBox_pannel.Controls.Add(this.Support_TankStatus48x48_UC);
			this.PrinterStatus_groupBox_pannel.Controls.Add(this.Build_TankStatus48x48_UC);
			this.PrinterStatus_groupBox_pannel.Controls.Add(this.ScreenDelimiter1_panel);
			this.PrinterStatus_groupBox_pannel.Controls.Add(this.JobName_label);
			this.PrinterStatus_groupBox_pannel.Controls.Add(this.JobProgressPct_progressBar);
			this.PrinterStatus_groupBox_pannel.Controls.Add(this.JobFinishTime_label);
			this.PrinterStatus_groupBox_pannel.Controls.Add(this.JobStartTime_label);
			this.PrinterStatus_groupBox_pannel.Location = new System.Drawing.Point(0, 0);
			this.PrinterStatus_groupBox_pannel.Name = "PrinterStatus_groupBox_pannel";
			this.PrinterStatus_groupBox_pannel.Size = new System.Drawing.Size(480, 100);
			// 
			// Quit_button
			// 
			this.Quit_button.BackColor = System.Drawing.SystemColors.ControlLight;
			this.Quit_button.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.Quit_button.Location = new System.Drawing.Point(27, 66);
			this.Quit_button.Name = "Quit_button";
			this.Quit_button.Size = new System.Drawing.Size(30, 24);
			this.Quit_button.TabIndex = 98;
			this.Quit_button.Text = "Quit";
			this.Quit_button.Visible = false;
			this.Quit_button.Click += new System.EventHandler(this.Quit_button_Click);
			// 
			// SteeringWheelRequest_pictureBox
			// 
			this.SteeringWheelRequest_pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("SteeringWheelRequest_pictureBox.Image")));
			this.SteeringWheelRequest_pictureBox.Location = new System.Drawing.Point(11, 66);
			this.SteeringWheelRequest_pictureBox.Name = "SteeringWheelRequest_pictureBox";
			this.SteeringWheelRequest_pictureBox.Size = new System.Drawing.Size(24, 24);
			this.SteeringWheelRequest_pictureBox.Visible = false;
			this.SteeringWheelRequest_pictureBox.Click += new System.EventHandler(this.SteeringWheelRequest_pictureBox_Click);
			// 
			// GUI_networkStatusIcon60x24_UC
			// 
			this.GUI_networkStatusIcon60x24_UC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.GUI_networkStatusIcon60x24_UC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.GUI_networkStatusIcon60x24_UC.Location = new System.Drawing.Point(418, 72);
			this.GUI_networkStatusIcon60x24_UC.Name = "GUI_networkStatusIcon60x24_UC";
			this.GUI_networkStatusIcon60x24_UC.NetworkStatus = EZPrinterCE.NetworkStatusIcon60x24_UC.NetworkStatus_t.NetworkUnknown;
			this.GUI_networkStatusIcon60x24_UC.SetBackColor = System.Drawing.SystemColors.Control;
			this.GUI_networkStatusIcon60x24_UC.Size = new System.Drawing.Size(60, 24);
			this.GUI_networkStatusIcon60x24_UC.TabIndex = 91;
			this.GUI_networkStatusIcon60x24_UC.Click += new System.EventHandler(this.GUI_networkStatusIcon60x24_UC_Click);
			// 
			// ProgressBarWorkaround_panel
			// 
			this.ProgressBarWorkaround_panel.Location = new System.Drawing.Point(3, 63);
			this.ProgressBarWorkaround_panel.Name = "ProgressBarWorkaround_panel";
			this.ProgressBarWorkaround_panel.Size = new System.Drawing.Size(463, 18);
			// 
			// ModelJob_jobStatusIcon48x48_UC
			// 
			this.ModelJob_jobStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
			this.ModelJob_jobStatusIcon48x48_UC.BlinkActive = false;
			this.ModelJob_jobStatusIcon48x48_UC.DisabledImage = null;
			this.ModelJob_jobStatusIcon48x48_UC.EnabledImage = null;
			this.ModelJob_jobStatusIcon48x48_UC.GrayscaleLevel = 3;
			this.ModelJob_jobStatusIcon48x48_UC.IconBlinkEnable = false;
			this.ModelJob_jobStatusIcon48x48_UC.IconName = "Text";
			this.ModelJob_jobStatusIcon48x48_UC.IconNameVisible = false;
			this.ModelJob_jobStatusIcon48x48_UC.JobStatus = EZPrinterCE.JobStatusIcon48x48_UC.JobStatus_t.JobUnknown;
			this.ModelJob_jobStatusIcon48x48_UC.Location = new System.Drawing.Point(244, 11);
			this.ModelJob_jobStatusIcon48x48_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.Automatic;
			this.ModelJob_jobStatusIcon48x48_UC.MotionActive = false;
			this.ModelJob_jobStatusIcon48x48_UC.Name = "ModelJob_jobStatusIcon48x48_UC";
			this.ModelJob_jobStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
			this.ModelJob_jobStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
			this.ModelJob_jobStatusIcon48x48_UC.TabIndex = 93;
			this.ModelJob_jobStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
			this.ModelJob_jobStatusIcon48x48_UC.Visible = false;
			this.ModelJob_jobStatusIcon48x48_UC.WarningActive = false;
			this.ModelJob_jobStatusIcon48x48_UC.Click += new System.EventHandler(this.ModelJob_jobStatusIcon48x48_UC_Click);
			// 
			// Printheads_PrintheadStatusIcon48x48_UC
			// 
			this.Printheads_PrintheadStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
			this.Printheads_PrintheadStatusIcon48x48_UC.BlinkActive = false;
			this.Printheads_PrintheadStatusIcon48x48_UC.DisabledImage = null;
			this.Printheads_PrintheadStatusIcon48x48_UC.EnabledImage = null;
			this.Printheads_PrintheadStatusIcon48x48_UC.GrayscaleLevel = 3;
			this.Printheads_PrintheadStatusIcon48x48_UC.IconBlinkEnable = false;
			this.Printheads_PrintheadStatusIcon48x48_UC.IconName = "Printhd";
			this.Printheads_PrintheadStatusIcon48x48_UC.IconNameVisible = false;
			this.Printheads_PrintheadStatusIcon48x48_UC.Location = new System.Drawing.Point(344, 11);
			this.Printheads_PrintheadStatusIcon48x48_UC.MaterialKind = EZPrinterCE.MaterialKind_t.UnspecifiedMaterial;
			this.Printheads_PrintheadStatusIcon48x48_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.Automatic;
			this.Printheads_PrintheadStatusIcon48x48_UC.MotionActive = false;
			this.Printheads_PrintheadStatusIcon48x48_UC.Name = "Printheads_PrintheadStatusIcon48x48_UC";
			this.Printheads_PrintheadStatusIcon48x48_UC.PrintheadStatus = EZPrinterCE.PrintheadStatusIcon48x48_UC.PrnthdStatus_t.JetUnknown;
			this.Printheads_PrintheadStatusIcon48x48_UC.PrintheadTest = EZPrinterCE.PrintheadStatusIcon48x48_UC.PrnthdTest_t.JetTestOK;
			this.Printheads_PrintheadStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
			this.Printheads_PrintheadStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
			this.Printheads_PrintheadStatusIcon48x48_UC.TabIndex = 84;
			this.Printheads_PrintheadStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
			this.Printheads_PrintheadStatusIcon48x48_UC.Visible = false;
			this.Printheads_PrintheadStatusIcon48x48_UC.WarningActive = false;
			this.Printheads_PrintheadStatusIcon48x48_UC.Click += new System.EventHandler(this.Printheads_PrintheadStatusIcon48x48_UC_Click);
			// 
			// Running_ReadyStatus_48x48_UC
			// 
			this.Running_ReadyStatus_48x48_UC.BackColor = System.Drawing.Color.Ivory;
			this.Running_ReadyStatus_48x48_UC.BlinkActive = false;
			this.Running_ReadyStatus_48x48_UC.DisabledImage = null;
			this.Running_ReadyStatus_48x48_UC.EnabledImage = null;
			this.Running_ReadyStatus_48x48_UC.GrayscaleLevel = 3;
			this.Running_ReadyStatus_48x48_UC.IconBlinkEnable = false;
			this.Running_ReadyStatus_48x48_UC.IconName = "Status";
			this.Running_ReadyStatus_48x48_UC.IconNameVisible = false;
			this.Running_ReadyStatus_48x48_UC.Location = new System.Drawing.Point(399, 1);
			this.Running_ReadyStatus_48x48_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.Automatic;
			this.Running_ReadyStatus_48x48_UC.MotionActive = false;
			this.Running_ReadyStatus_48x48_UC.Name = "Running_ReadyStatus_48x48_UC";
			this.Running_ReadyStatus_48x48_UC.ReadyStatus = EZPrinterCE.ReadyStatus_48x48_UC.ReadyStatus_t.ReadyIcon;
			this.Running_ReadyStatus_48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
			this.Running_ReadyStatus_48x48_UC.Size = new System.Drawing.Size(80, 64);
			this.Running_ReadyStatus_48x48_UC.StatusText = "";
			this.Running_ReadyStatus_48x48_UC.StatusTextAuto = false;
			this.Running_ReadyStatus_48x48_UC.TabIndex = 87;
			this.Running_ReadyStatus_48x48_UC.TransparentColor = System.Drawing.Color.White;
			this.Running_ReadyStatus_48x48_UC.WarningActive = false;
			this.Running_ReadyStatus_48x48_UC.Click += new System.EventHandler(this.Running_ReadyStatus_48x48_UC_Click);
			// 
			// FoamPlate_plateStatusIcon48x48_UC
			// 
			this.FoamPlate_plateStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
			this.FoamPlate_plateStatusIcon48x48_UC.BlinkActive = false;
			this.FoamPlate_plateStatusIcon48x48_UC.DisabledImage = null;
			this.FoamPlate_plateStatusIcon48x48_UC.EnabledImage = null;
			this.FoamPlate_plateStatusIcon48x48_UC.GrayscaleLevel = 3;
			this.FoamPlate_plateStatusIcon48x48_UC.IconBlinkEnable = false;
			this.FoamPlate_plateStatusIcon48x48_UC.IconName = "Text";
			this.FoamPlate_plateStatusIcon48x48_UC.IconNameVisible = false;
			this.FoamPlate_plateStatusIcon48x48_UC.Location = new System.Drawing.Point(185, 11);
			this.FoamPlate_plateStatusIcon48x48_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.Automatic;
			this.FoamPlate_plateStatusIcon48x48_UC.MotionActive = false;
			this.FoamPlate_plateStatusIcon48x48_UC.Name = "FoamPlate_plateStatusIcon48x48_UC";
			this.FoamPlate_plateStatusIcon48x48_UC.PlateStatus = EZPrinterCE.PlateStatusIcon48x48_UC.PlateStatus_t.PlateUnknown;
			this.FoamPlate_plateStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
			this.FoamPlate_plateStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
			this.FoamPlate_plateStatusIcon48x48_UC.TabIndex = 80;
			this.FoamPlate_plateStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
			this.FoamPlate_plateStatusIcon48x48_UC.Visible = false;
			this.FoamPlate_plateStatusIcon48x48_UC.WarningActive = false;
			this.FoamPlate_plateStatusIcon48x48_UC.Click += new System.EventHandler(this.FoamPlate_plateStatusIcon48x48_UC_Click);
			// 
			// Paper_PaperStatusIcon48x48_UC
			// 
			this.Paper_PaperStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
			this.Paper_PaperStatusIcon48x48_UC.BlinkActive = false;
			this.Paper_PaperStatusIcon48x48_UC.DisabledImage = null;
			this.Paper_PaperStatusIcon48x48_UC.EnabledImage = null;
			this.Paper_PaperStatusIcon48x48_UC.GrayscaleLevel = 3;
			this.Paper_PaperStatusIcon48x48_UC.IconBlinkEnable = false;
			this.Paper_PaperStatusIcon48x48_UC.IconName = "Text";
			this.Paper_PaperStatusIcon48x48_UC.IconNameVisible = false;
			this.Paper_PaperStatusIcon48x48_UC.Location = new System.Drawing.Point(126, 11);
			this.Paper_PaperStatusIcon48x48_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.Automatic;
			this.Paper_PaperStatusIcon48x48_UC.MotionActive = false;
			this.Paper_PaperStatusIcon48x48_UC.Name = "Paper_PaperStatusIcon48x48_UC";
			this.Paper_PaperStatusIcon48x48_UC.PaperStatus = EZPrinterCE.PaperStatusIcon48x48_UC.PaperStatus_t.PaperUnknown;
			this.Paper_PaperStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
			this.Paper_PaperStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
			this.Paper_PaperStatusIcon48x48_UC.TabIndex = 74;
			this.Paper_PaperStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
			this.Paper_PaperStatusIcon48x48_UC.WarningActive = false;
			this.Paper_PaperStatusIcon48x48_UC.Click += new System.EventHandler(this.Paper_PaperStatusIcon48x48_UC_Click);
			// 
			// SystemTemps_thermalStatusIcon30x48_UC
			// 
			this.SystemTemps_thermalStatusIcon30x48_UC.BackColor = System.Drawing.Color.Ivory;
			this.SystemTemps_thermalStatusIcon30x48_UC.BlinkActive = false;
			this.SystemTemps_thermalStatusIcon30x48_UC.DisabledImage = null;
			this.SystemTemps_thermalStatusIcon30x48_UC.EnabledImage = null;
			this.SystemTemps_thermalStatusIcon30x48_UC.GrayscaleLevel = 3;
			this.SystemTemps_thermalStatusIcon30x48_UC.IconBlinkEnable = false;
			this.SystemTemps_thermalStatusIcon30x48_UC.IconName = "Text";
			this.SystemTemps_thermalStatusIcon30x48_UC.IconNameVisible = false;
			this.SystemTemps_thermalStatusIcon30x48_UC.Location = new System.Drawing.Point(303, 11);
			this.SystemTemps_thermalStatusIcon30x48_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.Automatic;
			this.SystemTemps_thermalStatusIcon30x48_UC.MotionActive = false;
			this.SystemTemps_thermalStatusIcon30x48_UC.Name = "SystemTemps_thermalStatusIcon30x48_UC";
			this.SystemTemps_thermalStatusIcon30x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
			this.SystemTemps_thermalStatusIcon30x48_UC.Size = new System.Drawing.Size(30, 48);
			this.SystemTemps_thermalStatusIcon30x48_UC.TabIndex = 73;
			this.SystemTemps_thermalStatusIcon30x48_UC.ThermalStatus = EZPrinterCE.ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalUnknown;
			this.SystemTemps_thermalStatusIcon30x48_UC.TransparentColor = System.Drawing.Color.White;
			this.SystemTemps_thermalStatusIcon30x48_UC.Visible = false;
			this.SystemTemps_thermalStatusIcon30x48_UC.WarningActive = false;
			this.SystemTemps_thermalStatusIcon30x48_UC.Click += new System.EventHandler(this.SystemTemps_thermalStatusIcon30x48_UC_Click);
			// 
			// Support_TankStatus48x48_UC
			// 
			this.Support_TankStatus48x48_UC.BackColor = System.Drawing.Color.Ivory;
			this.Support_TankStatus48x48_UC.BlinkActive = false;
			this.Support_TankStatus48x48_UC.CrayonsAllowed = 0;
			this.Support_TankStatus48x48_UC.DisabledImage = null;
			this.Support_TankStatus48x48_UC.EnabledImage = null;
			this.Support_TankStatus48x48_UC.GrayscaleLevel = 3;
			this.Support_TankStatus48x48_UC.IconBlinkEnable = false;
			this.Support_TankStatus48x48_UC.IconName = "Text";
			this.Support_TankStatus48x48_UC.IconNameVisible = false;
			this.Support_TankStatus48x48_UC.Location = new System.Drawing.Point(8, 11);
			this.Support_TankStatus48x48_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.Automatic;
			this.Support_TankStatus48x48_UC.MotionActive = false;
			this.Support_TankStatus48x48_UC.Name = "Support_TankStatus48x48_UC";
			this.Support_TankStatus48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
			this.Support_TankStatus48x48_UC.ShowAddMaterial = true;
			this.Support_TankStatus48x48_UC.Size = new System.Drawing.Size(48, 48);
			this.Support_TankStatus48x48_UC.TabIndex = 68;
			this.Support_TankStatus48x48_UC.TankLevel = EZPrinterCE.TankStatusIcon48x48_UC.TankLevel_t.LevelUnknown;
			this.Support_TankStatus48x48_UC.TankMaterial = EZPrinterCE.MaterialKind_t.SupportMaterial;
			this.Support_TankStatus48x48_UC.TransparentColor = System.Drawing.Color.White;
			this.Support_TankStatus48x48_UC.WarningActive = false;
			this.Support_TankStatus48x48_UC.Click += new System.EventHandler(this.Support_TankStatus48x48_UC_Click);
			// 
			// Build_TankStatus48x48_UC
			// 
			this.Build_TankStatus48x48_UC.BackColor = System.Drawing.Color.Ivory;
			this.Build_TankStatus48x48_UC.BlinkActive = false;
			this.Build_TankStatus48x48_UC.CrayonsAllowed = 0;
			this.Build_TankStatus48x48_UC.DisabledImage = null;
			this.Build_TankStatus48x48_UC.EnabledImage = null;
			this.Build_TankStatus48x48_UC.GrayscaleLevel = 3;
			this.Build_TankStatus48x48_UC.IconBlinkEnable = false;
			this.Build_TankStatus48x48_UC.IconName = "Text";
			this.Build_TankStatus48x48_UC.IconNameVisible = false;
			this.Build_TankStatus48x48_UC.Location = new System.Drawing.Point(67, 11);
			this.Build_TankStatus48x48_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.Automatic;
			this.Build_TankStatus48x48_UC.MotionActive = false;
			this.Build_TankStatus48x48_UC.Name = "Build_TankStatus48x48_UC";
			this.Build_TankStatus48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
			this.Build_TankStatus48x48_UC.ShowAddMaterial = true;
			this.Build_TankStatus48x48_UC.Size = new System.Drawing.Size(48, 48);
			this.Build_TankStatus48x48_UC.TabIndex = 67;
			this.Build_TankStatus48x48_UC.TankLevel = EZPrinterCE.TankStatusIcon48x48_UC.TankLevel_t.LevelUnknown;
			this.Build_TankStatus48x48_UC.TankMaterial = EZPrinterCE.MaterialKind_t.BuildMaterial;
			this.Build_TankStatus48x48_UC.TransparentColor = System.Drawing.Color.Transparent;
			this.Build_TankStatus48x48_UC.WarningActive = false;
			this.Build_TankStatus48x48_UC.Click += new System.EventHandler(this.Build_TankStatus48x48_UC_Click);
			// 
			// ScreenDelimiter1_panel
			// 
			this.ScreenDelimiter1_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.ScreenDelimiter1_panel.Location = new System.Drawing.Point(10, 97);
			this.ScreenDelimiter1_panel.Name = "ScreenDelimiter1_panel";
			this.ScreenDelimiter1_panel.Size = new System.Drawing.Size(460, 2);
			// 
			// JobStartTime_label
			// 
			this.JobStartTime_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.JobStartTime_label.Location = new System.Drawing.Point(3, 67);
			this.JobStartTime_label.Name = "JobStartTime_label";
			this.JobStartTime_label.Size = new System.Drawing.Size(130, 13);
			this.JobStartTime_label.Text = "5:00pm";
			this.JobStartTime_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// JobRunningStateMainMenu_panel
			// 
			this.JobRunningStateMainMenu_panel.Controls.Add(this.Calibration_label);
			this.JobRunningStateMainMenu_panel.Controls.Add(this.StatusDebug2_panel);
			this.JobRunningStateMainMenu_panel.Controls.Add(this.PauseJob_iconClickable_UC);
			this.JobRunningStateMainMenu_panel.Controls.Add(this.OpenCover_iconClickable_UC);
			this.JobRunningStateMainMenu_panel.Controls.Add(this.TerminateJob_iconClickable_UC);
			this.JobRunningStateMainMenu_panel.Controls.Add(this.FinishJob_iconClickable_UC);
			this.JobRunningStateMainMenu_panel.Controls.Add(this.ResumeJob_iconClickable_UC);
			this.JobRunningStateMainMenu_panel.Controls.Add(this.MoreInfo_iconClickable_UC);
			this.JobRunningStateMainMenu_panel.Controls.Add(this.PrinterStatus_groupBox_pannel);
			this.JobRunningStateMainMenu_panel.Controls.Add(this.StatusDebug1_panel);
			this.JobRunningStateMainMenu_panel.Location = new System.Drawing.Point(0, 0);
			this.JobRunningStateMainMenu_panel.Name = "JobRunningStateMainMenu_panel";
			this.JobRunningStateMainMenu_panel.Size = new System.Drawing.Size(480, 274);
			// 
			// StatusDebug2_panel
			// 
			this.StatusDebug2_panel.Controls.Add(this.cutterVacStatusDebug_label);
			this.StatusDebug2_panel.Controls.Add(this.cameraStatusDebug_label);
			this.StatusDebug2_panel.Controls.Add(this.jetBldStatusDebug_label);
			this.StatusDebug2_panel.Controls.Add(this.jetSptStatusDebug_label);
			this.StatusDebug2_panel.Location = new System.Drawing.Point(108, 200);
			this.StatusDebug2_panel.Name = "StatusDebug2_panel";
			this.StatusDebug2_panel.Size = new System.Drawing.Size(290, 64);
			// 
			// cutterVacStatusDebug_label
			// 
			this.cutterVacStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cutterVacStatusDebug_label.Location = new System.Drawing.Point(1, 46);
			this.cutterVacStatusDebug_label.Name = "cutterVacStatusDebug_label";
			this.cutterVacStatusDebug_label.Size = new System.Drawing.Size(288, 15);
			this.cutterVacStatusDebug_label.Text = "cutter/vuc:";
			// 
			// cameraStatusDebug_label
			// 
			this.cameraStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cameraStatusDebug_label.Location = new System.Drawing.Point(1, 31);
			this.cameraStatusDebug_label.Name = "cameraStatusDebug_label";
			this.cameraStatusDebug_label.Size = new System.Drawing.Size(288, 15);
			this.cameraStatusDebug_label.Text = "camera:";
			// 
			// jetBldStatusDebug_label
			// 
			this.jetBldStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.jetBldStatusDebug_label.Location = new System.Drawing.Point(1, 1);
			this.jetBldStatusDebug_label.Name = "jetBldStatusDebug_label";
			this.jetBldStatusDebug_label.Size = new System.Drawing.Size(288, 15);
			this.jetBldStatusDebug_label.Text = "jetB:";
			// 
			// jetSptStatusDebug_label
			// 
			this.jetSptStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.jetSptStatusDebug_label.Location = new System.Drawing.Point(1, 16);
			this.jetSptStatusDebug_label.Name = "jetSptStatusDebug_label";
			this.jetSptStatusDebug_label.Size = new System.Drawing.Size(288, 15);
			this.jetSptStatusDebug_label.Text = "jetS:";
			// 
			// PauseJob_iconClickable_UC
			// 
			this.PauseJob_iconClickable_UC.DisabledImage = null;
			this.PauseJob_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("PauseJob_iconClickable_UC.EnabledImage")));
			this.PauseJob_iconClickable_UC.GrayscaleLevel = 3;
			this.PauseJob_iconClickable_UC.IconName = "Pause Job";
			this.PauseJob_iconClickable_UC.IconNameVisible = true;
			this.PauseJob_iconClickable_UC.Location = new System.Drawing.Point(150, 120);
			this.PauseJob_iconClickable_UC.Name = "PauseJob_iconClickable_UC";
			this.PauseJob_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
			this.PauseJob_iconClickable_UC.TabIndex = 12;
			this.PauseJob_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
			this.PauseJob_iconClickable_UC.Click += new System.EventHandler(this.JobPause_iconClickable_UC_Click);
			// 
			// OpenCover_iconClickable_UC
			// 
			this.OpenCover_iconClickable_UC.DisabledImage = null;
			this.OpenCover_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("OpenCover_iconClickable_UC.EnabledImage")));
			this.OpenCover_iconClickable_UC.GrayscaleLevel = 3;
			this.OpenCover_iconClickable_UC.IconName = "Open";
			this.OpenCover_iconClickable_UC.IconNameVisible = true;
			this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(50, 200);
			this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
			this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
			this.OpenCover_iconClickable_UC.TabIndex = 21;
			this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
			this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
			// 
			// TerminateJob_iconClickable_UC
			// 
			this.TerminateJob_iconClickable_UC.DisabledImage = null;
			this.TerminateJob_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("TerminateJob_iconClickable_UC.EnabledImage")));
			this.TerminateJob_iconClickable_UC.GrayscaleLevel = 3;
			this.TerminateJob_iconClickable_UC.IconName = "Terminate";
			this.TerminateJob_iconClickable_UC.IconNameVisible = true;
			this.TerminateJob_iconClickable_UC.Location = new System.Drawing.Point(385, 127);
			this.TerminateJob_iconClickable_UC.Name = "TerminateJob_iconClickable_UC";
			this.TerminateJob_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
			this.TerminateJob_iconClickable_UC.TabIndex = 18;
			this.TerminateJob_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
			this.TerminateJob_iconClickable_UC.Click += new System.EventHandler(this.TerminateJob_iconClickable_UC_Click);
			// 
			// FinishJob_iconClickable_UC
			// 
			this.FinishJob_iconClickable_UC.DisabledImage = null;
			this.FinishJob_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("FinishJob_iconClickable_UC.EnabledImage")));
			this.FinishJob_iconClickable_UC.GrayscaleLevel = 3;
			this.FinishJob_iconClickable_UC.IconName = "Finalize";
			this.FinishJob_iconClickable_UC.IconNameVisible = true;
			this.FinishJob_iconClickable_UC.Location = new System.Drawing.Point(350, 120);
			this.FinishJob_iconClickable_UC.Name = "FinishJob_iconClickable_UC";
			this.FinishJob_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
			this.FinishJob_iconClickable_UC.TabIndex = 23;
			this.FinishJob_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
			this.FinishJob_iconClickable_UC.Click += new System.EventHandler(this.FinishJob_iconClickable_UC_Click);
			// 
			// ResumeJob_iconClickable_UC
			// 
			this.ResumeJob_iconClickable_UC.DisabledImage = null;
			this.ResumeJob_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("ResumeJob_iconClickable_UC.EnabledImage")));
			this.ResumeJob_iconClickable_UC.GrayscaleLevel = 3;
			this.ResumeJob_iconClickable_UC.IconName = "Resume Job";
			this.ResumeJob_iconClickable_UC.IconNameVisible = true;
			this.ResumeJob_iconClickable_UC.Location = new System.Drawing.Point(250, 120);
			this.ResumeJob_iconClickable_UC.Name = "ResumeJob_iconClickable_UC";
			this.ResumeJob_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
			this.ResumeJob_iconClickable_UC.TabIndex = 15;
			this.ResumeJob_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
			this.ResumeJob_iconClickable_UC.Click += new System.EventHandler(this.ResumeJob_iconClickable_UC_Click);
			// 
			// MoreInfo_iconClickable_UC
			// 
			this.MoreInfo_iconClickable_UC.DisabledImage = null;
			this.MoreInfo_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("MoreInfo_iconClickable_UC.EnabledImage")));
			this.MoreInfo_iconClickable_UC.GrayscaleLevel = 3;
			this.MoreInfo_iconClickable_UC.IconName = "More";
			this.MoreInfo_iconClickable_UC.IconNameVisible = true;
			this.MoreInfo_iconClickable_UC.Location = new System.Drawing.Point(402, 200);
			this.MoreInfo_iconClickable_UC.Name = "MoreInfo_iconClickable_UC";
			this.MoreInfo_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
			this.MoreInfo_iconClickable_UC.TabIndex = 9;
			this.MoreInfo_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
			this.MoreInfo_iconClickable_UC.Click += new System.EventHandler(this.MoreInfo_iconClickable_UC_Click);
			// 
			// StatusDebug1_panel
			// 
			this.StatusDebug1_panel.Controls.Add(this.systemStateDebug_label);
			this.StatusDebug1_panel.Controls.Add(this.jobStatusDebug_label);
			this.StatusDebug1_panel.Controls.Add(this.plateStatusDebug_label);
			this.StatusDebug1_panel.Controls.Add(this.paperStatusDebug_label);
			this.StatusDebug1_panel.Controls.Add(this.tableStatusDebug_label);
			this.StatusDebug1_panel.Controls.Add(this.tanksStatusDebug_label);
			this.StatusDebug1_panel.Location = new System.Drawing.Point(1, 100);
			this.StatusDebug1_panel.Name = "StatusDebug1_panel";
			this.StatusDebug1_panel.Size = new System.Drawing.Size(200, 94);
			// 
			// systemStateDebug_label
			// 
			this.systemStateDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.systemStateDebug_label.Location = new System.Drawing.Point(1, 15);
			this.systemStateDebug_label.Name = "systemStateDebug_label";
			this.systemStateDebug_label.Size = new System.Drawing.Size(198, 15);
			this.systemStateDebug_label.Text = "system:";
			// 
			// jobStatusDebug_label
			// 
			this.jobStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.jobStatusDebug_label.Location = new System.Drawing.Point(1, 1);
			this.jobStatusDebug_label.Name = "jobStatusDebug_label";
			this.jobStatusDebug_label.Size = new System.Drawing.Size(198, 15);
			this.jobStatusDebug_label.Text = "job:";
			// 
			// plateStatusDebug_label
			// 
			this.plateStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.plateStatusDebug_label.Location = new System.Drawing.Point(1, 29);
			this.plateStatusDebug_label.Name = "plateStatusDebug_label";
			this.plateStatusDebug_label.Size = new System.Drawing.Size(198, 15);
			this.plateStatusDebug_label.Text = "plate:";
			// 
			// paperStatusDebug_label
			// 
			this.paperStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.paperStatusDebug_label.Location = new System.Drawing.Point(1, 57);
			this.paperStatusDebug_label.Name = "paperStatusDebug_label";
			this.paperStatusDebug_label.Size = new System.Drawing.Size(198, 15);
			this.paperStatusDebug_label.Text = "paper:";
			// 
			// tableStatusDebug_label
			// 
			this.tableStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.tableStatusDebug_label.Location = new System.Drawing.Point(1, 43);
			this.tableStatusDebug_label.Name = "tableStatusDebug_label";
			this.tableStatusDebug_label.Size = new System.Drawing.Size(198, 15);
			this.tableStatusDebug_label.Text = "table:";
			// 
			// tanksStatusDebug_label
			// 
			this.tanksStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.tanksStatusDebug_label.Location = new System.Drawing.Point(1, 71);
			this.tanksStatusDebug_label.Name = "tanksStatusDebug_label";
			this.tanksStatusDebug_label.Size = new System.Drawing.Size(198, 13);
			this.tanksStatusDebug_label.Text = "tanks:";
			// 
			// PeriodicUpdate_timer
			// 
			this.PeriodicUpdate_timer.Tick += new System.EventHandler(this.PeriodicUpdate_timer_Tick);
			// 
			// JobRunningState_Form
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(492, 567);
			this.ControlBox = false;
			this.Controls.Add(this.JobRunningStateMainMenu_panel);
			this.Controls.Add(this.JobRunningStateSubMenu1_panel);
			this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "JobRunningState_Form";
			this.Text = "Job Running";
			this.Load += new System.EventHandler(this.JobRunningState_Form_Load);
			this.GotFocus += new System.EventHandler(this.JobRunningState_Form_GotFocus);
			this.JobRunningStateSubMenu1_panel.ResumeLayout(false);
			this.PrinterStatus_groupBox_pannel.ResumeLayout(false);
			this.JobRunningStateMainMenu_panel.ResumeLayout(false);
			this.StatusDebug2_panel.ResumeLayout(false);
			this.StatusDebug1_panel.ResumeLayout(false);
			this.ResumeLayout(false);

        }
    #endregion

        private System.Windows.Forms.Label JobName_label;
        private System.Windows.Forms.Label JobFinishTime_label;
        private System.Windows.Forms.Panel JobRunningStateSubMenu1_panel;
        private System.Windows.Forms.Panel PrinterStatus_groupBox_pannel;
        private IconClickable_UC MoreInfo_iconClickable_UC;
        private TankStatusIcon48x48_UC Support_TankStatus48x48_UC;
        private TankStatusIcon48x48_UC Build_TankStatus48x48_UC;
        private System.Windows.Forms.Panel JobRunningStateMainMenu_panel;
        private System.Windows.Forms.Panel ScreenDelimiter1_panel;
        private ThermalStatusIcon30x48_UC SystemTemps_thermalStatusIcon30x48_UC;
        private PaperStatusIcon48x48_UC Paper_PaperStatusIcon48x48_UC;
        private System.Windows.Forms.Label JobStartTime_label;
        private IconClickable_UC PauseJob_iconClickable_UC;
        private IconClickable_UC ResumeJob_iconClickable_UC;
        private IconClickable_UC TerminateJob_iconClickable_UC;
        private System.Windows.Forms.Timer PeriodicUpdate_timer;
        private IconClickable_UC FinishJob_iconClickable_UC;
        private PlateStatusIcon48x48_UC FoamPlate_plateStatusIcon48x48_UC;
        private ReadyStatus_48x48_UC Running_ReadyStatus_48x48_UC;
        private IconClickable_UC OpenCover_iconClickable_UC;
        private IconClickable_UC GoBackSubMenu1_iconClickable_UC;
        private IconClickable_UC JobCutback_iconClickable_UC;
        private IconClickable_UC FunctionalTest_iconClickable_UC;
        private IconClickable_UC Diagnostics_iconClickable_UC;
        private IconClickable_UC JobStatus_iconClickable_UC;
        private System.Windows.Forms.PictureBox SteeringWheelRequest_pictureBox;
        private PrintheadStatusIcon48x48_UC Printheads_PrintheadStatusIcon48x48_UC;
        private System.Windows.Forms.Label systemStateDebug_label;
        private System.Windows.Forms.Label jobStatusDebug_label;
        private System.Windows.Forms.Label plateStatusDebug_label;
        private System.Windows.Forms.Label paperStatusDebug_label;
        private System.Windows.Forms.Label jetSptStatusDebug_label;
        private System.Windows.Forms.Label jetBldStatusDebug_label;
        private System.Windows.Forms.Label tableStatusDebug_label;
        private System.Windows.Forms.Label tanksStatusDebug_label;
        private IconClickable_UC ThermalMaint_iconClickable_UC;
        private System.Windows.Forms.Panel StatusDebug1_panel;
        private System.Windows.Forms.Panel StatusDebug2_panel;
        private IconClickable_UC PrintheadInfoSupport_iconClickable_UC;
        private IconClickable_UC PrintheadInfoBuild_iconClickable_UC;
        private IconClickable_UC CameraMaint_iconClickable_UC;
        private IconClickable_UC TankMaint_iconClickable_UC;
        private System.Windows.Forms.PictureBox HiddenFeatureActivation_pictureBox;
        private IconClickable_UC About_iconClickable_UC;
        private System.Windows.Forms.ProgressBar JobProgressPct_progressBar;
        private System.Windows.Forms.Panel ProgressBarWorkaround_panel;
        private JobStatusIcon48x48_UC ModelJob_jobStatusIcon48x48_UC;
        private NetworkStatusIcon60x24_UC GUI_networkStatusIcon60x24_UC;
        private System.Windows.Forms.Label cameraStatusDebug_label;
        private System.Windows.Forms.Label cutterVacStatusDebug_label;
        private System.Windows.Forms.Button Quit_button;
        private IconClickable_UC OneTouchLogRetrieval_iconClickable_UC;
        private System.Windows.Forms.Label Calibration_label;
    }
}
