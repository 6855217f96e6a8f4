namespace EZPrinterCE
{
    partial class IdleState_Form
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
            this.IdleStateMainMenu_panel = new System.Windows.Forms.Panel();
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
            this.ModelJob_jobStatusIcon48x48_UC = new EZPrinterCE.JobStatusIcon48x48_UC();
            this.TankStatus48x48_UC = new EZPrinterCE.TankStatusIcon48x48_UC();
            this.Idle_readyStatus_48x48_UC = new EZPrinterCE.ReadyStatus_48x48_UC();
            this.plateStatusIcon48x48_UC = new EZPrinterCE.PlateStatusIcon48x48_UC();
            this.Carriage_carriageStatusIcon48x48_UC = new EZPrinterCE.CarriageStatusIcon48x48_UC();
            this.JetSupport_PrintheadStatusIcon48x48_UC = new EZPrinterCE.PrintheadStatusIcon48x48_UC();
            this.SystemTemps_thermalStatusIcon30x48_UC = new EZPrinterCE.ThermalStatusIcon30x48_UC();
            this.JetBuild_PrintheadStatusIcon48x48_UC = new EZPrinterCE.PrintheadStatusIcon48x48_UC();
            this.Wake_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.IdleStateMainMenu_panel.SuspendLayout();
            this.StatusDebug1_panel.SuspendLayout();
            this.SuspendLayout();
            //
            // IdleStateMainMenu_panel
            //
            this.IdleStateMainMenu_panel.Controls.Add(this.ModelJob_jobStatusIcon48x48_UC);
            this.IdleStateMainMenu_panel.Controls.Add(this.TankStatus48x48_UC);
            this.IdleStateMainMenu_panel.Controls.Add(this.Idle_readyStatus_48x48_UC);
            this.IdleStateMainMenu_panel.Controls.Add(this.JobName_label);
            this.IdleStateMainMenu_panel.Controls.Add(this.plateStatusIcon48x48_UC);
            this.IdleStateMainMenu_panel.Controls.Add(this.Carriage_carriageStatusIcon48x48_UC);
            this.IdleStateMainMenu_panel.Controls.Add(this.JetSupport_PrintheadStatusIcon48x48_UC);
            this.IdleStateMainMenu_panel.Controls.Add(this.SystemTemps_thermalStatusIcon30x48_UC);
            this.IdleStateMainMenu_panel.Controls.Add(this.JetBuild_PrintheadStatusIcon48x48_UC);
            this.IdleStateMainMenu_panel.Controls.Add(this.ScreenDelimiter1_panel);
            this.IdleStateMainMenu_panel.Controls.Add(this.Wake_iconClickable_UC);
            this.IdleStateMainMenu_panel.Controls.Add(this.StatusDebug1_panel);
            this.IdleStateMainMenu_panel.Location = new System.Drawing.Point(0, 0);
            this.IdleStateMainMenu_panel.Name = "IdleStateMainMenu_panel";
            this.IdleStateMainMenu_panel.Size = new System.Drawing.Size(480, 274);
            //
            // JobName_label
            //
            this.JobName_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.JobName_label.Location = new System.Drawing.Point(70, 20);
            this.JobName_label.Name = "JobName_label";
            this.JobName_label.Size = new System.Drawing.Size(324, 31);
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
            // ModelJob_jobStatusIcon48x48_UC
            //
            this.ModelJob_jobStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.ModelJob_jobStatusIcon48x48_UC.BlinkActive = false;
            this.ModelJob_jobStatusIcon48x48_UC.DisabledImage = null;
            this.ModelJob_jobStatusIcon48x48_UC.EnabledImage = null;
            this.ModelJob_jobStatusIcon48x48_UC.IconBlinkEnable = false;
            this.ModelJob_jobStatusIcon48x48_UC.IconName = "Text";
            this.ModelJob_jobStatusIcon48x48_UC.IconNameVisible = false;
            this.ModelJob_jobStatusIcon48x48_UC.JobStatus = EZPrinterCE.JobStatusIcon48x48_UC.JobStatus_t.JobOK;
            this.ModelJob_jobStatusIcon48x48_UC.Location = new System.Drawing.Point(21, 10);
            this.ModelJob_jobStatusIcon48x48_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.Automatic;
            this.ModelJob_jobStatusIcon48x48_UC.MotionActive = true;
            this.ModelJob_jobStatusIcon48x48_UC.Name = "ModelJob_jobStatusIcon48x48_UC";
            this.ModelJob_jobStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.ModelJob_jobStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.ModelJob_jobStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.ModelJob_jobStatusIcon48x48_UC.WarningActive = false;
            this.ModelJob_jobStatusIcon48x48_UC.Click += new System.EventHandler(this.ModelJob_jobStatusIcon48x48_UC_Click);
            //
            // TankStatus48x48_UC
            //
            this.TankStatus48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.TankStatus48x48_UC.CrayonsAllowed = 0;
            this.TankStatus48x48_UC.IconName = "Text";
            this.TankStatus48x48_UC.Location = new System.Drawing.Point(21, 84);
            this.TankStatus48x48_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.StatusUnknown;
            this.TankStatus48x48_UC.Name = "TankStatus48x48_UC";
            this.TankStatus48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.TankStatus48x48_UC.ShowAddMaterial = true;
            this.TankStatus48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.TankStatus48x48_UC.TankLevel = EZPrinterCE.TankStatusIcon48x48_UC.TankLevel_t.LevelEmpty;
            this.TankStatus48x48_UC.TankMaterial = EZPrinterCE.MaterialKind_t.UnspecifiedMaterial;
            this.TankStatus48x48_UC.TransparentColor = System.Drawing.Color.White;
            //
            // Idle_readyStatus_48x48_UC
            //
            this.Idle_readyStatus_48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.Idle_readyStatus_48x48_UC.BlinkActive = false;
            this.Idle_readyStatus_48x48_UC.IconBlinkEnable = true;
            this.Idle_readyStatus_48x48_UC.Location = new System.Drawing.Point(399, 1);
            this.Idle_readyStatus_48x48_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.Automatic;
            this.Idle_readyStatus_48x48_UC.MotionActive = true;
            this.Idle_readyStatus_48x48_UC.Name = "Idle_readyStatus_48x48_UC";
            this.Idle_readyStatus_48x48_UC.ReadyStatus = EZPrinterCE.ReadyStatus_48x48_UC.ReadyStatus_t.BusyIcon;
            this.Idle_readyStatus_48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.Idle_readyStatus_48x48_UC.Size = new System.Drawing.Size(80, 64);
            this.Idle_readyStatus_48x48_UC.StatusText = " ";
            this.Idle_readyStatus_48x48_UC.StatusTextAuto = true;
            this.Idle_readyStatus_48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.Idle_readyStatus_48x48_UC.Click += new System.EventHandler(this.Idle_readyStatus_48x48_UC_Click);
            //
            // plateStatusIcon48x48_UC
            //
            this.plateStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.plateStatusIcon48x48_UC.IconName = "Text";
            this.plateStatusIcon48x48_UC.Location = new System.Drawing.Point(285, 84);
            this.plateStatusIcon48x48_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.Automatic;
            this.plateStatusIcon48x48_UC.Name = "plateStatusIcon48x48_UC";
            this.plateStatusIcon48x48_UC.PlateStatus = EZPrinterCE.PlateStatusIcon48x48_UC.PlateStatus_t.PlateUnknown;
            this.plateStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.plateStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.plateStatusIcon48x48_UC.TabIndex = 88;
            this.plateStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.plateStatusIcon48x48_UC.Click += new System.EventHandler(this.plateStatusIcon48x48_UC_Click);
            //
            // Carriage_carriageStatusIcon48x48_UC
            //
            this.Carriage_carriageStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.Carriage_carriageStatusIcon48x48_UC.CarriageStatus = EZPrinterCE.CarriageStatusIcon48x48_UC.CarriageStatus_t.CarriageUnknown;
            this.Carriage_carriageStatusIcon48x48_UC.IconName = "Text";
            this.Carriage_carriageStatusIcon48x48_UC.Location = new System.Drawing.Point(357, 84);
            this.Carriage_carriageStatusIcon48x48_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.Automatic;
            this.Carriage_carriageStatusIcon48x48_UC.Name = "Carriage_carriageStatusIcon48x48_UC";
            this.Carriage_carriageStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.Carriage_carriageStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.Carriage_carriageStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.Carriage_carriageStatusIcon48x48_UC.Visible = false;
            //
            // JetSupport_PrintheadStatusIcon48x48_UC
            //
            this.JetSupport_PrintheadStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.JetSupport_PrintheadStatusIcon48x48_UC.Location = new System.Drawing.Point(141, 82);
            this.JetSupport_PrintheadStatusIcon48x48_UC.MaterialKind = EZPrinterCE.MaterialKind_t.SupportMaterial;
            this.JetSupport_PrintheadStatusIcon48x48_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.Automatic;
            this.JetSupport_PrintheadStatusIcon48x48_UC.Name = "JetSupport_PrintheadStatusIcon48x48_UC";
            this.JetSupport_PrintheadStatusIcon48x48_UC.PrintheadStatus = EZPrinterCE.PrintheadStatusIcon48x48_UC.PrnthdStatus_t.JetUnknown;
            this.JetSupport_PrintheadStatusIcon48x48_UC.PrintheadTest = EZPrinterCE.PrintheadStatusIcon48x48_UC.PrnthdTest_t.JetTestUnknown;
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
            this.SystemTemps_thermalStatusIcon30x48_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.Automatic;
            this.SystemTemps_thermalStatusIcon30x48_UC.Name = "SystemTemps_thermalStatusIcon30x48_UC";
            this.SystemTemps_thermalStatusIcon30x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.SystemTemps_thermalStatusIcon30x48_UC.Size = new System.Drawing.Size(30, 48);
            this.SystemTemps_thermalStatusIcon30x48_UC.ThermalStatus = EZPrinterCE.ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalUnknown;
            this.SystemTemps_thermalStatusIcon30x48_UC.TransparentColor = System.Drawing.Color.White;
            this.SystemTemps_thermalStatusIcon30x48_UC.Click += new System.EventHandler(this.SystemTemps_thermalStatusIcon30x48_UC_Click);
            //
            // JetBuild_PrintheadStatusIcon48x48_UC
            //
            this.JetBuild_PrintheadStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.JetBuild_PrintheadStatusIcon48x48_UC.Location = new System.Drawing.Point(213, 82);
            this.JetBuild_PrintheadStatusIcon48x48_UC.MaterialKind = EZPrinterCE.MaterialKind_t.BuildMaterial;
            this.JetBuild_PrintheadStatusIcon48x48_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.Automatic;
            this.JetBuild_PrintheadStatusIcon48x48_UC.Name = "JetBuild_PrintheadStatusIcon48x48_UC";
            this.JetBuild_PrintheadStatusIcon48x48_UC.PrintheadStatus = EZPrinterCE.PrintheadStatusIcon48x48_UC.PrnthdStatus_t.JetUnknown;
            this.JetBuild_PrintheadStatusIcon48x48_UC.PrintheadTest = EZPrinterCE.PrintheadStatusIcon48x48_UC.PrnthdTest_t.JetTestUnknown;
            this.JetBuild_PrintheadStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.JetBuild_PrintheadStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 50);
            this.JetBuild_PrintheadStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.JetBuild_PrintheadStatusIcon48x48_UC.Click += new System.EventHandler(this.JetBuild_PrintheadStatusIcon48x48_UC_Click);
            //
            // Wake_iconClickable_UC
            //
            this.Wake_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.Face_WakeFromSnooze_48x48;
            this.Wake_iconClickable_UC.IconName = "Wake";
            this.Wake_iconClickable_UC.IconNameVisible = true;
            this.Wake_iconClickable_UC.Location = new System.Drawing.Point(206, 200);
            this.Wake_iconClickable_UC.Name = "Wake_iconClickable_UC";
            this.Wake_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Wake_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Wake_iconClickable_UC.Visible = false;
            this.Wake_iconClickable_UC.Click += new System.EventHandler(this.Wake_iconClickable_UC_Click);
            //
            // IdleState_Form
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(492, 286);
            this.ControlBox = false;
            this.Controls.Add(this.IdleStateMainMenu_panel);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = global::EZPrinterCE.Properties.Resources.ZalbefenRemoteLogo;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IdleState_Form";
            this.Text = "Idle";
            this.Load += new System.EventHandler(this.IdleState_Form_Load);
            this.IdleStateMainMenu_panel.ResumeLayout(false);
            this.StatusDebug1_panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel IdleStateMainMenu_panel;
        private System.Windows.Forms.Label JobName_label;
        private System.Windows.Forms.Panel ScreenDelimiter1_panel;
        private System.Windows.Forms.Panel StatusDebug1_panel;
        private System.Windows.Forms.Label cutterVacStatusDebug_label;
        private System.Windows.Forms.Label cameraStatusDebug_label;
        private System.Windows.Forms.Label systemStateDebug_label;
        private System.Windows.Forms.Label tanksStatusDebug_label;
        private System.Windows.Forms.Label jobStatusDebug_label;
        private System.Windows.Forms.Label tableStatusDebug_label;
        private System.Windows.Forms.Label plateStatusDebug_label;
        private System.Windows.Forms.Label jetBldStatusDebug_label;
        private System.Windows.Forms.Label paperStatusDebug_label;
        private System.Windows.Forms.Label jetSptStatusDebug_label;
        private JobStatusIcon48x48_UC ModelJob_jobStatusIcon48x48_UC;
        private TankStatusIcon48x48_UC TankStatus48x48_UC;
        private ReadyStatus_48x48_UC Idle_readyStatus_48x48_UC;
        private PlateStatusIcon48x48_UC plateStatusIcon48x48_UC;
        private CarriageStatusIcon48x48_UC Carriage_carriageStatusIcon48x48_UC;
        private PrintheadStatusIcon48x48_UC JetSupport_PrintheadStatusIcon48x48_UC;
        private ThermalStatusIcon30x48_UC SystemTemps_thermalStatusIcon30x48_UC;
        private PrintheadStatusIcon48x48_UC JetBuild_PrintheadStatusIcon48x48_UC;
        private IconClickable_UC Wake_iconClickable_UC;
    }
}
