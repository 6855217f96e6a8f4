namespace EZPrinterCE
{
    partial class CreditInformation_Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreditInformation_Form));
            this.separator_panel = new System.Windows.Forms.Panel();
            this.ScanPackagePictureBox = new System.Windows.Forms.PictureBox();
            this.timer = new System.Windows.Forms.Timer();
            this.ScanPackageInstructionLabel = new System.Windows.Forms.Label();
            this.PrinterCreditsLabel = new System.Windows.Forms.Label();
            this.Scan_IconClickable_UC = new IconClickable_UC();
            this.Done_iconClickable_UC = new IconClickable_UC();
            this.CrayonsPictureBox = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // separator_panel
            // 
            this.separator_panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.separator_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.separator_panel.Location = new System.Drawing.Point(24, 150);
            this.separator_panel.Name = "separator_panel";
            this.separator_panel.Size = new System.Drawing.Size(395, 2);
            // 
            // ScanPackagePictureBox
            // 
            this.ScanPackagePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("ScanPackagePictureBox.Image")));
            this.ScanPackagePictureBox.Location = new System.Drawing.Point(144, 12);
            this.ScanPackagePictureBox.Name = "ScanPackagePictureBox";
            this.ScanPackagePictureBox.Size = new System.Drawing.Size(159, 103);
            this.ScanPackagePictureBox.Visible = false;
            // 
            // timer
            // 
            this.timer.Interval = 500;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // ScanPackageInstructionLabel
            // 
            this.ScanPackageInstructionLabel.Location = new System.Drawing.Point(110, 126);
            this.ScanPackageInstructionLabel.Name = "ScanPackageInstructionLabel";
            this.ScanPackageInstructionLabel.Size = new System.Drawing.Size(263, 21);
            this.ScanPackageInstructionLabel.Text = "Place package over scanner when ready...";
            this.ScanPackageInstructionLabel.Visible = false;
            // 
            // PrinterCreditsLabel
            // 
            this.PrinterCreditsLabel.Location = new System.Drawing.Point(101, 95);
            this.PrinterCreditsLabel.Name = "PrinterCreditsLabel";
            this.PrinterCreditsLabel.Size = new System.Drawing.Size(263, 20);
            // 
            // Scan_IconClickable_UC
            // 
            this.Scan_IconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Scan_IconClickable_UC.DisabledImage = ((System.Drawing.Image)(resources.GetObject("Scan_IconClickable_UC.DisabledImage")));
            this.Scan_IconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Scan_IconClickable_UC.EnabledImage")));
            this.Scan_IconClickable_UC.GrayscaleLevel = 3;
            this.Scan_IconClickable_UC.IconName = "Scan Package";
            this.Scan_IconClickable_UC.IconNameVisible = true;
            this.Scan_IconClickable_UC.Location = new System.Drawing.Point(174, 159);
            this.Scan_IconClickable_UC.Name = "Scan_IconClickable_UC";
            this.Scan_IconClickable_UC.Size = new System.Drawing.Size(87, 64);
            this.Scan_IconClickable_UC.TabIndex = 3;
            this.Scan_IconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Scan_IconClickable_UC.Click += new System.EventHandler(this.Scan_IconClickable_UC_Click);
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Done_iconClickable_UC.EnabledImage")));
            this.Done_iconClickable_UC.GrayscaleLevel = 3;
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(4, 9);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(53, 64);
            this.Done_iconClickable_UC.TabIndex = 5;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // CrayonsPictureBox
            // 
            this.CrayonsPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("CrayonsPictureBox.Image")));
            this.CrayonsPictureBox.Location = new System.Drawing.Point(194, 23);
            this.CrayonsPictureBox.Name = "CrayonsPictureBox";
            this.CrayonsPictureBox.Size = new System.Drawing.Size(48, 48);
            // 
            // CreditInformation_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(443, 230);
            this.ControlBox = false;
            this.Controls.Add(this.CrayonsPictureBox);
            this.Controls.Add(this.PrinterCreditsLabel);
            this.Controls.Add(this.ScanPackageInstructionLabel);
            this.Controls.Add(this.ScanPackagePictureBox);
            this.Controls.Add(this.Scan_IconClickable_UC);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Controls.Add(this.separator_panel);
            this.Name = "CreditInformation_Form";
            this.Text = "Credit Information";
            this.Load += new System.EventHandler(this.CreditInformation_Form_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel separator_panel;
        private IconClickable_UC Done_iconClickable_UC;
        private IconClickable_UC Scan_IconClickable_UC;
        private System.Windows.Forms.PictureBox ScanPackagePictureBox;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Label ScanPackageInstructionLabel;
        private System.Windows.Forms.Label PrinterCreditsLabel;
        private System.Windows.Forms.PictureBox CrayonsPictureBox;
    }
}
