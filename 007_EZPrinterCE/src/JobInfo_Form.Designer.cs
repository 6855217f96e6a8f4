namespace EZPrinterCE
{
    partial class JobInfo_Form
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
            if ( m_imAttrib != null )
            {
                m_imAttrib.Dispose();
            }

            if ( m_imageBitmap != null )
            {
                m_imageBitmap.Dispose();
            }

            if ( m_brush != null )
            {
                m_brush.Dispose();
            }

            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }

            if (m_images != null)
            {
                foreach (System.Drawing.Image image in m_images)
                {
                    if (image != null)
                    {
                        image.Dispose();
                    }
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobInfo_Form));
            this.imageFootprint_panel = new System.Windows.Forms.Panel();
            this.JobExplanation_label = new System.Windows.Forms.Label();
            this.JobInfoUpdate_timer = new System.Windows.Forms.Timer();
            this.separator_panel = new System.Windows.Forms.Panel();
            this.OpenCover_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.ClearJobJewelry_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.JobStatus_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.ModelJob_jobStatusIcon48x48_UC = new EZPrinterCE.JobStatusIcon48x48_UC();
            this.Done_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.ClearJobDental_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.SuspendLayout();
            // 
            // imageFootprint_panel
            // 
            this.imageFootprint_panel.BackColor = System.Drawing.Color.Ivory;
            this.imageFootprint_panel.Location = new System.Drawing.Point(96, 21);
            this.imageFootprint_panel.Name = "imageFootprint_panel";
            this.imageFootprint_panel.Size = new System.Drawing.Size(158, 96);
            this.imageFootprint_panel.Visible = false;
            // 
            // JobExplanation_label
            // 
            this.JobExplanation_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.JobExplanation_label.BackColor = System.Drawing.Color.Ivory;
            this.JobExplanation_label.Location = new System.Drawing.Point(22, 127);
            this.JobExplanation_label.Name = "JobExplanation_label";
            this.JobExplanation_label.Size = new System.Drawing.Size(323, 32);
            this.JobExplanation_label.Text = "explanation text";
            this.JobExplanation_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // JobInfoUpdate_timer
            // 
            this.JobInfoUpdate_timer.Interval = 250;
            this.JobInfoUpdate_timer.Tick += new System.EventHandler(this.JobInfoUpdate_timer_Tick);
            // 
            // separator_panel
            // 
            this.separator_panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.separator_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.separator_panel.Location = new System.Drawing.Point(18, 160);
            this.separator_panel.Name = "separator_panel";
            this.separator_panel.Size = new System.Drawing.Size(314, 2);
            // 
            // OpenCover_iconClickable_UC
            // 
            this.OpenCover_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpenCover_iconClickable_UC.DisabledImage = null;
            this.OpenCover_iconClickable_UC.EnabledImage = EZPrinterCE.Properties.Resources.OpenCover_iconClickable_UC_EnabledImage;
            this.OpenCover_iconClickable_UC.IconName = "Open";
            this.OpenCover_iconClickable_UC.IconNameVisible = true;
            this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(18, 168);
            this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OpenCover_iconClickable_UC.TabIndex = 41;
            this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
            // 
            // ClearJobJewelry_iconClickable_UC
            // 
            this.ClearJobJewelry_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ClearJobJewelry_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.ClearJobJewelry_iconClickable_UC.DisabledImage = null;
            this.ClearJobJewelry_iconClickable_UC.EnabledImage = EZPrinterCE.Properties.Resources.ClearJobJewelry_iconClickable_UC_EnabledImage;
            this.ClearJobJewelry_iconClickable_UC.IconName = "Clear Job";
            this.ClearJobJewelry_iconClickable_UC.IconNameVisible = true;
            this.ClearJobJewelry_iconClickable_UC.Location = new System.Drawing.Point(176, 168);
            this.ClearJobJewelry_iconClickable_UC.Name = "ClearJobJewelry_iconClickable_UC";
            this.ClearJobJewelry_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.ClearJobJewelry_iconClickable_UC.TabIndex = 40;
            this.ClearJobJewelry_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.ClearJobJewelry_iconClickable_UC.Click += new System.EventHandler(this.ClearJob_iconClickable_UC_Click);
            // 
            // JobStatus_iconClickable_UC
            // 
            this.JobStatus_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.JobStatus_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.JobStatus_iconClickable_UC.DisabledImage = null;
            this.JobStatus_iconClickable_UC.EnabledImage = EZPrinterCE.Properties.Resources.JobStatus_iconClickable_UC_EnabledImage;
            this.JobStatus_iconClickable_UC.IconName = "Job Info";
            this.JobStatus_iconClickable_UC.IconNameVisible = true;
            this.JobStatus_iconClickable_UC.Location = new System.Drawing.Point(104, 168);
            this.JobStatus_iconClickable_UC.Name = "JobStatus_iconClickable_UC";
            this.JobStatus_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.JobStatus_iconClickable_UC.TabIndex = 37;
            this.JobStatus_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.JobStatus_iconClickable_UC.Click += new System.EventHandler(this.JobStatus_iconClickable_UC_Click);
            // 
            // ModelJob_jobStatusIcon48x48_UC
            // 
            this.ModelJob_jobStatusIcon48x48_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ModelJob_jobStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.ModelJob_jobStatusIcon48x48_UC.BlinkActive = false;
            this.ModelJob_jobStatusIcon48x48_UC.DisabledImage = null;
            this.ModelJob_jobStatusIcon48x48_UC.EnabledImage = null;
            this.ModelJob_jobStatusIcon48x48_UC.IconBlinkEnable = false;
            this.ModelJob_jobStatusIcon48x48_UC.IconName = "Text";
            this.ModelJob_jobStatusIcon48x48_UC.IconNameVisible = false;
            this.ModelJob_jobStatusIcon48x48_UC.JobStatus = EZPrinterCE.JobStatusIcon48x48_UC.JobStatus_t.JobOK;
            this.ModelJob_jobStatusIcon48x48_UC.Location = new System.Drawing.Point(290, 10);
            this.ModelJob_jobStatusIcon48x48_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.StatusNone;
            this.ModelJob_jobStatusIcon48x48_UC.MotionActive = true;
            this.ModelJob_jobStatusIcon48x48_UC.Name = "ModelJob_jobStatusIcon48x48_UC";
            this.ModelJob_jobStatusIcon48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
            this.ModelJob_jobStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.ModelJob_jobStatusIcon48x48_UC.TabIndex = 13;
            this.ModelJob_jobStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.ModelJob_jobStatusIcon48x48_UC.WarningActive = false;
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = EZPrinterCE.Properties.Resources.Done_iconClickable_UC_EnabledImage;
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 8;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // ClearJobDental_iconClickable_UC
            // 
            this.ClearJobDental_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ClearJobDental_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.ClearJobDental_iconClickable_UC.DisabledImage = null;
            this.ClearJobDental_iconClickable_UC.EnabledImage = EZPrinterCE.Properties.Resources.ClearJobDental_iconClickable_UC_EnabledImage;
            this.ClearJobDental_iconClickable_UC.IconName = "Clear Job";
            this.ClearJobDental_iconClickable_UC.IconNameVisible = true;
            this.ClearJobDental_iconClickable_UC.Location = new System.Drawing.Point(194, 151);
            this.ClearJobDental_iconClickable_UC.Name = "ClearJobDental_iconClickable_UC";
            this.ClearJobDental_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.ClearJobDental_iconClickable_UC.TabIndex = 48;
            this.ClearJobDental_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.ClearJobDental_iconClickable_UC.Click += new System.EventHandler(this.ClearJob_iconClickable_UC_Click);
            // 
            // JobInfo_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(348, 235);
            this.ControlBox = false;
            this.Controls.Add(this.OpenCover_iconClickable_UC);
            this.Controls.Add(this.ClearJobJewelry_iconClickable_UC);
            this.Controls.Add(this.separator_panel);
            this.Controls.Add(this.JobStatus_iconClickable_UC);
            this.Controls.Add(this.ModelJob_jobStatusIcon48x48_UC);
            this.Controls.Add(this.imageFootprint_panel);
            this.Controls.Add(this.JobExplanation_label);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Controls.Add(this.ClearJobDental_iconClickable_UC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JobInfo_Form";
            this.Text = "Job Information";
            this.Load += new System.EventHandler(this.JobInfo_Form_Load);
            this.ResumeLayout(false);
            this.MaximizeBox = false;
            this.MinimizeBox = false;

        }

        #endregion

        private IconClickable_UC Done_iconClickable_UC;
        private System.Windows.Forms.Panel imageFootprint_panel;
        private System.Windows.Forms.Label JobExplanation_label;
        private JobStatusIcon48x48_UC ModelJob_jobStatusIcon48x48_UC;
        private System.Windows.Forms.Timer JobInfoUpdate_timer;
        private IconClickable_UC JobStatus_iconClickable_UC;
        private System.Windows.Forms.Panel separator_panel;
        private IconClickable_UC ClearJobJewelry_iconClickable_UC;
        private IconClickable_UC OpenCover_iconClickable_UC;
        private IconClickable_UC ClearJobDental_iconClickable_UC;
    }
}
