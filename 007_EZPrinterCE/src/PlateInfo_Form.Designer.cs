namespace EZPrinterCE
{
    partial class PlateInfo_Form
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
            this.PlateInfoUpdate_timer = new System.Windows.Forms.Timer(this.components);
            this.Done_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.Plate_plateStatusIcon48x48_UC = new EZPrinterCE.PlateStatusIcon48x48_UC();
            this.PlateInfo_pictureBox = new System.Windows.Forms.PictureBox();
            this.PlateExplanation_label = new System.Windows.Forms.Label();
            this.separator_panel = new System.Windows.Forms.Panel();
            this.OpenCover_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.PlateRescan_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.PlateTrim_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.SuspendLayout();
            // 
            // PlateInfoUpdate_timer
            // 
            this.PlateInfoUpdate_timer.Interval = 250;
            this.PlateInfoUpdate_timer.Tick += new System.EventHandler(this.PlateInfoUpdate_timer_Tick);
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
            // Plate_plateStatusIcon48x48_UC
            // 
            this.Plate_plateStatusIcon48x48_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Plate_plateStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.Plate_plateStatusIcon48x48_UC.BlinkActive = false;
            this.Plate_plateStatusIcon48x48_UC.DisabledImage = null;
            this.Plate_plateStatusIcon48x48_UC.EnabledImage = null;
            this.Plate_plateStatusIcon48x48_UC.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.Plate_plateStatusIcon48x48_UC.IconBlinkEnable = false;
            this.Plate_plateStatusIcon48x48_UC.IconName = "Plate";
            this.Plate_plateStatusIcon48x48_UC.IconNameVisible = false;
            this.Plate_plateStatusIcon48x48_UC.Location = new System.Drawing.Point(290, 10);
            this.Plate_plateStatusIcon48x48_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.Automatic;
            this.Plate_plateStatusIcon48x48_UC.MotionActive = false;
            this.Plate_plateStatusIcon48x48_UC.Name = "Plate_plateStatusIcon48x48_UC";
            this.Plate_plateStatusIcon48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
            this.Plate_plateStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.Plate_plateStatusIcon48x48_UC.TabIndex = 3;
            this.Plate_plateStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.Plate_plateStatusIcon48x48_UC.WarningActive = false;
            // 
            // PlateInfo_pictureBox
            // 
            this.PlateInfo_pictureBox.BackColor = System.Drawing.Color.Ivory;
            this.PlateInfo_pictureBox.Location = new System.Drawing.Point(96, 21);
            this.PlateInfo_pictureBox.Name = "PlateInfo_pictureBox";
            this.PlateInfo_pictureBox.Size = new System.Drawing.Size(158, 96);
            this.PlateInfo_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // PlateExplanation_label
            // 
            this.PlateExplanation_label.BackColor = System.Drawing.Color.Ivory;
            this.PlateExplanation_label.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.PlateExplanation_label.Location = new System.Drawing.Point(12, 122);
            this.PlateExplanation_label.Name = "PlateExplanation_label";
            this.PlateExplanation_label.Size = new System.Drawing.Size(330, 36);
            this.PlateExplanation_label.Text = "explanation text";
            this.PlateExplanation_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            // PlateRescan_iconClickable_UC
            // 
            this.PlateRescan_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PlateRescan_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.PlateRescan_iconClickable_UC.DisabledImage = null;
            this.PlateRescan_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.BarcodeRescan_48x48;
            this.PlateRescan_iconClickable_UC.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.PlateRescan_iconClickable_UC.IconName = "Rescan";
            this.PlateRescan_iconClickable_UC.IconNameVisible = true;
            this.PlateRescan_iconClickable_UC.Location = new System.Drawing.Point(189, 168);
            this.PlateRescan_iconClickable_UC.Name = "PlateRescan_iconClickable_UC";
            this.PlateRescan_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.PlateRescan_iconClickable_UC.TabIndex = 4;
            this.PlateRescan_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.PlateRescan_iconClickable_UC.Click += new System.EventHandler(this.PlateRescan_iconClickable_UC_Click);
            // 
            // PlateTrim_iconClickable_UC
            // 
            this.PlateTrim_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PlateTrim_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.PlateTrim_iconClickable_UC.DisabledImage = null;
            this.PlateTrim_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.FoamPlate_Trim1_48X48;
            this.PlateTrim_iconClickable_UC.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.PlateTrim_iconClickable_UC.IconName = "Trim";
            this.PlateTrim_iconClickable_UC.IconNameVisible = true;
            this.PlateTrim_iconClickable_UC.Location = new System.Drawing.Point(274, 168);
            this.PlateTrim_iconClickable_UC.Name = "PlateTrim_iconClickable_UC";
            this.PlateTrim_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.PlateTrim_iconClickable_UC.TabIndex = 5;
            this.PlateTrim_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.PlateTrim_iconClickable_UC.Click += new System.EventHandler(this.PlateTrim_iconClickable_UC_Click);
            // 
            // PlateInfo_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(348, 235);
            this.ControlBox = false;
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Controls.Add(this.Plate_plateStatusIcon48x48_UC);
            this.Controls.Add(this.PlateInfo_pictureBox);
            this.Controls.Add(this.PlateExplanation_label);
            this.Controls.Add(this.separator_panel);
            this.Controls.Add(this.OpenCover_iconClickable_UC);
            this.Controls.Add(this.PlateRescan_iconClickable_UC);
            this.Controls.Add(this.PlateTrim_iconClickable_UC);
            this.Icon = global::EZPrinterCE.Properties.Resources.brasatec_icon;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PlateInfo_Form";
            this.Text = "Plate Information";
            this.Load += new System.EventHandler(this.PlateInfo_Form_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer PlateInfoUpdate_timer;
        private IconClickable_UC Done_iconClickable_UC;
        private PlateStatusIcon48x48_UC Plate_plateStatusIcon48x48_UC;
        private System.Windows.Forms.PictureBox PlateInfo_pictureBox;
        private System.Windows.Forms.Label PlateExplanation_label;
        private System.Windows.Forms.Panel separator_panel;
        private IconClickable_UC OpenCover_iconClickable_UC;
        private IconClickable_UC PlateRescan_iconClickable_UC;
        private IconClickable_UC PlateTrim_iconClickable_UC;
    }
}
