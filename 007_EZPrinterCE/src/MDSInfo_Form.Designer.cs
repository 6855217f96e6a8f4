namespace EZPrinterCE
{
    partial class MDSInfo_Form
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
            this.MDSInfoUpdate_timer = new System.Windows.Forms.Timer(this.components);
            this.Done_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.MDS_MDSStatusIcon48x48_UC = new EZPrinterCE.MDSStatusIcon48x48_UC();
            this.MDSInfo_pictureBox = new System.Windows.Forms.PictureBox();
            this.MDSExplanation_label = new System.Windows.Forms.Label();
            this.separator_panel = new System.Windows.Forms.Panel();
            this.OpenCover_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.MDSCalibration_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.SuspendLayout();
            // 
            // MDSInfoUpdate_timer
            // 
            this.MDSInfoUpdate_timer.Interval = 250;
            this.MDSInfoUpdate_timer.Tick += new System.EventHandler(this.MDSInfoUpdate_timer_Tick);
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
            // MDS_MDSStatusIcon48x48_UC
            // 
            this.MDS_MDSStatusIcon48x48_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MDS_MDSStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.MDS_MDSStatusIcon48x48_UC.BlinkActive = false;
            this.MDS_MDSStatusIcon48x48_UC.DisabledImage = null;
            this.MDS_MDSStatusIcon48x48_UC.EnabledImage = null;
            this.MDS_MDSStatusIcon48x48_UC.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.MDS_MDSStatusIcon48x48_UC.IconBlinkEnable = false;
            this.MDS_MDSStatusIcon48x48_UC.IconName = "MDS";
            this.MDS_MDSStatusIcon48x48_UC.IconNameVisible = false;
            this.MDS_MDSStatusIcon48x48_UC.Location = new System.Drawing.Point(290, 10);
            this.MDS_MDSStatusIcon48x48_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.Automatic;
            this.MDS_MDSStatusIcon48x48_UC.MotionActive = false;
            this.MDS_MDSStatusIcon48x48_UC.Name = "MDS_MDSStatusIcon48x48_UC";
            this.MDS_MDSStatusIcon48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
            this.MDS_MDSStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.MDS_MDSStatusIcon48x48_UC.TabIndex = 3;
            this.MDS_MDSStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.MDS_MDSStatusIcon48x48_UC.WarningActive = false;
            // 
            // MDSInfo_pictureBox
            // 
            this.MDSInfo_pictureBox.BackColor = System.Drawing.Color.Ivory;
            this.MDSInfo_pictureBox.Location = new System.Drawing.Point(96, 21);
            this.MDSInfo_pictureBox.Name = "MDSInfo_pictureBox";
            this.MDSInfo_pictureBox.Size = new System.Drawing.Size(158, 96);
            this.MDSInfo_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // MDSExplanation_label
            // 
            this.MDSExplanation_label.BackColor = System.Drawing.Color.Ivory;
            this.MDSExplanation_label.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.MDSExplanation_label.Location = new System.Drawing.Point(12, 122);
            this.MDSExplanation_label.Name = "MDSExplanation_label";
            this.MDSExplanation_label.Size = new System.Drawing.Size(330, 36);
            this.MDSExplanation_label.Text = "explanation text";
            this.MDSExplanation_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // separator_panel
            // 
            this.separator_panel.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.separator_panel.Location = new System.Drawing.Point(18, 160);
            this.separator_panel.Name = "separator_panel";
            this.separator_panel.Size = new System.Drawing.Size(314, 2);
            // 
            // OpenCover_iconClickable_UC
            // 
            this.OpenCover_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpenCover_iconClickable_UC.DisabledImage = null;
            this.OpenCover_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.OpenCover_iconClickable_UC_EnabledImage;
            this.OpenCover_iconClickable_UC.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.OpenCover_iconClickable_UC.IconName = "Open";
            this.OpenCover_iconClickable_UC.IconNameVisible = true;
            this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(18, 168);
            this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OpenCover_iconClickable_UC.TabIndex = 2;
            this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
            // 
            // MDSCalibration_iconClickable_UC
            // 
            this.MDSCalibration_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.MDSCalibration_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.MDSCalibration_iconClickable_UC.DisabledImage = null;
            this.MDSCalibration_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.MDSMaint_iconClickable_UC_EnabledImage;
            this.MDSCalibration_iconClickable_UC.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.MDSCalibration_iconClickable_UC.IconName = "Calibrate";
            this.MDSCalibration_iconClickable_UC.IconNameVisible = true;
            this.MDSCalibration_iconClickable_UC.Location = new System.Drawing.Point(274, 168);
            this.MDSCalibration_iconClickable_UC.Name = "MDSCalibration_iconClickable_UC";
            this.MDSCalibration_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.MDSCalibration_iconClickable_UC.TabIndex = 4;
            this.MDSCalibration_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.MDSCalibration_iconClickable_UC.Click += new System.EventHandler(this.MDSCalibration_iconClickable_UC_Click);
            // 
            // MDSInfo_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(348, 235);
            this.ControlBox = false;
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Controls.Add(this.MDS_MDSStatusIcon48x48_UC);
            this.Controls.Add(this.MDSInfo_pictureBox);
            this.Controls.Add(this.MDSExplanation_label);
            this.Controls.Add(this.separator_panel);
            this.Controls.Add(this.OpenCover_iconClickable_UC);
            this.Controls.Add(this.MDSCalibration_iconClickable_UC);
            this.Icon = global::EZPrinterCE.Properties.Resources.brasatec_icon;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MDSInfo_Form";
            this.Text = "MDS Information";
            this.Load += new System.EventHandler(this.MDSInfo_Form_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer MDSInfoUpdate_timer;
        private IconClickable_UC Done_iconClickable_UC;
        private MDSStatusIcon48x48_UC MDS_MDSStatusIcon48x48_UC;
        private System.Windows.Forms.PictureBox MDSInfo_pictureBox;
        private System.Windows.Forms.Label MDSExplanation_label;
        private System.Windows.Forms.Panel separator_panel;
        private IconClickable_UC OpenCover_iconClickable_UC;
        private IconClickable_UC MDSCalibration_iconClickable_UC;
    }
}
