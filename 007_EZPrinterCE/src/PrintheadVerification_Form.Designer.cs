namespace EZPrinterCE
{
    partial class PrintheadVerification_Form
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
            this.PrintheadVerificationUpdate_timer = new System.Windows.Forms.Timer(this.components);
            this.Done_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.Jet_PrintheadStatusIcon48x48_UC = new EZPrinterCE.PrintheadStatusIcon48x48_UC();
            this.JetName_label = new System.Windows.Forms.Label();
            this.CalStateLowVol_label = new System.Windows.Forms.Label();
            this.CalStateHighVol_label = new System.Windows.Forms.Label();
            this.CalAttempts_label = new System.Windows.Forms.Label();
            this.ChipWeightIndex_label = new System.Windows.Forms.Label();
            this.VerifyExplanation_label = new System.Windows.Forms.Label();
            this.separator_panel = new System.Windows.Forms.Panel();
            this.JetActionStop_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.VerifyLowVol_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.VerifyHighVol_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.SuspendLayout();
            // 
            // PrintheadVerificationUpdate_timer
            // 
            this.PrintheadVerificationUpdate_timer.Interval = 500;
            this.PrintheadVerificationUpdate_timer.Tick += new System.EventHandler(this.PrintheadVerificationUpdate_timer_Tick);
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
            // Jet_PrintheadStatusIcon48x48_UC
            // 
            this.Jet_PrintheadStatusIcon48x48_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Jet_PrintheadStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.Jet_PrintheadStatusIcon48x48_UC.BlinkActive = false;
            this.Jet_PrintheadStatusIcon48x48_UC.DisabledImage = null;
            this.Jet_PrintheadStatusIcon48x48_UC.EnabledImage = null;
            this.Jet_PrintheadStatusIcon48x48_UC.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.Jet_PrintheadStatusIcon48x48_UC.IconBlinkEnable = false;
            this.Jet_PrintheadStatusIcon48x48_UC.IconName = "Jet";
            this.Jet_PrintheadStatusIcon48x48_UC.IconNameVisible = false;
            this.Jet_PrintheadStatusIcon48x48_UC.Location = new System.Drawing.Point(290, 10);
            this.Jet_PrintheadStatusIcon48x48_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.Automatic;
            this.Jet_PrintheadStatusIcon48x48_UC.MotionActive = false;
            this.Jet_PrintheadStatusIcon48x48_UC.Name = "Jet_PrintheadStatusIcon48x48_UC";
            this.Jet_PrintheadStatusIcon48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
            this.Jet_PrintheadStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.Jet_PrintheadStatusIcon48x48_UC.TabIndex = 3;
            this.Jet_PrintheadStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.Jet_PrintheadStatusIcon48x48_UC.WarningActive = false;
            // 
            // JetName_label
            // 
            this.JetName_label.BackColor = System.Drawing.Color.Ivory;
            this.JetName_label.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.JetName_label.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.JetName_label.Location = new System.Drawing.Point(80, 10);
            this.JetName_label.Name = "JetName_label";
            this.JetName_label.Size = new System.Drawing.Size(200, 22);
            this.JetName_label.Text = "jet name";
            this.JetName_label.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // CalStateLowVol_label
            // 
            this.CalStateLowVol_label.BackColor = System.Drawing.Color.Ivory;
            this.CalStateLowVol_label.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.CalStateLowVol_label.Location = new System.Drawing.Point(80, 40);
            this.CalStateLowVol_label.Name = "CalStateLowVol_label";
            this.CalStateLowVol_label.Size = new System.Drawing.Size(260, 18);
            this.CalStateLowVol_label.Text = "Low volume:";
            this.CalStateLowVol_label.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // CalStateHighVol_label
            // 
            this.CalStateHighVol_label.BackColor = System.Drawing.Color.Ivory;
            this.CalStateHighVol_label.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.CalStateHighVol_label.Location = new System.Drawing.Point(80, 58);
            this.CalStateHighVol_label.Name = "CalStateHighVol_label";
            this.CalStateHighVol_label.Size = new System.Drawing.Size(260, 18);
            this.CalStateHighVol_label.Text = "High volume:";
            this.CalStateHighVol_label.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // CalAttempts_label
            // 
            this.CalAttempts_label.BackColor = System.Drawing.Color.Ivory;
            this.CalAttempts_label.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.CalAttempts_label.Location = new System.Drawing.Point(80, 76);
            this.CalAttempts_label.Name = "CalAttempts_label";
            this.CalAttempts_label.Size = new System.Drawing.Size(260, 18);
            this.CalAttempts_label.Text = "Attempts:";
            this.CalAttempts_label.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // ChipWeightIndex_label
            // 
            this.ChipWeightIndex_label.BackColor = System.Drawing.Color.Ivory;
            this.ChipWeightIndex_label.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.ChipWeightIndex_label.Location = new System.Drawing.Point(80, 94);
            this.ChipWeightIndex_label.Name = "ChipWeightIndex_label";
            this.ChipWeightIndex_label.Size = new System.Drawing.Size(260, 18);
            this.ChipWeightIndex_label.Text = "Chip weight index:";
            this.ChipWeightIndex_label.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // VerifyExplanation_label
            // 
            this.VerifyExplanation_label.BackColor = System.Drawing.Color.Ivory;
            this.VerifyExplanation_label.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.VerifyExplanation_label.Location = new System.Drawing.Point(12, 118);
            this.VerifyExplanation_label.Name = "VerifyExplanation_label";
            this.VerifyExplanation_label.Size = new System.Drawing.Size(330, 38);
            this.VerifyExplanation_label.Text = "explanation text";
            this.VerifyExplanation_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // separator_panel
            // 
            this.separator_panel.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.separator_panel.Location = new System.Drawing.Point(18, 160);
            this.separator_panel.Name = "separator_panel";
            this.separator_panel.Size = new System.Drawing.Size(314, 2);
            // 
            // JetActionStop_iconClickable_UC
            // 
            this.JetActionStop_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.JetActionStop_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.JetActionStop_iconClickable_UC.DisabledImage = null;
            this.JetActionStop_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.Stop_Process_48x48;
            this.JetActionStop_iconClickable_UC.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.JetActionStop_iconClickable_UC.IconName = "Stop";
            this.JetActionStop_iconClickable_UC.IconNameVisible = true;
            this.JetActionStop_iconClickable_UC.Location = new System.Drawing.Point(18, 168);
            this.JetActionStop_iconClickable_UC.Name = "JetActionStop_iconClickable_UC";
            this.JetActionStop_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.JetActionStop_iconClickable_UC.TabIndex = 6;
            this.JetActionStop_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.JetActionStop_iconClickable_UC.Visible = false;
            this.JetActionStop_iconClickable_UC.Click += new System.EventHandler(this.JetActionStop_iconClickable_UC_Click);
            // 
            // VerifyLowVol_iconClickable_UC
            // 
            this.VerifyLowVol_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.VerifyLowVol_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.VerifyLowVol_iconClickable_UC.DisabledImage = null;
            this.VerifyLowVol_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.Printhead_BluCalChipLow_48X48;
            this.VerifyLowVol_iconClickable_UC.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.VerifyLowVol_iconClickable_UC.IconName = "Verify Lo";
            this.VerifyLowVol_iconClickable_UC.IconNameVisible = true;
            this.VerifyLowVol_iconClickable_UC.Location = new System.Drawing.Point(189, 168);
            this.VerifyLowVol_iconClickable_UC.Name = "VerifyLowVol_iconClickable_UC";
            this.VerifyLowVol_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.VerifyLowVol_iconClickable_UC.TabIndex = 4;
            this.VerifyLowVol_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.VerifyLowVol_iconClickable_UC.Click += new System.EventHandler(this.VerifyLowVol_iconClickable_UC_Click);
            // 
            // VerifyHighVol_iconClickable_UC
            // 
            this.VerifyHighVol_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.VerifyHighVol_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.VerifyHighVol_iconClickable_UC.DisabledImage = null;
            this.VerifyHighVol_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.Printhead_BluCalChipHi_48X48;
            this.VerifyHighVol_iconClickable_UC.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.VerifyHighVol_iconClickable_UC.IconName = "Verify Hi";
            this.VerifyHighVol_iconClickable_UC.IconNameVisible = true;
            this.VerifyHighVol_iconClickable_UC.Location = new System.Drawing.Point(274, 168);
            this.VerifyHighVol_iconClickable_UC.Name = "VerifyHighVol_iconClickable_UC";
            this.VerifyHighVol_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.VerifyHighVol_iconClickable_UC.TabIndex = 5;
            this.VerifyHighVol_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.VerifyHighVol_iconClickable_UC.Click += new System.EventHandler(this.VerifyHighVol_iconClickable_UC_Click);
            // 
            // PrintheadVerification_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(348, 235);
            this.ControlBox = false;
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Controls.Add(this.Jet_PrintheadStatusIcon48x48_UC);
            this.Controls.Add(this.JetName_label);
            this.Controls.Add(this.CalStateLowVol_label);
            this.Controls.Add(this.CalStateHighVol_label);
            this.Controls.Add(this.CalAttempts_label);
            this.Controls.Add(this.ChipWeightIndex_label);
            this.Controls.Add(this.VerifyExplanation_label);
            this.Controls.Add(this.separator_panel);
            this.Controls.Add(this.JetActionStop_iconClickable_UC);
            this.Controls.Add(this.VerifyLowVol_iconClickable_UC);
            this.Controls.Add(this.VerifyHighVol_iconClickable_UC);
            this.Icon = global::EZPrinterCE.Properties.Resources.brasatec_icon;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintheadVerification_Form";
            this.Text = "Printhead Verification";
            this.Load += new System.EventHandler(this.PrintheadVerification_Form_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer PrintheadVerificationUpdate_timer;
        private IconClickable_UC Done_iconClickable_UC;
        private PrintheadStatusIcon48x48_UC Jet_PrintheadStatusIcon48x48_UC;
        private System.Windows.Forms.Label JetName_label;
        private System.Windows.Forms.Label CalStateLowVol_label;
        private System.Windows.Forms.Label CalStateHighVol_label;
        private System.Windows.Forms.Label CalAttempts_label;
        private System.Windows.Forms.Label ChipWeightIndex_label;
        private System.Windows.Forms.Label VerifyExplanation_label;
        private System.Windows.Forms.Panel separator_panel;
        private IconClickable_UC JetActionStop_iconClickable_UC;
        private IconClickable_UC VerifyLowVol_iconClickable_UC;
        private IconClickable_UC VerifyHighVol_iconClickable_UC;
    }
}
