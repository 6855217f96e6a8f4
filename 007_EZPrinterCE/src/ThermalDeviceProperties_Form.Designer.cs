namespace EZPrinterCE
{
    partial class ThermalDeviceProperties_Form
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
            this.components = new System.ComponentModel.Container();
            this.ThermalPropertiesUpdate_timer = new System.Windows.Forms.Timer(this.components);
            this.Done_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.Thermal_thermalStatusIcon30x48_UC = new EZPrinterCE.ThermalStatusIcon30x48_UC();
            this.DeviceName_label = new System.Windows.Forms.Label();
            this.Reading_label = new System.Windows.Forms.Label();
            this.SetPoint_label = new System.Windows.Forms.Label();
            this.Tolerance_label = new System.Windows.Forms.Label();
            this.Range_label = new System.Windows.Forms.Label();
            this.CalOffset_label = new System.Windows.Forms.Label();
            this.FaultCounts_label = new System.Windows.Forms.Label();
            this.Status_label = new System.Windows.Forms.Label();
            this.separator_panel = new System.Windows.Forms.Panel();
            this.SetPointMinus_button = new System.Windows.Forms.Button();
            this.NewSetPoint_label = new System.Windows.Forms.Label();
            this.SetPointPlus_button = new System.Windows.Forms.Button();
            this.SetPointSend_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.SuspendLayout();
            // 
            // ThermalPropertiesUpdate_timer
            // 
            this.ThermalPropertiesUpdate_timer.Interval = 500;
            this.ThermalPropertiesUpdate_timer.Tick += new System.EventHandler(this.ThermalPropertiesUpdate_timer_Tick);
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.GoPrevious_48x48;
            this.Done_iconClickable_UC.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 1;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // Thermal_thermalStatusIcon30x48_UC
            // 
            this.Thermal_thermalStatusIcon30x48_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Thermal_thermalStatusIcon30x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.Thermal_thermalStatusIcon30x48_UC.BlinkActive = false;
            this.Thermal_thermalStatusIcon30x48_UC.DisabledImage = null;
            this.Thermal_thermalStatusIcon30x48_UC.EnabledImage = null;
            this.Thermal_thermalStatusIcon30x48_UC.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.Thermal_thermalStatusIcon30x48_UC.IconBlinkEnable = false;
            this.Thermal_thermalStatusIcon30x48_UC.IconName = "Thermal";
            this.Thermal_thermalStatusIcon30x48_UC.IconNameVisible = false;
            this.Thermal_thermalStatusIcon30x48_UC.Location = new System.Drawing.Point(308, 10);
            this.Thermal_thermalStatusIcon30x48_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.Automatic;
            this.Thermal_thermalStatusIcon30x48_UC.MotionActive = false;
            this.Thermal_thermalStatusIcon30x48_UC.Name = "Thermal_thermalStatusIcon30x48_UC";
            this.Thermal_thermalStatusIcon30x48_UC.SetBackColor = System.Drawing.Color.Ivory;
            this.Thermal_thermalStatusIcon30x48_UC.Size = new System.Drawing.Size(30, 48);
            this.Thermal_thermalStatusIcon30x48_UC.TabIndex = 3;
            this.Thermal_thermalStatusIcon30x48_UC.TransparentColor = System.Drawing.Color.White;
            this.Thermal_thermalStatusIcon30x48_UC.WarningActive = false;
            // 
            // DeviceName_label
            // 
            this.DeviceName_label.BackColor = System.Drawing.Color.Ivory;
            this.DeviceName_label.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.DeviceName_label.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.DeviceName_label.Location = new System.Drawing.Point(80, 10);
            this.DeviceName_label.Name = "DeviceName_label";
            this.DeviceName_label.Size = new System.Drawing.Size(220, 22);
            this.DeviceName_label.Text = "device name";
            this.DeviceName_label.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // Reading_label
            // 
            this.Reading_label.BackColor = System.Drawing.Color.Ivory;
            this.Reading_label.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.Reading_label.Location = new System.Drawing.Point(80, 36);
            this.Reading_label.Name = "Reading_label";
            this.Reading_label.Size = new System.Drawing.Size(260, 18);
            this.Reading_label.Text = "Reading:";
            this.Reading_label.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // SetPoint_label
            // 
            this.SetPoint_label.BackColor = System.Drawing.Color.Ivory;
            this.SetPoint_label.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.SetPoint_label.Location = new System.Drawing.Point(80, 54);
            this.SetPoint_label.Name = "SetPoint_label";
            this.SetPoint_label.Size = new System.Drawing.Size(260, 18);
            this.SetPoint_label.Text = "Set point:";
            this.SetPoint_label.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // Tolerance_label
            // 
            this.Tolerance_label.BackColor = System.Drawing.Color.Ivory;
            this.Tolerance_label.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.Tolerance_label.Location = new System.Drawing.Point(80, 72);
            this.Tolerance_label.Name = "Tolerance_label";
            this.Tolerance_label.Size = new System.Drawing.Size(260, 18);
            this.Tolerance_label.Text = "Tolerance:";
            this.Tolerance_label.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // Range_label
            // 
            this.Range_label.BackColor = System.Drawing.Color.Ivory;
            this.Range_label.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.Range_label.Location = new System.Drawing.Point(80, 90);
            this.Range_label.Name = "Range_label";
            this.Range_label.Size = new System.Drawing.Size(260, 18);
            this.Range_label.Text = "Set point range:";
            this.Range_label.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // CalOffset_label
            // 
            this.CalOffset_label.BackColor = System.Drawing.Color.Ivory;
            this.CalOffset_label.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.CalOffset_label.Location = new System.Drawing.Point(80, 108);
            this.CalOffset_label.Name = "CalOffset_label";
            this.CalOffset_label.Size = new System.Drawing.Size(260, 18);
            this.CalOffset_label.Text = "Calibration offset:";
            this.CalOffset_label.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // FaultCounts_label
            // 
            this.FaultCounts_label.BackColor = System.Drawing.Color.Ivory;
            this.FaultCounts_label.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.FaultCounts_label.Location = new System.Drawing.Point(80, 126);
            this.FaultCounts_label.Name = "FaultCounts_label";
            this.FaultCounts_label.Size = new System.Drawing.Size(260, 18);
            this.FaultCounts_label.Text = "Out of tolerance:";
            this.FaultCounts_label.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // Status_label
            // 
            this.Status_label.BackColor = System.Drawing.Color.Ivory;
            this.Status_label.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.Status_label.Location = new System.Drawing.Point(12, 144);
            this.Status_label.Name = "Status_label";
            this.Status_label.Size = new System.Drawing.Size(330, 16);
            this.Status_label.Text = "status";
            this.Status_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // separator_panel
            // 
            this.separator_panel.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.separator_panel.Location = new System.Drawing.Point(18, 162);
            this.separator_panel.Name = "separator_panel";
            this.separator_panel.Size = new System.Drawing.Size(314, 2);
            // 
            // SetPointMinus_button
            // 
            this.SetPointMinus_button.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.SetPointMinus_button.Location = new System.Drawing.Point(96, 176);
            this.SetPointMinus_button.Name = "SetPointMinus_button";
            this.SetPointMinus_button.Size = new System.Drawing.Size(48, 40);
            this.SetPointMinus_button.TabIndex = 4;
            this.SetPointMinus_button.Text = "-1";
            this.SetPointMinus_button.Click += new System.EventHandler(this.SetPointMinus_button_Click);
            // 
            // NewSetPoint_label
            // 
            this.NewSetPoint_label.BackColor = System.Drawing.Color.Ivory;
            this.NewSetPoint_label.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.NewSetPoint_label.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.NewSetPoint_label.Location = new System.Drawing.Point(148, 186);
            this.NewSetPoint_label.Name = "NewSetPoint_label";
            this.NewSetPoint_label.Size = new System.Drawing.Size(56, 20);
            this.NewSetPoint_label.Text = "0 C";
            this.NewSetPoint_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // SetPointPlus_button
            // 
            this.SetPointPlus_button.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.SetPointPlus_button.Location = new System.Drawing.Point(208, 176);
            this.SetPointPlus_button.Name = "SetPointPlus_button";
            this.SetPointPlus_button.Size = new System.Drawing.Size(48, 40);
            this.SetPointPlus_button.TabIndex = 5;
            this.SetPointPlus_button.Text = "+1";
            this.SetPointPlus_button.Click += new System.EventHandler(this.SetPointPlus_button_Click);
            // 
            // SetPointSend_iconClickable_UC
            // 
            this.SetPointSend_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SetPointSend_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.SetPointSend_iconClickable_UC.DisabledImage = null;
            this.SetPointSend_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.Thermal_Calibrate_48x48;
            this.SetPointSend_iconClickable_UC.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.SetPointSend_iconClickable_UC.IconName = "Set";
            this.SetPointSend_iconClickable_UC.IconNameVisible = true;
            this.SetPointSend_iconClickable_UC.Location = new System.Drawing.Point(274, 168);
            this.SetPointSend_iconClickable_UC.Name = "SetPointSend_iconClickable_UC";
            this.SetPointSend_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.SetPointSend_iconClickable_UC.TabIndex = 6;
            this.SetPointSend_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.SetPointSend_iconClickable_UC.Click += new System.EventHandler(this.SetPointSend_iconClickable_UC_Click);
            // 
            // ThermalDeviceProperties_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(348, 235);
            this.ControlBox = false;
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Controls.Add(this.Thermal_thermalStatusIcon30x48_UC);
            this.Controls.Add(this.DeviceName_label);
            this.Controls.Add(this.Reading_label);
            this.Controls.Add(this.SetPoint_label);
            this.Controls.Add(this.Tolerance_label);
            this.Controls.Add(this.Range_label);
            this.Controls.Add(this.CalOffset_label);
            this.Controls.Add(this.FaultCounts_label);
            this.Controls.Add(this.Status_label);
            this.Controls.Add(this.separator_panel);
            this.Controls.Add(this.SetPointMinus_button);
            this.Controls.Add(this.NewSetPoint_label);
            this.Controls.Add(this.SetPointPlus_button);
            this.Controls.Add(this.SetPointSend_iconClickable_UC);
            this.Icon = global::EZPrinterCE.Properties.Resources.brasatec_icon;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ThermalDeviceProperties_Form";
            this.Text = "Thermal Device Properties";
            this.Load += new System.EventHandler(this.ThermalDeviceProperties_Form_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer ThermalPropertiesUpdate_timer;
        private IconClickable_UC Done_iconClickable_UC;
        private ThermalStatusIcon30x48_UC Thermal_thermalStatusIcon30x48_UC;
        private System.Windows.Forms.Label DeviceName_label;
        private System.Windows.Forms.Label Reading_label;
        private System.Windows.Forms.Label SetPoint_label;
        private System.Windows.Forms.Label Tolerance_label;
        private System.Windows.Forms.Label Range_label;
        private System.Windows.Forms.Label CalOffset_label;
        private System.Windows.Forms.Label FaultCounts_label;
        private System.Windows.Forms.Label Status_label;
        private System.Windows.Forms.Panel separator_panel;
        private System.Windows.Forms.Button SetPointMinus_button;
        private System.Windows.Forms.Label NewSetPoint_label;
        private System.Windows.Forms.Button SetPointPlus_button;
        private IconClickable_UC SetPointSend_iconClickable_UC;
    }
}
