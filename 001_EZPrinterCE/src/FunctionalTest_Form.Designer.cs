namespace EZPrinterCE
{
    partial class FunctionalTest_Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FunctionalTest_Form));
            this.UpdateFunctionalTest_timer = new System.Windows.Forms.Timer();
            this.OpenCover_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.CoolingFanPower_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.TableDown_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.CrayonCredits_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.CarriageHome_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.TableUp_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.Stop_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.PaperSolenoid_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.CutterPickup_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.CutterPower_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.VacuumPower_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.PaperAdvance_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.Done_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.FunctionTest_panel = new System.Windows.Forms.Panel();
            this.MoreInfo_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.NetTest_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.FunctionTest_panel.SuspendLayout();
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
            this.OpenCover_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("OpenCover_iconClickable_UC.EnabledImage")));
            this.OpenCover_iconClickable_UC.IconName = "Open";
            this.OpenCover_iconClickable_UC.IconNameVisible = true;
            this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(18, 159);
            this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OpenCover_iconClickable_UC.TabIndex = 2;
            this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
            // 
            // CoolingFanPower_iconClickable_UC
            // 
            this.CoolingFanPower_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.CoolingFanPower_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("CoolingFanPower_iconClickable_UC.EnabledImage")));
            this.CoolingFanPower_iconClickable_UC.IconName = "Power";
            this.CoolingFanPower_iconClickable_UC.IconNameVisible = true;
            this.CoolingFanPower_iconClickable_UC.Location = new System.Drawing.Point(126, 159);
            this.CoolingFanPower_iconClickable_UC.Name = "CoolingFanPower_iconClickable_UC";
            this.CoolingFanPower_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.CoolingFanPower_iconClickable_UC.TabIndex = 4;
            this.CoolingFanPower_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.CoolingFanPower_iconClickable_UC.Click += new System.EventHandler(this.CoolingFanPower_iconClickable_UC_Click);
            // 
            // TableDown_iconClickable_UC
            // 
            this.TableDown_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.TableDown_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("TableDown_iconClickable_UC.EnabledImage")));
            this.TableDown_iconClickable_UC.IconName = "Table Down";
            this.TableDown_iconClickable_UC.IconNameVisible = true;
            this.TableDown_iconClickable_UC.Location = new System.Drawing.Point(206, 87);
            this.TableDown_iconClickable_UC.Name = "TableDown_iconClickable_UC";
            this.TableDown_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.TableDown_iconClickable_UC.TabIndex = 8;
            this.TableDown_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.TableDown_iconClickable_UC.Click += new System.EventHandler(this.TableDown_iconClickable_UC_Click);
            // 
            // CrayonCredits_iconClickable_UC
            // 
            this.CrayonCredits_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.CrayonCredits_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("CrayonCredits_iconClickable_UC.EnabledImage")));
            this.CrayonCredits_iconClickable_UC.IconName = "Credits";
            this.CrayonCredits_iconClickable_UC.IconNameVisible = true;
            this.CrayonCredits_iconClickable_UC.Location = new System.Drawing.Point(126, 13);
            this.CrayonCredits_iconClickable_UC.Name = "CrayonCredits_iconClickable_UC";
            this.CrayonCredits_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.CrayonCredits_iconClickable_UC.TabIndex = 45;
            this.CrayonCredits_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.CrayonCredits_iconClickable_UC.Click += new System.EventHandler(this.CrayonCredits_iconClickable_UC_Click);
            // 
            // CarriageHome_iconClickable_UC
            // 
            this.CarriageHome_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.CarriageHome_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("CarriageHome_iconClickable_UC.EnabledImage")));
            this.CarriageHome_iconClickable_UC.IconName = "Home";
            this.CarriageHome_iconClickable_UC.IconNameVisible = true;
            this.CarriageHome_iconClickable_UC.Location = new System.Drawing.Point(46, 13);
            this.CarriageHome_iconClickable_UC.Name = "CarriageHome_iconClickable_UC";
            this.CarriageHome_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.CarriageHome_iconClickable_UC.TabIndex = 5;
            this.CarriageHome_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.CarriageHome_iconClickable_UC.Click += new System.EventHandler(this.CarriageHome_iconClickable_UC_Click);
            // 
            // TableUp_iconClickable_UC
            // 
            this.TableUp_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.TableUp_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("TableUp_iconClickable_UC.EnabledImage")));
            this.TableUp_iconClickable_UC.IconName = "Table Up";
            this.TableUp_iconClickable_UC.IconNameVisible = true;
            this.TableUp_iconClickable_UC.Location = new System.Drawing.Point(206, 13);
            this.TableUp_iconClickable_UC.Name = "TableUp_iconClickable_UC";
            this.TableUp_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.TableUp_iconClickable_UC.TabIndex = 7;
            this.TableUp_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.TableUp_iconClickable_UC.Click += new System.EventHandler(this.TableUp_iconClickable_UC_Click);
            // 
            // Stop_iconClickable_UC
            // 
            this.Stop_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Stop_iconClickable_UC.EnabledImage = EZPrinterCE.Properties.Resources.Stop_Process_48x48;
            this.Stop_iconClickable_UC.IconName = "Stop";
            this.Stop_iconClickable_UC.IconNameVisible = true;
            this.Stop_iconClickable_UC.Location = new System.Drawing.Point(18, 92);
            this.Stop_iconClickable_UC.Name = "Stop_iconClickable_UC";
            this.Stop_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Stop_iconClickable_UC.TabIndex = 3;
            this.Stop_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Stop_iconClickable_UC.Click += new System.EventHandler(this.Stop_iconClickable_UC_Click);
            // 
            // PaperSolenoid_iconClickable_UC
            // 
            this.PaperSolenoid_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.PaperSolenoid_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("PaperSolenoid_iconClickable_UC.EnabledImage")));
            this.PaperSolenoid_iconClickable_UC.IconName = "Solenoid";
            this.PaperSolenoid_iconClickable_UC.IconNameVisible = true;
            this.PaperSolenoid_iconClickable_UC.Location = new System.Drawing.Point(286, 13);
            this.PaperSolenoid_iconClickable_UC.Name = "PaperSolenoid_iconClickable_UC";
            this.PaperSolenoid_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.PaperSolenoid_iconClickable_UC.TabIndex = 13;
            this.PaperSolenoid_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.PaperSolenoid_iconClickable_UC.Click += new System.EventHandler(this.PaperSolenoid_iconClickable_UC_Click);
            // 
            // CutterPickup_iconClickable_UC
            // 
            this.CutterPickup_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.CutterPickup_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("CutterPickup_iconClickable_UC.EnabledImage")));
            this.CutterPickup_iconClickable_UC.IconName = "Pickup";
            this.CutterPickup_iconClickable_UC.IconNameVisible = true;
            this.CutterPickup_iconClickable_UC.Location = new System.Drawing.Point(126, 85);
            this.CutterPickup_iconClickable_UC.Name = "CutterPickup_iconClickable_UC";
            this.CutterPickup_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.CutterPickup_iconClickable_UC.TabIndex = 11;
            this.CutterPickup_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.CutterPickup_iconClickable_UC.Click += new System.EventHandler(this.CutterPickup_iconClickable_UC_Click);
            // 
            // CutterPower_iconClickable_UC
            // 
            this.CutterPower_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.CutterPower_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("CutterPower_iconClickable_UC.EnabledImage")));
            this.CutterPower_iconClickable_UC.IconName = "Power";
            this.CutterPower_iconClickable_UC.IconNameVisible = true;
            this.CutterPower_iconClickable_UC.Location = new System.Drawing.Point(46, 85);
            this.CutterPower_iconClickable_UC.Name = "CutterPower_iconClickable_UC";
            this.CutterPower_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.CutterPower_iconClickable_UC.TabIndex = 10;
            this.CutterPower_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.CutterPower_iconClickable_UC.Click += new System.EventHandler(this.CutterPower_iconClickable_UC_Click);
            // 
            // VacuumPower_iconClickable_UC
            // 
            this.VacuumPower_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.VacuumPower_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("VacuumPower_iconClickable_UC.EnabledImage")));
            this.VacuumPower_iconClickable_UC.IconName = "Power";
            this.VacuumPower_iconClickable_UC.IconNameVisible = true;
            this.VacuumPower_iconClickable_UC.Location = new System.Drawing.Point(46, 159);
            this.VacuumPower_iconClickable_UC.Name = "VacuumPower_iconClickable_UC";
            this.VacuumPower_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.VacuumPower_iconClickable_UC.TabIndex = 3;
            this.VacuumPower_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.VacuumPower_iconClickable_UC.Click += new System.EventHandler(this.VacuumPower_iconClickable_UC_Click);
            // 
            // PaperAdvance_iconClickable_UC
            // 
            this.PaperAdvance_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.PaperAdvance_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("PaperAdvance_iconClickable_UC.EnabledImage")));
            this.PaperAdvance_iconClickable_UC.IconName = "Move";
            this.PaperAdvance_iconClickable_UC.IconNameVisible = true;
            this.PaperAdvance_iconClickable_UC.Location = new System.Drawing.Point(286, 85);
            this.PaperAdvance_iconClickable_UC.Name = "PaperAdvance_iconClickable_UC";
            this.PaperAdvance_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.PaperAdvance_iconClickable_UC.TabIndex = 12;
            this.PaperAdvance_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.PaperAdvance_iconClickable_UC.Click += new System.EventHandler(this.PaperAdvance_iconClickable_UC_Click);
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Done_iconClickable_UC.EnabledImage")));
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
            this.FunctionTest_panel.Controls.Add(this.MoreInfo_iconClickable_UC);
            this.FunctionTest_panel.Controls.Add(this.NetTest_iconClickable_UC);
            this.FunctionTest_panel.Controls.Add(this.CoolingFanPower_iconClickable_UC);
            this.FunctionTest_panel.Controls.Add(this.TableDown_iconClickable_UC);
            this.FunctionTest_panel.Controls.Add(this.CrayonCredits_iconClickable_UC);
            this.FunctionTest_panel.Controls.Add(this.CarriageHome_iconClickable_UC);
            this.FunctionTest_panel.Controls.Add(this.TableUp_iconClickable_UC);
            this.FunctionTest_panel.Controls.Add(this.PaperSolenoid_iconClickable_UC);
            this.FunctionTest_panel.Controls.Add(this.CutterPickup_iconClickable_UC);
            this.FunctionTest_panel.Controls.Add(this.CutterPower_iconClickable_UC);
            this.FunctionTest_panel.Controls.Add(this.VacuumPower_iconClickable_UC);
            this.FunctionTest_panel.Controls.Add(this.PaperAdvance_iconClickable_UC);
            this.FunctionTest_panel.Location = new System.Drawing.Point(98, 0);
            this.FunctionTest_panel.Name = "FunctionTest_panel";
            this.FunctionTest_panel.Size = new System.Drawing.Size(357, 228);
            // 
            // MoreInfo_iconClickable_UC
            // 
            this.MoreInfo_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.MoreInfo_iconClickable_UC.EnabledImage = EZPrinterCE.Properties.Resources.GoNext_48x48;
            this.MoreInfo_iconClickable_UC.IconName = "More";
            this.MoreInfo_iconClickable_UC.IconNameVisible = true;
            this.MoreInfo_iconClickable_UC.Location = new System.Drawing.Point(286, 159);
            this.MoreInfo_iconClickable_UC.Name = "MoreInfo_iconClickable_UC";
            this.MoreInfo_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.MoreInfo_iconClickable_UC.TabIndex = 17;
            this.MoreInfo_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.MoreInfo_iconClickable_UC.Click += new System.EventHandler(this.MoreInfo_iconClickable_UC_Click);
            // 
            // NetTest_iconClickable_UC
            // 
            this.NetTest_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.NetTest_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("NetTest_iconClickable_UC.EnabledImage")));
            this.NetTest_iconClickable_UC.IconName = "NetTest";
            this.NetTest_iconClickable_UC.IconNameVisible = true;
            this.NetTest_iconClickable_UC.Location = new System.Drawing.Point(206, 159);
            this.NetTest_iconClickable_UC.Name = "NetTest_iconClickable_UC";
            this.NetTest_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.NetTest_iconClickable_UC.TabIndex = 15;
            this.NetTest_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.NetTest_iconClickable_UC.Visible = false;
            this.NetTest_iconClickable_UC.Click += new System.EventHandler(this.NetTest_iconClickable_UC_Click);
            // 
            // FunctionalTest_Form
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
            this.Name = "FunctionalTest_Form";
            this.Text = "Utilities";
            this.Load += new System.EventHandler(this.FunctionalTest_Form_Load);
            this.FunctionTest_panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private IconClickable_UC Done_iconClickable_UC;
        private IconClickable_UC PaperAdvance_iconClickable_UC;
        private IconClickable_UC VacuumPower_iconClickable_UC;
        private IconClickable_UC CutterPower_iconClickable_UC;
        private IconClickable_UC CutterPickup_iconClickable_UC;
        private IconClickable_UC PaperSolenoid_iconClickable_UC;
        private IconClickable_UC TableUp_iconClickable_UC;
        private IconClickable_UC Stop_iconClickable_UC;
        private IconClickable_UC CarriageHome_iconClickable_UC;
        private IconClickable_UC CrayonCredits_iconClickable_UC;
        private IconClickable_UC TableDown_iconClickable_UC;
        private IconClickable_UC CoolingFanPower_iconClickable_UC;
        private System.Windows.Forms.Timer UpdateFunctionalTest_timer;
        private IconClickable_UC OpenCover_iconClickable_UC;
        private System.Windows.Forms.Panel FunctionTest_panel;
        private IconClickable_UC NetTest_iconClickable_UC;
        private IconClickable_UC MoreInfo_iconClickable_UC;
    }
}
