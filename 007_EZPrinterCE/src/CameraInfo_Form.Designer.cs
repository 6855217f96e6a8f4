namespace EZPrinterCE
{
    partial class CameraInfo_Form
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
            this.CameraInfoUpdate_timer = new System.Windows.Forms.Timer(this.components);
            this.Done_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.Camera_cameraStatusIcon48x48_UC = new EZPrinterCE.CameraStatusIcon48x48_UC();
            this.CameraInfo_pictureBox = new System.Windows.Forms.PictureBox();
            this.CameraExplanation_label = new System.Windows.Forms.Label();
            this.separator_panel = new System.Windows.Forms.Panel();
            this.OpenCover_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.SuspendLayout();
            // 
            // CameraInfoUpdate_timer
            // 
            this.CameraInfoUpdate_timer.Interval = 250;
            this.CameraInfoUpdate_timer.Tick += new System.EventHandler(this.CameraInfoUpdate_timer_Tick);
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
            // Camera_cameraStatusIcon48x48_UC
            // 
            this.Camera_cameraStatusIcon48x48_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Camera_cameraStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.Camera_cameraStatusIcon48x48_UC.BlinkActive = false;
            this.Camera_cameraStatusIcon48x48_UC.DisabledImage = null;
            this.Camera_cameraStatusIcon48x48_UC.EnabledImage = null;
            this.Camera_cameraStatusIcon48x48_UC.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.Camera_cameraStatusIcon48x48_UC.IconBlinkEnable = false;
            this.Camera_cameraStatusIcon48x48_UC.IconName = "Camera";
            this.Camera_cameraStatusIcon48x48_UC.IconNameVisible = false;
            this.Camera_cameraStatusIcon48x48_UC.Location = new System.Drawing.Point(290, 10);
            this.Camera_cameraStatusIcon48x48_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.Automatic;
            this.Camera_cameraStatusIcon48x48_UC.MotionActive = false;
            this.Camera_cameraStatusIcon48x48_UC.Name = "Camera_cameraStatusIcon48x48_UC";
            this.Camera_cameraStatusIcon48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
            this.Camera_cameraStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.Camera_cameraStatusIcon48x48_UC.TabIndex = 3;
            this.Camera_cameraStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.Camera_cameraStatusIcon48x48_UC.WarningActive = false;
            // 
            // CameraInfo_pictureBox
            // 
            this.CameraInfo_pictureBox.BackColor = System.Drawing.Color.Ivory;
            this.CameraInfo_pictureBox.Location = new System.Drawing.Point(96, 21);
            this.CameraInfo_pictureBox.Name = "CameraInfo_pictureBox";
            this.CameraInfo_pictureBox.Size = new System.Drawing.Size(158, 96);
            this.CameraInfo_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // CameraExplanation_label
            // 
            this.CameraExplanation_label.BackColor = System.Drawing.Color.Ivory;
            this.CameraExplanation_label.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.CameraExplanation_label.Location = new System.Drawing.Point(12, 122);
            this.CameraExplanation_label.Name = "CameraExplanation_label";
            this.CameraExplanation_label.Size = new System.Drawing.Size(330, 36);
            this.CameraExplanation_label.Text = "explanation text";
            this.CameraExplanation_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            // CameraInfo_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(348, 235);
            this.ControlBox = false;
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Controls.Add(this.Camera_cameraStatusIcon48x48_UC);
            this.Controls.Add(this.CameraInfo_pictureBox);
            this.Controls.Add(this.CameraExplanation_label);
            this.Controls.Add(this.separator_panel);
            this.Controls.Add(this.OpenCover_iconClickable_UC);
            this.Icon = global::EZPrinterCE.Properties.Resources.brasatec_icon;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CameraInfo_Form";
            this.Text = "Camera Information";
            this.Load += new System.EventHandler(this.CameraInfo_Form_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer CameraInfoUpdate_timer;
        private IconClickable_UC Done_iconClickable_UC;
        private CameraStatusIcon48x48_UC Camera_cameraStatusIcon48x48_UC;
        private System.Windows.Forms.PictureBox CameraInfo_pictureBox;
        private System.Windows.Forms.Label CameraExplanation_label;
        private System.Windows.Forms.Panel separator_panel;
        private IconClickable_UC OpenCover_iconClickable_UC;
    }
}
