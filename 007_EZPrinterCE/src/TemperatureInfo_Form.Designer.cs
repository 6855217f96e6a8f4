using System.Drawing;
namespace EZPrinterCE
{
    partial class TemperatureInfo_Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemperatureInfo_Form));
            this.UpdateTemperature_timer = new System.Windows.Forms.Timer();
            this.SupportTank_ThermalDevice_UC = new ThermalDevice_UC(false);
            this.BuildTank_ThermalDevice_UC = new ThermalDevice_UC(false);
            this.Chamber_ThermalDevice_UC = new ThermalDevice_UC(true);
            this.MaterialTanks_ThermalDevice_UC = new ThermalDevice_UC(false);
            this.Done_iconClickable_UC = new IconClickable_UC();
            this.TankLinesJets_IconClickable48x48_UC = new IconClickable_UC();
            this.BuildLine_ThermalDevice_UC = new ThermalDevice_UC(false);
            this.SupportJet_ThermalDevice_UC = new ThermalDevice_UC(false);
            this.SupportLine_ThermalDevice_UC = new ThermalDevice_UC(false);
            this.BuildJet_ThermalDevice_UC = new ThermalDevice_UC(false);
            this.Chamber_iconClickable_UC = new IconClickable_UC();
            this.BuildTank_IconClickable48x48_UC = new IconClickable_UC();
            this.thermalStatus = new System.Windows.Forms.Label();
            this.thermalStatus2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // UpdateTemperature_timer
            //
            this.UpdateTemperature_timer.Interval = 1000;
            this.UpdateTemperature_timer.Tick += new System.EventHandler(this.UpdateTemperature_timer_Tick);
            //
            // SupportTank_ThermalDevice_UC
            //
            this.SupportTank_ThermalDevice_UC.BackColor = Color.Ivory;
            this.SupportTank_ThermalDevice_UC.DeviceName = "Tanks";
            this.SupportTank_ThermalDevice_UC.DeviceNameVisible = false;
            this.SupportTank_ThermalDevice_UC.Location = new System.Drawing.Point(116, 167);
            this.SupportTank_ThermalDevice_UC.Name = "SupportTank_ThermalDevice_UC";
            this.SupportTank_ThermalDevice_UC.Size = new System.Drawing.Size(77, 75);
            this.SupportTank_ThermalDevice_UC.Visible = false;
            this.SupportTank_ThermalDevice_UC.Click += new System.EventHandler(this.SupportTank_ThermalDevice_UC_Click);
            //
            // BuildTank_ThermalDevice_UC
            //
            this.BuildTank_ThermalDevice_UC.BackColor = Color.Ivory;
            this.BuildTank_ThermalDevice_UC.DeviceName = "Tanks";
            this.BuildTank_ThermalDevice_UC.DeviceNameVisible = false;
            this.BuildTank_ThermalDevice_UC.Location = new System.Drawing.Point(199, 167);
            this.BuildTank_ThermalDevice_UC.Name = "BuildTank_ThermalDevice_UC";
            this.BuildTank_ThermalDevice_UC.Size = new System.Drawing.Size(77, 75);
            this.BuildTank_ThermalDevice_UC.Visible = false;
            this.BuildTank_ThermalDevice_UC.Click += new System.EventHandler(this.BuildTank_ThermalDevice_UC_Click);
            //
            // Chamber_ThermalDevice_UC
            //
            this.Chamber_ThermalDevice_UC.BackColor = Color.Ivory;
            this.Chamber_ThermalDevice_UC.DeviceName = "Chamber";
            this.Chamber_ThermalDevice_UC.DeviceNameVisible = false;
            this.Chamber_ThermalDevice_UC.Location = new System.Drawing.Point(368, 192);
            this.Chamber_ThermalDevice_UC.Name = "Chamber_ThermalDevice_UC";
            this.Chamber_ThermalDevice_UC.Size = new System.Drawing.Size(77, 50);
            this.Chamber_ThermalDevice_UC.Click += new System.EventHandler(this.Chamber_ThermalDevice_UC_Click);
            //
            // MaterialTanks_ThermalDevice_UC
            //
            this.MaterialTanks_ThermalDevice_UC.BackColor = Color.Ivory;
            this.MaterialTanks_ThermalDevice_UC.DeviceName = "Tanks";
            this.MaterialTanks_ThermalDevice_UC.DeviceNameVisible = false;
            this.MaterialTanks_ThermalDevice_UC.Location = new System.Drawing.Point(173, 143);
            this.MaterialTanks_ThermalDevice_UC.Name = "MaterialTanks_ThermalDevice_UC";
            this.MaterialTanks_ThermalDevice_UC.Size = new System.Drawing.Size(77, 75);
            this.MaterialTanks_ThermalDevice_UC.TabIndex = 6;
            this.MaterialTanks_ThermalDevice_UC.Click += new System.EventHandler(this.MaterialTanks_ThermalDevice_UC_Click);
            //
            // Done_iconClickable_UC
            //
            this.Done_iconClickable_UC.BackColor = Color.Ivory;
            this.Done_iconClickable_UC.EnabledImage = ((Image)(resources.GetObject("Done_iconClickable_UC.EnabledImage")));
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TransparentColor = Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            //
            // TankLinesJets_IconClickable48x48_UC
            //
            this.TankLinesJets_IconClickable48x48_UC.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.TankLinesJets_IconClickable48x48_UC.BackColor = Color.Ivory;
            this.TankLinesJets_IconClickable48x48_UC.EnabledImage = ((Image)(resources.GetObject("TankLinesJets_IconClickable48x48_UC.EnabledImage")));
            this.TankLinesJets_IconClickable48x48_UC.IconNameVisible = true;
            this.TankLinesJets_IconClickable48x48_UC.Location = new System.Drawing.Point(100, 72);
            this.TankLinesJets_IconClickable48x48_UC.Name = "TankLinesJets_IconClickable48x48_UC";
            this.TankLinesJets_IconClickable48x48_UC.Size = new System.Drawing.Size(221, 101);
            this.TankLinesJets_IconClickable48x48_UC.TabStop = false;
            this.TankLinesJets_IconClickable48x48_UC.TransparentColor = Color.White;
            //
            // BuildLine_ThermalDevice_UC
            //
            this.BuildLine_ThermalDevice_UC.BackColor = Color.Ivory;
            this.BuildLine_ThermalDevice_UC.DeviceName = "Line";
            this.BuildLine_ThermalDevice_UC.DeviceNameVisible = false;
            this.BuildLine_ThermalDevice_UC.Location = new Point(227, 17);
            this.BuildLine_ThermalDevice_UC.Name = "BuildLine_ThermalDevice_UC";
            this.BuildLine_ThermalDevice_UC.Size = new Size(77, 75);
            this.BuildLine_ThermalDevice_UC.Click += new System.EventHandler(this.BuildLine_ThermalDevice_UC_Click);
            //
            // SupportJet_ThermalDevice_UC
            //
            this.SupportJet_ThermalDevice_UC.BackColor = Color.Ivory;
            this.SupportJet_ThermalDevice_UC.DeviceName = "Printhead";
            this.SupportJet_ThermalDevice_UC.DeviceNameVisible = false;
            this.SupportJet_ThermalDevice_UC.Location = new System.Drawing.Point(23, 112);
            this.SupportJet_ThermalDevice_UC.Name = "SupportJet_ThermalDevice_UC";
            this.SupportJet_ThermalDevice_UC.Size = new System.Drawing.Size(77, 75);
            this.SupportJet_ThermalDevice_UC.Click += new System.EventHandler(this.SupportJet_ThermalDevice_UC_Click);
            //
            // SupportLine_ThermalDevice_UC
            //
            this.SupportLine_ThermalDevice_UC.BackColor = Color.Ivory;
            this.SupportLine_ThermalDevice_UC.DeviceName = "Line";
            this.SupportLine_ThermalDevice_UC.DeviceNameVisible = false;
            this.SupportLine_ThermalDevice_UC.Location = new System.Drawing.Point(107, 17);
            this.SupportLine_ThermalDevice_UC.Name = "SupportLine_ThermalDevice_UC";
            this.SupportLine_ThermalDevice_UC.Size = new System.Drawing.Size(77, 75);
            this.SupportLine_ThermalDevice_UC.Click += new System.EventHandler(this.SupportLine_ThermalDevice_UC_Click);
            //
            // BuildJet_ThermalDevice_UC
            //
            this.BuildJet_ThermalDevice_UC.BackColor = Color.Ivory;
            this.BuildJet_ThermalDevice_UC.DeviceName = "Printhead";
            this.BuildJet_ThermalDevice_UC.DeviceNameVisible = false;
            this.BuildJet_ThermalDevice_UC.Location = new System.Drawing.Point(328, 111);
            this.BuildJet_ThermalDevice_UC.Name = "BuildJet_ThermalDevice_UC";
            this.BuildJet_ThermalDevice_UC.Size = new System.Drawing.Size(77, 75);
            this.BuildJet_ThermalDevice_UC.Click += new System.EventHandler(this.BuildJet_ThermalDevice_UC_Click);
            //
            // Chamber_iconClickable_UC
            //
            this.Chamber_iconClickable_UC.BackColor = Color.Ivory;
            this.Chamber_iconClickable_UC.EnabledImage = ((Image)(resources.GetObject("Chamber_iconClickable_UC.EnabledImage")));
            this.Chamber_iconClickable_UC.IconName = "Chamber";
            this.Chamber_iconClickable_UC.Location = new System.Drawing.Point(309, 181);
            this.Chamber_iconClickable_UC.Name = "Chamber_iconClickable_UC";
            this.Chamber_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Chamber_iconClickable_UC.TransparentColor = Color.White;
            //
            // BuildTank_IconClickable48x48_UC
            //
            this.BuildTank_IconClickable48x48_UC.EnabledImage = ((Image)(resources.GetObject("BuildTank_IconClickable48x48_UC.EnabledImage")));
            this.BuildTank_IconClickable48x48_UC.IconName = "Tank";
            this.BuildTank_IconClickable48x48_UC.IconNameVisible = true;
            this.BuildTank_IconClickable48x48_UC.Location = new System.Drawing.Point(6, 150);
            this.BuildTank_IconClickable48x48_UC.Name = "BuildTank_IconClickable48x48_UC";
            this.BuildTank_IconClickable48x48_UC.Size = new System.Drawing.Size(64, 64);
            this.BuildTank_IconClickable48x48_UC.TransparentColor = Color.White;
            //
            // thermalStatus
            //
            this.thermalStatus.Font = new System.Drawing.Font("Tahoma", 10F, FontStyle.Bold);
            this.thermalStatus.Location = new Point(350, 9);
            this.thermalStatus.Name = "thermalStatus";
            this.thermalStatus.Size = new Size(86, 20);
            this.thermalStatus.Text = "Staggered";
            //
            // thermalStatus2
            //
            this.thermalStatus2.Font = new System.Drawing.Font("Tahoma", 10F, FontStyle.Bold);
            this.thermalStatus2.Location = new Point(350, 29);
            this.thermalStatus2.Name = "thermalStatus2";
            this.thermalStatus2.Size = new Size(86, 20);
            this.thermalStatus2.Text = "Warming";
            //
            // TemperatureInfo_Form
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = Color.Ivory;
            this.ClientSize = new System.Drawing.Size(448, 245);
            this.ControlBox = false;
            this.Controls.Add(this.thermalStatus2);
            this.Controls.Add(this.thermalStatus);
            this.Controls.Add(this.SupportTank_ThermalDevice_UC);
            this.Controls.Add(this.BuildTank_ThermalDevice_UC);
            this.Controls.Add(this.Chamber_ThermalDevice_UC);
            this.Controls.Add(this.MaterialTanks_ThermalDevice_UC);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Controls.Add(this.TankLinesJets_IconClickable48x48_UC);
            this.Controls.Add(this.BuildLine_ThermalDevice_UC);
            this.Controls.Add(this.SupportJet_ThermalDevice_UC);
            this.Controls.Add(this.SupportLine_ThermalDevice_UC);
            this.Controls.Add(this.BuildJet_ThermalDevice_UC);
            this.Controls.Add(this.Chamber_iconClickable_UC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "TemperatureInfo_Form";
            this.Text = "Temperature Information";
            this.Load += new System.EventHandler(this.SystemTemperatures_Form_Load);
            this.Closed += new System.EventHandler(this.TemperatureInfo_Form_Closed);
            this.ResumeLayout(false);
        }

        #endregion

        private IconClickable_UC BuildTank_IconClickable48x48_UC;
        private System.Windows.Forms.Timer UpdateTemperature_timer;
        private ThermalDevice_UC BuildJet_ThermalDevice_UC;
        private ThermalDevice_UC BuildLine_ThermalDevice_UC;
        private ThermalDevice_UC MaterialTanks_ThermalDevice_UC;
        private ThermalDevice_UC SupportLine_ThermalDevice_UC;
        private ThermalDevice_UC SupportJet_ThermalDevice_UC;
        private IconClickable_UC TankLinesJets_IconClickable48x48_UC;
        private IconClickable_UC Done_iconClickable_UC;
        private ThermalDevice_UC Chamber_ThermalDevice_UC;
        private IconClickable_UC Chamber_iconClickable_UC;
        private ThermalDevice_UC BuildTank_ThermalDevice_UC;
        private ThermalDevice_UC SupportTank_ThermalDevice_UC;
        private System.Windows.Forms.Label thermalStatus;
        private System.Windows.Forms.Label thermalStatus2;
    }
}
