#pragma warning disable 1591
namespace EZPrinterCE
{
    partial class FunctionalTest2_Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private IconClickable_UC Done_iconClickable_UC;
        private IconClickable_UC Stop_iconClickable_UC;
        private IconClickable_UC OpticScan_iconClickable_UC;
        private System.Windows.Forms.Timer UpdateFunctionalTest_timer;
        private IconClickable_UC OpenCover_iconClickable_UC;
        private System.Windows.Forms.Panel FunctionTest_panel;
        private IconClickable_UC RegBackup_iconClickable_UC;
        private IconClickable_UC RegRestore_iconClickable_UC;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private IconClickable_UC ShipPrep_iconClickable_UC;
        private EZPstatus m_EZPstatus = null;
        private EZPrinterCE.PrinterStatus m_printerStatus = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FunctionalTest2_Form));
            this.UpdateFunctionalTest_timer = new System.Windows.Forms.Timer();
            this.OpenCover_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.OpticScan_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.Stop_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.Done_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.FunctionTest_panel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.RegBackup_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.RegRestore_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.ShipPrep_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.FunctionTest_panel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // UpdateFunctionalTest_timer
            // 
            this.UpdateFunctionalTest_timer.Interval = 200;
            this.UpdateFunctionalTest_timer.Tick += new System.EventHandler(this.UpdateFunctionalTest_timer_Tick);
            // 
            // OpenCover_iconClickable_UC
            // 
            this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpenCover_iconClickable_UC.DisabledImage = null;
            this.OpenCover_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("OpenCover_iconClickable_UC.EnabledImage")));
            this.OpenCover_iconClickable_UC.GrayscaleLevel = 3;
            this.OpenCover_iconClickable_UC.IconName = "Open";
            this.OpenCover_iconClickable_UC.IconNameVisible = true;
            this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(18, 159);
            this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OpenCover_iconClickable_UC.TabIndex = 2;
            this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
            // 
            // OpticScan_iconClickable_UC
            // 
            this.OpticScan_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpticScan_iconClickable_UC.DisabledImage = null;
            this.OpticScan_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("OpticScan_iconClickable_UC.EnabledImage")));
            this.OpticScan_iconClickable_UC.GrayscaleLevel = 3;
            this.OpticScan_iconClickable_UC.IconName = "Scan";
            this.OpticScan_iconClickable_UC.IconNameVisible = true;
            this.OpticScan_iconClickable_UC.Location = new System.Drawing.Point(152, 10);
            this.OpticScan_iconClickable_UC.Name = "OpticScan_iconClickable_UC";
            this.OpticScan_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OpticScan_iconClickable_UC.TabIndex = 9;
            this.OpticScan_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpticScan_iconClickable_UC.Click += new System.EventHandler(this.OpticScan_iconClickable_UC_Click);
            // 
            // Stop_iconClickable_UC
            // 
            this.Stop_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Stop_iconClickable_UC.DisabledImage = null;
            this.Stop_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.Stop_Process_48x48;
            this.Stop_iconClickable_UC.GrayscaleLevel = 3;
            this.Stop_iconClickable_UC.IconName = "Stop";
            this.Stop_iconClickable_UC.IconNameVisible = true;
            this.Stop_iconClickable_UC.Location = new System.Drawing.Point(18, 92);
            this.Stop_iconClickable_UC.Name = "Stop_iconClickable_UC";
            this.Stop_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Stop_iconClickable_UC.TabIndex = 3;
            this.Stop_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Stop_iconClickable_UC.Click += new System.EventHandler(this.Stop_iconClickable_UC_Click);
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Done_iconClickable_UC.EnabledImage")));
            this.Done_iconClickable_UC.GrayscaleLevel = 3;
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 1;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // FunctionTest_panel
            // 
            this.FunctionTest_panel.BackColor = System.Drawing.Color.Ivory;
            this.FunctionTest_panel.Controls.Add(this.ShipPrep_iconClickable_UC);
            this.FunctionTest_panel.Controls.Add(this.OpticScan_iconClickable_UC);
            this.FunctionTest_panel.Controls.Add(this.panel1);
            this.FunctionTest_panel.Location = new System.Drawing.Point(98, 0);
            this.FunctionTest_panel.Name = "FunctionTest_panel";
            this.FunctionTest_panel.Size = new System.Drawing.Size(357, 228);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.RegBackup_iconClickable_UC);
            this.panel1.Controls.Add(this.RegRestore_iconClickable_UC);
            this.panel1.Location = new System.Drawing.Point(0, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(145, 101);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(4, 76);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(136, 20);
            this.label1.Text = "Registry operations";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // RegBackup_iconClickable_UC
            // 
            this.RegBackup_iconClickable_UC.DisabledImage = null;
            this.RegBackup_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.backup_48X48;
            this.RegBackup_iconClickable_UC.GrayscaleLevel = 3;
            this.RegBackup_iconClickable_UC.IconName = "Backup";
            this.RegBackup_iconClickable_UC.IconNameVisible = true;
            this.RegBackup_iconClickable_UC.Location = new System.Drawing.Point(5, 4);
            this.RegBackup_iconClickable_UC.Name = "RegBackup_iconClickable_UC";
            this.RegBackup_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.RegBackup_iconClickable_UC.TabIndex = 8;
            this.RegBackup_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.RegBackup_iconClickable_UC.Click += new System.EventHandler(this.RegBackup_iconClickable_UC_Click);
            // 
            // RegRestore_iconClickable_UC
            // 
            this.RegRestore_iconClickable_UC.DisabledImage = null;
            this.RegRestore_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.restore_48X48;
            this.RegRestore_iconClickable_UC.GrayscaleLevel = 3;
            this.RegRestore_iconClickable_UC.IconName = "Restore";
            this.RegRestore_iconClickable_UC.IconNameVisible = true;
            this.RegRestore_iconClickable_UC.Location = new System.Drawing.Point(74, 4);
            this.RegRestore_iconClickable_UC.Name = "RegRestore_iconClickable_UC";
            this.RegRestore_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.RegRestore_iconClickable_UC.TabIndex = 7;
            this.RegRestore_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.RegRestore_iconClickable_UC.Click += new System.EventHandler(this.RegRestore_iconClickable_UC_Click);
            // 
            // ShipPrep_iconClickable_UC
            // 
            this.ShipPrep_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.ShipPrep_iconClickable_UC.DisabledImage = null;
            this.ShipPrep_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("ShipPrep_iconClickable_UC.EnabledImage")));
            this.ShipPrep_iconClickable_UC.GrayscaleLevel = 3;
            this.ShipPrep_iconClickable_UC.IconName = "Ship Prep";
            this.ShipPrep_iconClickable_UC.IconNameVisible = true;
            this.ShipPrep_iconClickable_UC.Location = new System.Drawing.Point(224, 10);
            this.ShipPrep_iconClickable_UC.Name = "ShipPrep_iconClickable_UC";
            this.ShipPrep_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.ShipPrep_iconClickable_UC.TabIndex = 11;
            this.ShipPrep_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.ShipPrep_iconClickable_UC.Click += new System.EventHandler(this.ShipPrep_iconClickable_UC_Click);
            // 
            // FunctionalTest2_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(458, 230);
            this.ControlBox = false;
            this.Controls.Add(this.FunctionTest_panel);
            this.Controls.Add(this.OpenCover_iconClickable_UC);
            this.Controls.Add(this.Stop_iconClickable_UC);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FunctionalTest2_Form";
            this.Text = "Utilities (2 of 2)";
            this.Load += new System.EventHandler(this.FunctionalTest2_Form_Load);
            this.FunctionTest_panel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

#pragma warning restore 1591
