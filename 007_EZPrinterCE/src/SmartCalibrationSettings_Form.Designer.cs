namespace EZPrinterCE
{
    partial class SmartCalibrationSettings_Form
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
            this.SmartCal_pictureBox = new System.Windows.Forms.PictureBox();
            this.Explanation_label = new System.Windows.Forms.Label();
            this.CurrentInterval_label = new System.Windows.Forms.Label();
            this.Interval_panel = new System.Windows.Forms.Panel();
            this.Never_radioButton = new System.Windows.Forms.RadioButton();
            this.Hours36_radioButton = new System.Windows.Forms.RadioButton();
            this.Hours72_radioButton = new System.Windows.Forms.RadioButton();
            this.Hours96_radioButton = new System.Windows.Forms.RadioButton();
            this.Hours120_radioButton = new System.Windows.Forms.RadioButton();
            this.separator_panel = new System.Windows.Forms.Panel();
            this.SmartCalUpdate_timer = new System.Windows.Forms.Timer(this.components);
            this.Apply_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.Done_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.Interval_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // SmartCal_pictureBox
            // 
            this.SmartCal_pictureBox.Image = global::EZPrinterCE.Properties.Resources.Printhead_BluCalSmart_48X48;
            this.SmartCal_pictureBox.Location = new System.Drawing.Point(290, 10);
            this.SmartCal_pictureBox.Name = "SmartCal_pictureBox";
            this.SmartCal_pictureBox.Size = new System.Drawing.Size(48, 48);
            // 
            // Explanation_label
            // 
            this.Explanation_label.Location = new System.Drawing.Point(80, 10);
            this.Explanation_label.Name = "Explanation_label";
            this.Explanation_label.Size = new System.Drawing.Size(200, 48);
            this.Explanation_label.Text = "SmartCal: how long a printhead calibration stays valid before the printer calibrates again.";
            // 
            // CurrentInterval_label
            // 
            this.CurrentInterval_label.Location = new System.Drawing.Point(18, 80);
            this.CurrentInterval_label.Name = "CurrentInterval_label";
            this.CurrentInterval_label.Size = new System.Drawing.Size(320, 16);
            this.CurrentInterval_label.Text = "Current setting:";
            // 
            // Interval_panel
            // 
            this.Interval_panel.Controls.Add(this.Never_radioButton);
            this.Interval_panel.Controls.Add(this.Hours36_radioButton);
            this.Interval_panel.Controls.Add(this.Hours72_radioButton);
            this.Interval_panel.Controls.Add(this.Hours96_radioButton);
            this.Interval_panel.Controls.Add(this.Hours120_radioButton);
            this.Interval_panel.Location = new System.Drawing.Point(18, 100);
            this.Interval_panel.Name = "Interval_panel";
            this.Interval_panel.Size = new System.Drawing.Size(170, 114);
            // 
            // Never_radioButton
            // 
            this.Never_radioButton.Location = new System.Drawing.Point(10, 4);
            this.Never_radioButton.Name = "Never_radioButton";
            this.Never_radioButton.Size = new System.Drawing.Size(150, 20);
            this.Never_radioButton.TabIndex = 0;
            this.Never_radioButton.Text = "Never";
            this.Never_radioButton.CheckedChanged += new System.EventHandler(this.Interval_radioButton_CheckedChanged);
            // 
            // Hours36_radioButton
            // 
            this.Hours36_radioButton.Location = new System.Drawing.Point(10, 26);
            this.Hours36_radioButton.Name = "Hours36_radioButton";
            this.Hours36_radioButton.Size = new System.Drawing.Size(150, 20);
            this.Hours36_radioButton.TabIndex = 1;
            this.Hours36_radioButton.Text = "36 hours";
            this.Hours36_radioButton.CheckedChanged += new System.EventHandler(this.Interval_radioButton_CheckedChanged);
            // 
            // Hours72_radioButton
            // 
            this.Hours72_radioButton.Location = new System.Drawing.Point(10, 48);
            this.Hours72_radioButton.Name = "Hours72_radioButton";
            this.Hours72_radioButton.Size = new System.Drawing.Size(150, 20);
            this.Hours72_radioButton.TabIndex = 2;
            this.Hours72_radioButton.Text = "72 hours";
            this.Hours72_radioButton.CheckedChanged += new System.EventHandler(this.Interval_radioButton_CheckedChanged);
            // 
            // Hours96_radioButton
            // 
            this.Hours96_radioButton.Location = new System.Drawing.Point(10, 70);
            this.Hours96_radioButton.Name = "Hours96_radioButton";
            this.Hours96_radioButton.Size = new System.Drawing.Size(150, 20);
            this.Hours96_radioButton.TabIndex = 3;
            this.Hours96_radioButton.Text = "96 hours";
            this.Hours96_radioButton.CheckedChanged += new System.EventHandler(this.Interval_radioButton_CheckedChanged);
            // 
            // Hours120_radioButton
            // 
            this.Hours120_radioButton.Location = new System.Drawing.Point(10, 92);
            this.Hours120_radioButton.Name = "Hours120_radioButton";
            this.Hours120_radioButton.Size = new System.Drawing.Size(150, 20);
            this.Hours120_radioButton.TabIndex = 4;
            this.Hours120_radioButton.Text = "120 hours";
            this.Hours120_radioButton.CheckedChanged += new System.EventHandler(this.Interval_radioButton_CheckedChanged);
            // 
            // separator_panel
            // 
            this.separator_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.separator_panel.Location = new System.Drawing.Point(18, 72);
            this.separator_panel.Name = "separator_panel";
            this.separator_panel.Size = new System.Drawing.Size(314, 2);
            // 
            // SmartCalUpdate_timer
            // 
            this.SmartCalUpdate_timer.Interval = 250;
            this.SmartCalUpdate_timer.Tick += new System.EventHandler(this.SmartCalUpdate_timer_Tick);
            // 
            // Apply_iconClickable_UC
            // 
            this.Apply_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Apply_iconClickable_UC.DisabledImage = null;
            this.Apply_iconClickable_UC.Enabled = false;
            this.Apply_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.GoNext_48x48;
            this.Apply_iconClickable_UC.IconName = "Apply";
            this.Apply_iconClickable_UC.IconNameVisible = true;
            this.Apply_iconClickable_UC.Location = new System.Drawing.Point(260, 150);
            this.Apply_iconClickable_UC.Name = "Apply_iconClickable_UC";
            this.Apply_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Apply_iconClickable_UC.TabIndex = 9;
            this.Apply_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Apply_iconClickable_UC.Click += new System.EventHandler(this.Apply_iconClickable_UC_Click);
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.Done_iconClickable_UC_EnabledImage;
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 5);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 8;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // SmartCalibrationSettings_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(348, 235);
            this.ControlBox = false;
            this.Controls.Add(this.SmartCal_pictureBox);
            this.Controls.Add(this.Explanation_label);
            this.Controls.Add(this.CurrentInterval_label);
            this.Controls.Add(this.Interval_panel);
            this.Controls.Add(this.separator_panel);
            this.Controls.Add(this.Apply_iconClickable_UC);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Icon = global::EZPrinterCE.Properties.Resources.ZalbefenRemoteLogo;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SmartCalibrationSettings_Form";
            this.Text = "SmartCal Settings";
            this.Load += new System.EventHandler(this.SmartCalibrationSettings_Form_Load);
            this.Interval_panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox SmartCal_pictureBox;
        private System.Windows.Forms.Label Explanation_label;
        private System.Windows.Forms.Label CurrentInterval_label;
        private System.Windows.Forms.Panel Interval_panel;
        private System.Windows.Forms.RadioButton Never_radioButton;
        private System.Windows.Forms.RadioButton Hours36_radioButton;
        private System.Windows.Forms.RadioButton Hours72_radioButton;
        private System.Windows.Forms.RadioButton Hours96_radioButton;
        private System.Windows.Forms.RadioButton Hours120_radioButton;
        private System.Windows.Forms.Panel separator_panel;
        private System.Windows.Forms.Timer SmartCalUpdate_timer;
        private IconClickable_UC Apply_iconClickable_UC;
        private IconClickable_UC Done_iconClickable_UC;
    }
}
