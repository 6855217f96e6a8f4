namespace EZPrinterCE
{
    partial class LEDStatusIndicators_Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer UpdateLEDs_timer;
        private System.Windows.Forms.Panel LEDStatusIndicators_panel;
        private LED_UC Power_LED_UC;
        private LED_UC BusyIdle_LED_UC;
        private LED_UC Caution_LED_UC;
        private LED_UC Intervention_LED_UC;
        private System.Windows.Forms.Label Address_label;
        private IconClickable_UC PowerIcon_iconClickable_UC;
        private IconClickable_UC BusyIcon_iconClickable_UC;
        private IconClickable_UC Intervention_iconClickable_UC;
        private IconClickable_UC CautionIcon_iconClickable_UC;
        private System.Windows.Forms.CheckBox autoConnectCheckBox;
        private System.Windows.Forms.ComboBox PrinterSelect_comboBox;
        private IconClickable_UC ZalbefenConnect_iconClickable_UC;
        private IconClickable_UC PrinterConnect_iconClickable_UC;
        public System.Windows.Forms.Label ConnectionStatus_label;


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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LEDStatusIndicators_Form));
            this.UpdateLEDs_timer = new System.Windows.Forms.Timer();
            this.LEDStatusIndicators_panel = new System.Windows.Forms.Panel();
            this.ZalbefenConnect_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.PrinterSelect_comboBox = new System.Windows.Forms.ComboBox();
            this.autoConnectCheckBox = new System.Windows.Forms.CheckBox();
            this.Intervention_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.CautionIcon_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.BusyIcon_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.PowerIcon_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.Address_label = new System.Windows.Forms.Label();
            this.Intervention_LED_UC = new EZPrinterCE.LED_UC();
            this.Caution_LED_UC = new EZPrinterCE.LED_UC();
            this.BusyIdle_LED_UC = new EZPrinterCE.LED_UC();
            this.Power_LED_UC = new EZPrinterCE.LED_UC();
            this.ConnectionStatus_label = new System.Windows.Forms.Label();
            this.PrinterConnect_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.LEDStatusIndicators_panel.SuspendLayout();
            this.SuspendLayout();
            //
            // UpdateLEDs_timer
            //
            this.UpdateLEDs_timer.Tick += new System.EventHandler(this.UpdateLEDs_timer_Tick);
            //
            // LEDStatusIndicators_panel
            //
            this.LEDStatusIndicators_panel.Controls.Add(this.ConnectionStatus_label);
            this.LEDStatusIndicators_panel.Controls.Add(this.PrinterConnect_iconClickable_UC);
            this.LEDStatusIndicators_panel.Controls.Add(this.ZalbefenConnect_iconClickable_UC);
            this.LEDStatusIndicators_panel.Controls.Add(this.PrinterSelect_comboBox);
            this.LEDStatusIndicators_panel.Controls.Add(this.autoConnectCheckBox);
            this.LEDStatusIndicators_panel.Controls.Add(this.Intervention_iconClickable_UC);
            this.LEDStatusIndicators_panel.Controls.Add(this.CautionIcon_iconClickable_UC);
            this.LEDStatusIndicators_panel.Controls.Add(this.BusyIcon_iconClickable_UC);
            this.LEDStatusIndicators_panel.Controls.Add(this.PowerIcon_iconClickable_UC);
            this.LEDStatusIndicators_panel.Controls.Add(this.Address_label);
            this.LEDStatusIndicators_panel.Controls.Add(this.Intervention_LED_UC);
            this.LEDStatusIndicators_panel.Controls.Add(this.Caution_LED_UC);
            this.LEDStatusIndicators_panel.Controls.Add(this.BusyIdle_LED_UC);
            this.LEDStatusIndicators_panel.Controls.Add(this.Power_LED_UC);
            this.LEDStatusIndicators_panel.Location = new System.Drawing.Point(1, 0);
            this.LEDStatusIndicators_panel.Name = "LEDStatusIndicators_panel";
            this.LEDStatusIndicators_panel.Size = new System.Drawing.Size(476, 256);
            //
            // ConnectionStatus_label
            //
            this.ConnectionStatus_label.BackColor = System.Drawing.SystemColors.Control;
            this.ConnectionStatus_label.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular);
            this.ConnectionStatus_label.Location = new System.Drawing.Point(13, 13);
            this.ConnectionStatus_label.Name = "ConnectionStatus_label";
            this.ConnectionStatus_label.Size = new System.Drawing.Size(450, 20);
            this.ConnectionStatus_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // PrinterSelect_comboBox
            //
            this.PrinterSelect_comboBox.Location = new System.Drawing.Point(72, 160);
            this.PrinterSelect_comboBox.Name = "PrinterSelect_comboBox";
            this.PrinterSelect_comboBox.Size = new System.Drawing.Size(347, 21);
            this.PrinterSelect_comboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PrinterSelect_comboBox_KeyPress);
            this.PrinterSelect_comboBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.PrinterSelect_comboBox_KeyUp);
            //
            // autoConnectCheckBox
            //
            this.autoConnectCheckBox.Location = new System.Drawing.Point(281, 191);
            this.autoConnectCheckBox.Name = "autoConnectCheckBox";
            this.autoConnectCheckBox.Size = new System.Drawing.Size(124, 17);
            this.autoConnectCheckBox.Text = "Automatic reconnect";
            this.autoConnectCheckBox.Click += new System.EventHandler(this.autoConnectCheckBox_Click);
            //
            // Address_label
            //
            this.Address_label.Location = new System.Drawing.Point(3, 164);
            this.Address_label.Name = "Address_label";
            this.Address_label.Size = new System.Drawing.Size(67, 17);
            this.Address_label.Text = "Address:";
            this.Address_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.Address_label.Visible = false;
            //
            // PrinterConnect_iconClickable_UC
            //
            this.PrinterConnect_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("PrinterConnect_iconClickable_UC.EnabledImage")));
            this.PrinterConnect_iconClickable_UC.IconName = "Connect";
            this.PrinterConnect_iconClickable_UC.IconNameVisible = true;
            this.PrinterConnect_iconClickable_UC.Location = new System.Drawing.Point(423, 146);
            this.PrinterConnect_iconClickable_UC.Name = "PrinterConnect_iconClickable_UC";
            this.PrinterConnect_iconClickable_UC.Size = new System.Drawing.Size(48, 52);
            this.PrinterConnect_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.PrinterConnect_iconClickable_UC.Click += new System.EventHandler(this.PrinterConnect_iconClickable_UC_Click);
            //
            // ZalbefenConnect_iconClickable_UC
            //
            this.ZalbefenConnect_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("ZalbefenConnect_iconClickable_UC.EnabledImage")));
            this.ZalbefenConnect_iconClickable_UC.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Italic);
            this.ZalbefenConnect_iconClickable_UC.IconName = "Zalbefen Connect";
            this.ZalbefenConnect_iconClickable_UC.IconNameVisible = true;
            this.ZalbefenConnect_iconClickable_UC.Location = new System.Drawing.Point(29, 196);
            this.ZalbefenConnect_iconClickable_UC.Name = "ZalbefenConnect_iconClickable_UC";
            this.ZalbefenConnect_iconClickable_UC.Size = new System.Drawing.Size(113, 50);
            this.ZalbefenConnect_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.ZalbefenConnect_iconClickable_UC.Click += new System.EventHandler(this.ZalbefenConnect_iconClickable_UC_Click);
            //
            // Intervention_iconClickable_UC
            //
            this.Intervention_iconClickable_UC.DisabledImage = null;
            this.Intervention_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.FrontPanel_UserIntervention_48x48;
            this.Intervention_iconClickable_UC.GrayscaleLevel = 3;
            this.Intervention_iconClickable_UC.IconName = "";
            this.Intervention_iconClickable_UC.IconNameVisible = true;
            this.Intervention_iconClickable_UC.Location = new System.Drawing.Point(371, 89);
            this.Intervention_iconClickable_UC.Name = "Intervention_iconClickable_UC";
            this.Intervention_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Intervention_iconClickable_UC.TabStop = false;
            this.Intervention_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            //
            // CautionIcon_iconClickable_UC
            //
            this.CautionIcon_iconClickable_UC.DisabledImage = null;
            this.CautionIcon_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.FrontPanel_SystemCaution_48x48;
            this.CautionIcon_iconClickable_UC.GrayscaleLevel = 3;
            this.CautionIcon_iconClickable_UC.IconName = "";
            this.CautionIcon_iconClickable_UC.IconNameVisible = true;
            this.CautionIcon_iconClickable_UC.Location = new System.Drawing.Point(261, 89);
            this.CautionIcon_iconClickable_UC.Name = "CautionIcon_iconClickable_UC";
            this.CautionIcon_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.CautionIcon_iconClickable_UC.TabStop = false;
            this.CautionIcon_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            //
            // BusyIcon_iconClickable_UC
            //
            this.BusyIcon_iconClickable_UC.DisabledImage = null;
            this.BusyIcon_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.FrontPanel_SystemBusy_48x48;
            this.BusyIcon_iconClickable_UC.GrayscaleLevel = 3;
            this.BusyIcon_iconClickable_UC.IconName = " ";
            this.BusyIcon_iconClickable_UC.IconNameVisible = true;
            this.BusyIcon_iconClickable_UC.Location = new System.Drawing.Point(151, 89);
            this.BusyIcon_iconClickable_UC.Name = "BusyIcon_iconClickable_UC";
            this.BusyIcon_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.BusyIcon_iconClickable_UC.TabStop = false;
            this.BusyIcon_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            //
            // PowerIcon_iconClickable_UC
            //
            this.PowerIcon_iconClickable_UC.DisabledImage = null;
            this.PowerIcon_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.FrontPanel_PowerOn_48x48;
            this.PowerIcon_iconClickable_UC.GrayscaleLevel = 3;
            this.PowerIcon_iconClickable_UC.IconName = " Exit";
            this.PowerIcon_iconClickable_UC.IconNameVisible = false;
            this.PowerIcon_iconClickable_UC.Location = new System.Drawing.Point(41, 89);
            this.PowerIcon_iconClickable_UC.Name = "PowerIcon_iconClickable_UC";
            this.PowerIcon_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.PowerIcon_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.PowerIcon_iconClickable_UC.Click += new System.EventHandler(this.PowerIcon_iconClickable_UC_Click);
            //
            // Intervention_LED_UC
            //
            this.Intervention_LED_UC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Intervention_LED_UC.Blink = false;
            this.Intervention_LED_UC.ColorIndex = 0;
            this.Intervention_LED_UC.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.Intervention_LED_UC.LEDname = "Intervention";
            this.Intervention_LED_UC.Location = new System.Drawing.Point(353, 39);
            this.Intervention_LED_UC.Name = "Intervention_LED_UC";
            this.Intervention_LED_UC.Size = new System.Drawing.Size(100, 50);
            this.Intervention_LED_UC.TabStop = false;
            //
            // Caution_LED_UC
            //
            this.Caution_LED_UC.Blink = false;
            this.Caution_LED_UC.ColorIndex = 2;
            this.Caution_LED_UC.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.Caution_LED_UC.LEDname = "Caution";
            this.Caution_LED_UC.Location = new System.Drawing.Point(243, 39);
            this.Caution_LED_UC.Name = "Caution_LED_UC";
            this.Caution_LED_UC.Size = new System.Drawing.Size(100, 50);
            this.Caution_LED_UC.TabStop = false;
            //
            // BusyIdle_LED_UC
            //
            this.BusyIdle_LED_UC.Blink = false;
            this.BusyIdle_LED_UC.ColorIndex = 4;
            this.BusyIdle_LED_UC.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.BusyIdle_LED_UC.LEDname = "Busy";
            this.BusyIdle_LED_UC.Location = new System.Drawing.Point(133, 39);
            this.BusyIdle_LED_UC.Name = "BusyIdle_LED_UC";
            this.BusyIdle_LED_UC.Size = new System.Drawing.Size(100, 50);
            //
            // Power_LED_UC
            //
            this.Power_LED_UC.Blink = false;
            this.Power_LED_UC.ColorIndex = 3;
            this.Power_LED_UC.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.Power_LED_UC.LEDname = "Power";
            this.Power_LED_UC.Location = new System.Drawing.Point(23, 39);
            this.Power_LED_UC.Name = "Power_LED_UC";
            this.Power_LED_UC.Size = new System.Drawing.Size(100, 50);
            //
            // LEDStatusIndicators_Form
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(478, 260);
            this.ControlBox = false;
            this.Controls.Add(this.LEDStatusIndicators_panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LEDStatusIndicators_Form";
            this.Text = "LED Status Indicators";
            this.Load += new System.EventHandler(this.LEDStatusIndicators_Form_Load);
            this.LEDStatusIndicators_panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
