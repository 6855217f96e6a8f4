namespace EZPrinterCE {
    partial class TankInfoPressureSystem_Form {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TankInfoPressureSystem_Form));
            this.separator_panel = new System.Windows.Forms.Panel();
            this.TankInfoUpdate_timer = new System.Windows.Forms.Timer();
            this.Support_Tank_Label = new System.Windows.Forms.Label();
            this.Build_Tank_Label = new System.Windows.Forms.Label();
            this.TankExplanation_label = new System.Windows.Forms.Label();
            this.TestResultTitle_label = new System.Windows.Forms.Label();
            this.LastTestedDatedTitle_label = new System.Windows.Forms.Label();
            this.TankPressureTestTitle__label = new System.Windows.Forms.Label();
            this.TankPressureTest_panel = new System.Windows.Forms.Panel();
            this.tankCapsOn_label = new System.Windows.Forms.Label();
            this.tankCapsOn_checkBox = new System.Windows.Forms.CheckBox();
            this.TestResult_label = new System.Windows.Forms.Label();
            this.LastTestedDated_label = new System.Windows.Forms.Label();
            this.TestInstructions_label = new System.Windows.Forms.Label();
            this.ApplyIconClickable = new EZPrinterCE.IconClickable_UC();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.TankPressureTest_border = new System.Windows.Forms.Panel();
            this.TankPressureSystemTest_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.MeasureTanksIconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.Build_TankStatus48x48_UC = new EZPrinterCE.TankStatusIcon48x48_UC();
            this.Support_TankStatus48x48_UC = new EZPrinterCE.TankStatusIcon48x48_UC();
            this.OpenCover_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.Done_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.FilterInfo_UC = new EZPrinterCE.FilterDevice_UC();
            this.UserEnterApply_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.AddCrayon_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.TankPressureTest_panel.SuspendLayout();
            this.TankPressureTest_border.SuspendLayout();
            this.SuspendLayout();
            // 
            // separator_panel
            // 
            this.separator_panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.separator_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.separator_panel.Location = new System.Drawing.Point(18, 156);
            this.separator_panel.Name = "separator_panel";
            this.separator_panel.Size = new System.Drawing.Size(364, 2);
            // 
            // TankInfoUpdate_timer
            // 
            this.TankInfoUpdate_timer.Interval = 500;
            this.TankInfoUpdate_timer.Tick += new System.EventHandler(this.TankInfoUpdate_timer_Tick);
            // 
            // Support_Tank_Label
            // 
            this.Support_Tank_Label.Location = new System.Drawing.Point(120, 94);
            this.Support_Tank_Label.Name = "Support_Tank_Label";
            this.Support_Tank_Label.Size = new System.Drawing.Size(78, 23);
            this.Support_Tank_Label.Text = "Support";
            // 
            // Build_Tank_Label
            // 
            this.Build_Tank_Label.Location = new System.Drawing.Point(245, 94);
            this.Build_Tank_Label.Name = "Build_Tank_Label";
            this.Build_Tank_Label.Size = new System.Drawing.Size(73, 23);
            this.Build_Tank_Label.Text = "Build";
            // 
            // TankExplanation_label
            // 
            this.TankExplanation_label.BackColor = System.Drawing.Color.Ivory;
            this.TankExplanation_label.Location = new System.Drawing.Point(17, 126);
            this.TankExplanation_label.Name = "TankExplanation_label";
            this.TankExplanation_label.Size = new System.Drawing.Size(366, 27);
            this.TankExplanation_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // TestResultTitle_label
            // 
            this.TestResultTitle_label.Location = new System.Drawing.Point(19, 152);
            this.TestResultTitle_label.Name = "TestResultTitle_label";
            this.TestResultTitle_label.Size = new System.Drawing.Size(80, 20);
            this.TestResultTitle_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LastTestedDatedTitle_label
            // 
            this.LastTestedDatedTitle_label.Location = new System.Drawing.Point(19, 126);
            this.LastTestedDatedTitle_label.Name = "LastTestedDatedTitle_label";
            this.LastTestedDatedTitle_label.Size = new System.Drawing.Size(80, 20);
            this.LastTestedDatedTitle_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // TankPressureTestTitle__label
            // 
            this.TankPressureTestTitle__label.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.TankPressureTestTitle__label.Location = new System.Drawing.Point(10, 6);
            this.TankPressureTestTitle__label.Name = "TankPressureTestTitle__label";
            this.TankPressureTestTitle__label.Size = new System.Drawing.Size(271, 20);
            this.TankPressureTestTitle__label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // TankPressureTest_panel
            // 
            this.TankPressureTest_panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TankPressureTest_panel.BackColor = System.Drawing.Color.Cornsilk;
            this.TankPressureTest_panel.Controls.Add(this.tankCapsOn_label);
            this.TankPressureTest_panel.Controls.Add(this.tankCapsOn_checkBox);
            this.TankPressureTest_panel.Controls.Add(this.TestResult_label);
            this.TankPressureTest_panel.Controls.Add(this.LastTestedDated_label);
            this.TankPressureTest_panel.Controls.Add(this.TestInstructions_label);
            this.TankPressureTest_panel.Controls.Add(this.ApplyIconClickable);
            this.TankPressureTest_panel.Controls.Add(this.label4);
            this.TankPressureTest_panel.Controls.Add(this.label5);
            this.TankPressureTest_panel.Controls.Add(this.label6);
            this.TankPressureTest_panel.Location = new System.Drawing.Point(3, 3);
            this.TankPressureTest_panel.Name = "TankPressureTest_panel";
            this.TankPressureTest_panel.Size = new System.Drawing.Size(304, 181);
            // 
            // tankCapsOn_label
            // 
            this.tankCapsOn_label.Location = new System.Drawing.Point(117, 100);
            this.tankCapsOn_label.Name = "tankCapsOn_label";
            this.tankCapsOn_label.Size = new System.Drawing.Size(146, 20);
            this.tankCapsOn_label.Text = "Are both tank caps on?";
            this.tankCapsOn_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.tankCapsOn_label.Visible = false;
            // 
            // tankCapsOn_checkBox
            // 
            this.tankCapsOn_checkBox.Location = new System.Drawing.Point(265, 97);
            this.tankCapsOn_checkBox.Name = "tankCapsOn_checkBox";
            this.tankCapsOn_checkBox.Size = new System.Drawing.Size(22, 20);
            this.tankCapsOn_checkBox.Visible = false;
            // 
            // TestResult_label
            // 
            this.TestResult_label.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.TestResult_label.Location = new System.Drawing.Point(108, 150);
            this.TestResult_label.Name = "TestResult_label";
            this.TestResult_label.Size = new System.Drawing.Size(105, 20);
            this.TestResult_label.Text = "unknown";
            // 
            // LastTestedDated_label
            // 
            this.LastTestedDated_label.Location = new System.Drawing.Point(108, 126);
            this.LastTestedDated_label.Name = "LastTestedDated_label";
            this.LastTestedDated_label.Size = new System.Drawing.Size(105, 20);
            this.LastTestedDated_label.Text = "unknown";
            // 
            // TestInstructions_label
            // 
            this.TestInstructions_label.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.TestInstructions_label.Location = new System.Drawing.Point(9, 41);
            this.TestInstructions_label.Name = "TestInstructions_label";
            this.TestInstructions_label.Size = new System.Drawing.Size(283, 30);
            this.TestInstructions_label.Text = "Verify that both tank caps are on, then press the \'Test\' button.";
            // 
            // ApplyIconClickable
            // 
            this.ApplyIconClickable.BackColor = System.Drawing.Color.Ivory;
            this.ApplyIconClickable.DisabledImage = ((System.Drawing.Image)(resources.GetObject("ApplyIconClickable.DisabledImage")));
            this.ApplyIconClickable.Enabled = false;
            this.ApplyIconClickable.EnabledImage = ((System.Drawing.Image)(resources.GetObject("ApplyIconClickable.EnabledImage")));
            this.ApplyIconClickable.IconName = "Test";
            this.ApplyIconClickable.IconNameVisible = true;
            this.ApplyIconClickable.Location = new System.Drawing.Point(223, 122);
            this.ApplyIconClickable.Name = "ApplyIconClickable";
            this.ApplyIconClickable.Size = new System.Drawing.Size(64, 54);
            this.ApplyIconClickable.TransparentColor = System.Drawing.Color.White;
            this.ApplyIconClickable.Click += new System.EventHandler(this.UserEnterApply_iconClickable_UC_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 152);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 20);
            this.label4.Text = "Test Result:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(19, 126);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 20);
            this.label5.Text = "Last Tested: ";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.label6.Location = new System.Drawing.Point(10, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(271, 20);
            this.label6.Text = "Tank Pressure Test";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // TankPressureTest_border
            // 
            this.TankPressureTest_border.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.TankPressureTest_border.Controls.Add(this.TankPressureTest_panel);
            this.TankPressureTest_border.Location = new System.Drawing.Point(59, 12);
            this.TankPressureTest_border.Name = "TankPressureTest_border";
            this.TankPressureTest_border.Size = new System.Drawing.Size(310, 187);
            this.TankPressureTest_border.Visible = false;
            // 
            // TankPressureSystemTest_iconClickable_UC
            // 
            this.TankPressureSystemTest_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.TankPressureSystemTest_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("TankPressureSystemTest_iconClickable_UC.EnabledImage")));
            this.TankPressureSystemTest_iconClickable_UC.IconName = "Test";
            this.TankPressureSystemTest_iconClickable_UC.IconNameVisible = true;
            this.TankPressureSystemTest_iconClickable_UC.Location = new System.Drawing.Point(309, 168);
            this.TankPressureSystemTest_iconClickable_UC.Name = "TankPressureSystemTest_iconClickable_UC";
            this.TankPressureSystemTest_iconClickable_UC.Size = new System.Drawing.Size(60, 64);
            this.TankPressureSystemTest_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.TankPressureSystemTest_iconClickable_UC.Visible = false;
            this.TankPressureSystemTest_iconClickable_UC.Click += new System.EventHandler(this.TankPressureSystemTest_iconClickable_UC_Click);
            // 
            // MeasureTanksIconClickable_UC
            // 
            this.MeasureTanksIconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.MeasureTanksIconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("MeasureTanksIconClickable_UC.EnabledImage")));
            this.MeasureTanksIconClickable_UC.IconName = "Check Levels";
            this.MeasureTanksIconClickable_UC.IconNameVisible = true;
            this.MeasureTanksIconClickable_UC.Location = new System.Drawing.Point(226, 168);
            this.MeasureTanksIconClickable_UC.Name = "MeasureTanksIconClickable_UC";
            this.MeasureTanksIconClickable_UC.Size = new System.Drawing.Size(72, 64);
            this.MeasureTanksIconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.MeasureTanksIconClickable_UC.Click += new System.EventHandler(this.MeasureTankLevels_iconClickable_UC_Click);
            // 
            // Build_TankStatus48x48_UC
            // 
            this.Build_TankStatus48x48_UC.BackColor = System.Drawing.Color.Transparent;
            this.Build_TankStatus48x48_UC.CrayonsAllowed = 0;
            this.Build_TankStatus48x48_UC.IconName = "Text";
            this.Build_TankStatus48x48_UC.Location = new System.Drawing.Point(236, 42);
            this.Build_TankStatus48x48_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.Automatic;
            this.Build_TankStatus48x48_UC.Name = "Build_TankStatus48x48_UC";
            this.Build_TankStatus48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
            this.Build_TankStatus48x48_UC.ShowAddMaterial = true;
            this.Build_TankStatus48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.Build_TankStatus48x48_UC.TankLevel = EZPrinterCE.TankStatusIcon48x48_UC.TankLevel_t.LevelUnknown;
            this.Build_TankStatus48x48_UC.TankMaterial = EZPrinterCE.MaterialKind_t.BuildMaterial;
            this.Build_TankStatus48x48_UC.TransparentColor = System.Drawing.Color.Ivory;
            // 
            // Support_TankStatus48x48_UC
            // 
            this.Support_TankStatus48x48_UC.BackColor = System.Drawing.Color.Transparent;
            this.Support_TankStatus48x48_UC.CrayonsAllowed = 0;
            this.Support_TankStatus48x48_UC.IconName = "Text";
            this.Support_TankStatus48x48_UC.Location = new System.Drawing.Point(117, 42);
            this.Support_TankStatus48x48_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.Automatic;
            this.Support_TankStatus48x48_UC.Name = "Support_TankStatus48x48_UC";
            this.Support_TankStatus48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
            this.Support_TankStatus48x48_UC.ShowAddMaterial = true;
            this.Support_TankStatus48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.Support_TankStatus48x48_UC.TankLevel = EZPrinterCE.TankStatusIcon48x48_UC.TankLevel_t.LevelUnknown;
            this.Support_TankStatus48x48_UC.TankMaterial = EZPrinterCE.MaterialKind_t.SupportMaterial;
            this.Support_TankStatus48x48_UC.TransparentColor = System.Drawing.Color.Ivory;
            // 
            // OpenCover_iconClickable_UC
            // 
            this.OpenCover_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpenCover_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("OpenCover_iconClickable_UC.EnabledImage")));
            this.OpenCover_iconClickable_UC.IconName = "Open";
            this.OpenCover_iconClickable_UC.IconNameVisible = true;
            this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(5, 170);
            this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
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
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // FilterInfo_UC
            // 
            this.FilterInfo_UC.BackColor = System.Drawing.Color.Ivory;
            this.FilterInfo_UC.Location = new System.Drawing.Point(80, 158);
            this.FilterInfo_UC.Name = "FilterInfo_UC";
            this.FilterInfo_UC.Size = new System.Drawing.Size(68, 84);
            this.FilterInfo_UC.Click += new System.EventHandler(this.FilterInfo_UC_Click);
            // 
            // UserEnterApply_iconClickable_UC
            // 
            this.UserEnterApply_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.UserEnterApply_iconClickable_UC.Enabled = false;
            this.UserEnterApply_iconClickable_UC.IconNameVisible = true;
            this.UserEnterApply_iconClickable_UC.Location = new System.Drawing.Point(223, 122);
            this.UserEnterApply_iconClickable_UC.Name = "UserEnterApply_iconClickable_UC";
            this.UserEnterApply_iconClickable_UC.Size = new System.Drawing.Size(64, 54);
            this.UserEnterApply_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            // 
            // AddCrayon_iconClickable_UC
            // 
            this.AddCrayon_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.AddCrayon_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("AddCrayon_iconClickable_UC.EnabledImage")));
            this.AddCrayon_iconClickable_UC.IconName = "Add Credit";
            this.AddCrayon_iconClickable_UC.IconNameVisible = true;
            this.AddCrayon_iconClickable_UC.Location = new System.Drawing.Point(152, 168);
            this.AddCrayon_iconClickable_UC.Name = "AddCrayon_iconClickable_UC";
            this.AddCrayon_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.AddCrayon_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.AddCrayon_iconClickable_UC.Click += new System.EventHandler(this.AddCrayon_iconClickable_UC_Click);
            // 
            // TankInfoPressureSystem_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(398, 245);
            this.ControlBox = false;
            this.Controls.Add(this.TankPressureTest_border);
            this.Controls.Add(this.Build_Tank_Label);
            this.Controls.Add(this.TankPressureSystemTest_iconClickable_UC);
            this.Controls.Add(this.Support_Tank_Label);
            this.Controls.Add(this.MeasureTanksIconClickable_UC);
            this.Controls.Add(this.Build_TankStatus48x48_UC);
            this.Controls.Add(this.Support_TankStatus48x48_UC);
            this.Controls.Add(this.separator_panel);
            this.Controls.Add(this.OpenCover_iconClickable_UC);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Controls.Add(this.TankExplanation_label);
            this.Controls.Add(this.FilterInfo_UC);
            this.Controls.Add(this.AddCrayon_iconClickable_UC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TankInfoPressureSystem_Form";
            this.Text = "Tank Material Information";
            this.Load += new System.EventHandler(this.TankInfoPressureSystem_Form_Load);
            this.TankPressureTest_panel.ResumeLayout(false);
            this.TankPressureTest_border.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private IconClickable_UC Done_iconClickable_UC;
        private IconClickable_UC OpenCover_iconClickable_UC;

        private System.Windows.Forms.Panel separator_panel;
        private System.Windows.Forms.Timer TankInfoUpdate_timer;
        private TankStatusIcon48x48_UC Support_TankStatus48x48_UC;
        private TankStatusIcon48x48_UC Build_TankStatus48x48_UC;
        private System.Windows.Forms.Label Support_Tank_Label;
        private System.Windows.Forms.Label Build_Tank_Label;
        private IconClickable_UC MeasureTanksIconClickable_UC;
        private System.Windows.Forms.Label TankExplanation_label;
        private string m_explanationText = "";
        private IconClickable_UC TankPressureSystemTest_iconClickable_UC;
        private IconClickable_UC UserEnterApply_iconClickable_UC;
        private System.Windows.Forms.Label TestResultTitle_label;
        private System.Windows.Forms.Label LastTestedDatedTitle_label;
        private System.Windows.Forms.Label TankPressureTestTitle__label;
        private System.Windows.Forms.Panel TankPressureTest_panel;
        private System.Windows.Forms.Label tankCapsOn_label;
        private System.Windows.Forms.CheckBox tankCapsOn_checkBox;
        private System.Windows.Forms.Label TestResult_label;
        private System.Windows.Forms.Label LastTestedDated_label;
        private System.Windows.Forms.Label TestInstructions_label;
        private IconClickable_UC ApplyIconClickable;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel TankPressureTest_border;
        private FilterDevice_UC FilterInfo_UC;
        private IconClickable_UC AddCrayon_iconClickable_UC;
    }
}
