namespace EZPrinterCE
{
    partial class PaperInfo_Form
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
            this.PaperInfoUpdate_timer = new System.Windows.Forms.Timer(this.components);
            this.Done_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.Paper_paperStatusIcon48x48_UC = new EZPrinterCE.PaperStatusIcon48x48_UC();
            this.PaperInfo_pictureBox = new System.Windows.Forms.PictureBox();
            this.PaperExplanation_label = new System.Windows.Forms.Label();
            this.separator_panel = new System.Windows.Forms.Panel();
            this.OpenCover_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.PaperActionStop_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.PaperFeed_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.PaperTest_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.SuspendLayout();
            // 
            // PaperInfoUpdate_timer
            // 
            this.PaperInfoUpdate_timer.Interval = 250;
            this.PaperInfoUpdate_timer.Tick += new System.EventHandler(this.PaperInfoUpdate_timer_Tick);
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
            // Paper_paperStatusIcon48x48_UC
            // 
            this.Paper_paperStatusIcon48x48_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Paper_paperStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.Paper_paperStatusIcon48x48_UC.BlinkActive = false;
            this.Paper_paperStatusIcon48x48_UC.DisabledImage = null;
            this.Paper_paperStatusIcon48x48_UC.EnabledImage = null;
            this.Paper_paperStatusIcon48x48_UC.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.Paper_paperStatusIcon48x48_UC.IconBlinkEnable = false;
            this.Paper_paperStatusIcon48x48_UC.IconName = "Paper";
            this.Paper_paperStatusIcon48x48_UC.IconNameVisible = false;
            this.Paper_paperStatusIcon48x48_UC.Location = new System.Drawing.Point(290, 10);
            this.Paper_paperStatusIcon48x48_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.Automatic;
            this.Paper_paperStatusIcon48x48_UC.MotionActive = false;
            this.Paper_paperStatusIcon48x48_UC.Name = "Paper_paperStatusIcon48x48_UC";
            this.Paper_paperStatusIcon48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
            this.Paper_paperStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.Paper_paperStatusIcon48x48_UC.TabIndex = 3;
            this.Paper_paperStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.Paper_paperStatusIcon48x48_UC.WarningActive = false;
            // 
            // PaperInfo_pictureBox
            // 
            this.PaperInfo_pictureBox.BackColor = System.Drawing.Color.Ivory;
            this.PaperInfo_pictureBox.Location = new System.Drawing.Point(96, 21);
            this.PaperInfo_pictureBox.Name = "PaperInfo_pictureBox";
            this.PaperInfo_pictureBox.Size = new System.Drawing.Size(158, 96);
            this.PaperInfo_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // PaperExplanation_label
            // 
            this.PaperExplanation_label.BackColor = System.Drawing.Color.Ivory;
            this.PaperExplanation_label.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.PaperExplanation_label.Location = new System.Drawing.Point(12, 122);
            this.PaperExplanation_label.Name = "PaperExplanation_label";
            this.PaperExplanation_label.Size = new System.Drawing.Size(330, 36);
            this.PaperExplanation_label.Text = "explanation text";
            this.PaperExplanation_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            // PaperActionStop_iconClickable_UC
            // 
            this.PaperActionStop_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PaperActionStop_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.PaperActionStop_iconClickable_UC.DisabledImage = null;
            this.PaperActionStop_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.Stop_Process_48x48;
            this.PaperActionStop_iconClickable_UC.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.PaperActionStop_iconClickable_UC.IconName = "Stop";
            this.PaperActionStop_iconClickable_UC.IconNameVisible = true;
            this.PaperActionStop_iconClickable_UC.Location = new System.Drawing.Point(18, 168);
            this.PaperActionStop_iconClickable_UC.Name = "PaperActionStop_iconClickable_UC";
            this.PaperActionStop_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.PaperActionStop_iconClickable_UC.TabIndex = 7;
            this.PaperActionStop_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.PaperActionStop_iconClickable_UC.Visible = false;
            this.PaperActionStop_iconClickable_UC.Click += new System.EventHandler(this.PaperActionStop_iconClickable_UC_Click);
            // 
            // PaperFeed_iconClickable_UC
            // 
            this.PaperFeed_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PaperFeed_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.PaperFeed_iconClickable_UC.DisabledImage = null;
            this.PaperFeed_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.Paper_Advance_48X48;
            this.PaperFeed_iconClickable_UC.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.PaperFeed_iconClickable_UC.IconName = "Feed";
            this.PaperFeed_iconClickable_UC.IconNameVisible = true;
            this.PaperFeed_iconClickable_UC.Location = new System.Drawing.Point(189, 168);
            this.PaperFeed_iconClickable_UC.Name = "PaperFeed_iconClickable_UC";
            this.PaperFeed_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.PaperFeed_iconClickable_UC.TabIndex = 4;
            this.PaperFeed_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.PaperFeed_iconClickable_UC.Click += new System.EventHandler(this.PaperFeed_iconClickable_UC_Click);
            // 
            // PaperTest_iconClickable_UC
            // 
            this.PaperTest_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PaperTest_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.PaperTest_iconClickable_UC.DisabledImage = null;
            this.PaperTest_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.Paper_Test_48x48;
            this.PaperTest_iconClickable_UC.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.PaperTest_iconClickable_UC.IconName = "Test";
            this.PaperTest_iconClickable_UC.IconNameVisible = true;
            this.PaperTest_iconClickable_UC.Location = new System.Drawing.Point(274, 168);
            this.PaperTest_iconClickable_UC.Name = "PaperTest_iconClickable_UC";
            this.PaperTest_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.PaperTest_iconClickable_UC.TabIndex = 5;
            this.PaperTest_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.PaperTest_iconClickable_UC.Click += new System.EventHandler(this.PaperTest_iconClickable_UC_Click);
            // 
            // PaperInfo_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(348, 235);
            this.ControlBox = false;
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Controls.Add(this.Paper_paperStatusIcon48x48_UC);
            this.Controls.Add(this.PaperInfo_pictureBox);
            this.Controls.Add(this.PaperExplanation_label);
            this.Controls.Add(this.separator_panel);
            this.Controls.Add(this.OpenCover_iconClickable_UC);
            this.Controls.Add(this.PaperActionStop_iconClickable_UC);
            this.Controls.Add(this.PaperFeed_iconClickable_UC);
            this.Controls.Add(this.PaperTest_iconClickable_UC);
            this.Icon = global::EZPrinterCE.Properties.Resources.brasatec_icon;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PaperInfo_Form";
            this.Text = "Paper Information";
            this.Load += new System.EventHandler(this.PaperInfo_Form_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer PaperInfoUpdate_timer;
        private IconClickable_UC Done_iconClickable_UC;
        private PaperStatusIcon48x48_UC Paper_paperStatusIcon48x48_UC;
        private System.Windows.Forms.PictureBox PaperInfo_pictureBox;
        private System.Windows.Forms.Label PaperExplanation_label;
        private System.Windows.Forms.Panel separator_panel;
        private IconClickable_UC OpenCover_iconClickable_UC;
        private IconClickable_UC PaperActionStop_iconClickable_UC;
        private IconClickable_UC PaperFeed_iconClickable_UC;
        private IconClickable_UC PaperTest_iconClickable_UC;
    }
}
