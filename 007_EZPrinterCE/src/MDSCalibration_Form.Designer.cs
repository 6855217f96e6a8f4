namespace EZPrinterCE
{
    partial class MDSCalibration_Form
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MDSCalibration_Form));
            this.UpdateMDScalibration_timer = new System.Windows.Forms.Timer();
            this.ChipWeightEntry_panel = new System.Windows.Forms.Panel();
            this.Decrease_UpDownArrow_UC = new UpDownArrow_UC();
            this.Increase_UpDownArrow_UC = new UpDownArrow_UC();
            this.ManualCalChipWeightEntry_textBox = new System.Windows.Forms.TextBox();
            this.ChipWeightEnter_iconClickable_UC = new IconClickable_UC();
            this.HWcountsDebug_label = new System.Windows.Forms.Label();
            this.BuildJetSelect_pictureBox = new System.Windows.Forms.PictureBox();
            this.BuildJetSelect_checkBox = new System.Windows.Forms.CheckBox();
            this.SupportJetSelect_checkBox = new System.Windows.Forms.CheckBox();
            this.SupportJetSelect_pictureBox = new System.Windows.Forms.PictureBox();
            this.JetSelect_panel = new System.Windows.Forms.Panel();
            this.userInstructionDebug_label = new System.Windows.Forms.Label();
            this.imageFootprint_panel = new System.Windows.Forms.Panel();
            this.ScreenDelimiter1_panel = new System.Windows.Forms.Panel();
            this.MDScalibrationInfo_label = new System.Windows.Forms.Label();
            this.jetVoltageDebug_label = new System.Windows.Forms.Label();
            this.MDS_readyStatus_48x48_UC = new ReadyStatus_48x48_UC();
            this.AbortMDScalibration_iconClickable_UC = new IconClickable_UC();
            this.ProceedMDScalibration_iconClickable_UC = new IconClickable_UC();
            this.OpenCover_iconClickable_UC = new IconClickable_UC();
            this.Done_iconClickable_UC = new IconClickable_UC();
            this.CalActionStop_iconClickable_UC = new IconClickable_UC();
            this.NextInstruction_iconClickable_UC = new IconClickable_UC();
            this.ChipWeightEntry_panel.SuspendLayout();
            this.JetSelect_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // UpdateMDScalibration_timer
            // 
            this.UpdateMDScalibration_timer.Tick += new System.EventHandler(this.UpdateMDScalibration_timer_Tick);
            // 
            // ChipWeightEntry_panel
            // 
            this.ChipWeightEntry_panel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.ChipWeightEntry_panel.BackColor = System.Drawing.Color.Ivory;
            this.ChipWeightEntry_panel.Controls.Add(this.Decrease_UpDownArrow_UC);
            this.ChipWeightEntry_panel.Controls.Add(this.Increase_UpDownArrow_UC);
            this.ChipWeightEntry_panel.Controls.Add(this.ManualCalChipWeightEntry_textBox);
            this.ChipWeightEntry_panel.Controls.Add(this.ChipWeightEnter_iconClickable_UC);
            this.ChipWeightEntry_panel.Location = new System.Drawing.Point(206, 147);
            this.ChipWeightEntry_panel.Name = "ChipWeightEntry_panel";
            this.ChipWeightEntry_panel.Size = new System.Drawing.Size(215, 80);
            // 
            // Decrease_UpDownArrow_UC
            // 
            this.Decrease_UpDownArrow_UC.ArrowDirection = UpDownArrow_UC.ArrowDirection_t.ArrowDown;
            this.Decrease_UpDownArrow_UC.Location = new System.Drawing.Point(107, 45);
            this.Decrease_UpDownArrow_UC.Name = "Decrease_UpDownArrow_UC";
            this.Decrease_UpDownArrow_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.Decrease_UpDownArrow_UC.Size = new System.Drawing.Size(24, 24);
            this.Decrease_UpDownArrow_UC.TabIndex = 42;
            this.Decrease_UpDownArrow_UC.TransparentColor = System.Drawing.Color.White;
            this.Decrease_UpDownArrow_UC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Decrease_UpDownArrow_UC_MouseDown);
            this.Decrease_UpDownArrow_UC.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Decrease_UpDownArrow_UC_MouseUp);
            // 
            // Increase_UpDownArrow_UC
            // 
            this.Increase_UpDownArrow_UC.ArrowDirection = UpDownArrow_UC.ArrowDirection_t.ArrowUp;
            this.Increase_UpDownArrow_UC.Location = new System.Drawing.Point(107, 6);
            this.Increase_UpDownArrow_UC.Name = "Increase_UpDownArrow_UC";
            this.Increase_UpDownArrow_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.Increase_UpDownArrow_UC.Size = new System.Drawing.Size(24, 24);
            this.Increase_UpDownArrow_UC.TabIndex = 41;
            this.Increase_UpDownArrow_UC.TransparentColor = System.Drawing.Color.White;
            this.Increase_UpDownArrow_UC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Increase_UpDownArrow_UC_MouseDown);
            this.Increase_UpDownArrow_UC.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Increase_UpDownArrow_UC_MouseUp);
            // 
            // ManualCalChipWeightEntry_textBox
            // 
            this.ManualCalChipWeightEntry_textBox.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.ManualCalChipWeightEntry_textBox.Location = new System.Drawing.Point(3, 21);
            this.ManualCalChipWeightEntry_textBox.Name = "ManualCalChipWeightEntry_textBox";
            this.ManualCalChipWeightEntry_textBox.ReadOnly = true;
            this.ManualCalChipWeightEntry_textBox.Size = new System.Drawing.Size(80, 32);
            this.ManualCalChipWeightEntry_textBox.TabIndex = 39;
            // 
            // ChipWeightEnter_iconClickable_UC
            // 
            this.ChipWeightEnter_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.ChipWeightEnter_iconClickable_UC.DisabledImage = null;
            this.ChipWeightEnter_iconClickable_UC.EnabledImage = Properties.Resources.PerformCut_iconClickable_UC_EnabledImage;
            this.ChipWeightEnter_iconClickable_UC.IconName = "Apply";
            this.ChipWeightEnter_iconClickable_UC.IconNameVisible = true;
            this.ChipWeightEnter_iconClickable_UC.Location = new System.Drawing.Point(147, 13);
            this.ChipWeightEnter_iconClickable_UC.Name = "ChipWeightEnter_iconClickable_UC";
            this.ChipWeightEnter_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.ChipWeightEnter_iconClickable_UC.TabIndex = 37;
            this.ChipWeightEnter_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.ChipWeightEnter_iconClickable_UC.Click += new System.EventHandler(this.ChipWeightEnter_iconClickable_UC_Click);
            // 
            // HWcountsDebug_label
            // 
            this.HWcountsDebug_label.Location = new System.Drawing.Point(334, 92);
            this.HWcountsDebug_label.Name = "HWcountsDebug_label";
            this.HWcountsDebug_label.Size = new System.Drawing.Size(102, 25);
            this.HWcountsDebug_label.Text = "(counts 00000)";
            this.HWcountsDebug_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.HWcountsDebug_label.Visible = false;
            // 
            // BuildJetSelect_pictureBox
            // 
            this.BuildJetSelect_pictureBox.Image = Properties.Resources.BuildJetSelect_pictureBox_Image;
            this.BuildJetSelect_pictureBox.Location = new System.Drawing.Point(55, 7);
            this.BuildJetSelect_pictureBox.Name = "BuildJetSelect_pictureBox";
            this.BuildJetSelect_pictureBox.Size = new System.Drawing.Size(32, 32);
            this.BuildJetSelect_pictureBox.Click += new System.EventHandler(this.BuildJetSelect_pictureBox_Click);
            // 
            // BuildJetSelect_checkBox
            // 
            this.BuildJetSelect_checkBox.Checked = true;
            this.BuildJetSelect_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.BuildJetSelect_checkBox.Location = new System.Drawing.Point(61, 37);
            this.BuildJetSelect_checkBox.Name = "BuildJetSelect_checkBox";
            this.BuildJetSelect_checkBox.Size = new System.Drawing.Size(20, 20);
            this.BuildJetSelect_checkBox.TabIndex = 43;
            // 
            // SupportJetSelect_checkBox
            // 
            this.SupportJetSelect_checkBox.Checked = true;
            this.SupportJetSelect_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SupportJetSelect_checkBox.Location = new System.Drawing.Point(13, 37);
            this.SupportJetSelect_checkBox.Name = "SupportJetSelect_checkBox";
            this.SupportJetSelect_checkBox.Size = new System.Drawing.Size(20, 20);
            this.SupportJetSelect_checkBox.TabIndex = 45;
            // 
            // SupportJetSelect_pictureBox
            // 
            this.SupportJetSelect_pictureBox.Image = Properties.Resources.SupportJetSelect_pictureBox_Image;
            this.SupportJetSelect_pictureBox.Location = new System.Drawing.Point(7, 7);
            this.SupportJetSelect_pictureBox.Name = "SupportJetSelect_pictureBox";
            this.SupportJetSelect_pictureBox.Size = new System.Drawing.Size(32, 32);
            this.SupportJetSelect_pictureBox.Click += new System.EventHandler(this.SupportJetSelect_pictureBox_Click);
            // 
            // JetSelect_panel
            // 
            this.JetSelect_panel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.JetSelect_panel.BackColor = System.Drawing.Color.Ivory;
            this.JetSelect_panel.Controls.Add(this.BuildJetSelect_checkBox);
            this.JetSelect_panel.Controls.Add(this.BuildJetSelect_pictureBox);
            this.JetSelect_panel.Controls.Add(this.SupportJetSelect_checkBox);
            this.JetSelect_panel.Controls.Add(this.SupportJetSelect_pictureBox);
            this.JetSelect_panel.Location = new System.Drawing.Point(66, 69);
            this.JetSelect_panel.Name = "JetSelect_panel";
            this.JetSelect_panel.Size = new System.Drawing.Size(98, 57);
            // 
            // userInstructionDebug_label
            // 
            this.userInstructionDebug_label.Location = new System.Drawing.Point(70, 0);
            this.userInstructionDebug_label.Name = "userInstructionDebug_label";
            this.userInstructionDebug_label.Size = new System.Drawing.Size(400, 18);
            this.userInstructionDebug_label.Text = "debug, user instruction";
            this.userInstructionDebug_label.Visible = false;
            // 
            // imageFootprint_panel
            // 
            this.imageFootprint_panel.BackColor = System.Drawing.Color.Ivory;
            this.imageFootprint_panel.Location = new System.Drawing.Point(172, 21);
            this.imageFootprint_panel.Name = "imageFootprint_panel";
            this.imageFootprint_panel.Size = new System.Drawing.Size(158, 96);
            this.imageFootprint_panel.Visible = false;
            // 
            // ScreenDelimiter1_panel
            // 
            this.ScreenDelimiter1_panel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ScreenDelimiter1_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ScreenDelimiter1_panel.Location = new System.Drawing.Point(11, 139);
            this.ScreenDelimiter1_panel.Name = "ScreenDelimiter1_panel";
            this.ScreenDelimiter1_panel.Size = new System.Drawing.Size(420, 2);
            // 
            // MDScalibrationInfo_label
            // 
            this.MDScalibrationInfo_label.Location = new System.Drawing.Point(170, 119);
            this.MDScalibrationInfo_label.Name = "MDScalibrationInfo_label";
            this.MDScalibrationInfo_label.Size = new System.Drawing.Size(226, 18);
            this.MDScalibrationInfo_label.Text = "info label";
            // 
            // jetVoltageDebug_label
            // 
            this.jetVoltageDebug_label.Location = new System.Drawing.Point(70, 30);
            this.jetVoltageDebug_label.Name = "jetVoltageDebug_label";
            this.jetVoltageDebug_label.Size = new System.Drawing.Size(100, 20);
            this.jetVoltageDebug_label.Text = "jet voltage";
            this.jetVoltageDebug_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.jetVoltageDebug_label.Visible = false;
            // 
            // MDS_readyStatus_48x48_UC
            // 
            this.MDS_readyStatus_48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.MDS_readyStatus_48x48_UC.BlinkActive = false;
            this.MDS_readyStatus_48x48_UC.DisabledImage = null;
            this.MDS_readyStatus_48x48_UC.EnabledImage = null;
            this.MDS_readyStatus_48x48_UC.IconBlinkEnable = false;
            this.MDS_readyStatus_48x48_UC.Location = new System.Drawing.Point(366, 10);
            this.MDS_readyStatus_48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            this.MDS_readyStatus_48x48_UC.MotionActive = false;
            this.MDS_readyStatus_48x48_UC.Name = "MDS_readyStatus_48x48_UC";
            this.MDS_readyStatus_48x48_UC.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.NoIcon;
            this.MDS_readyStatus_48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
            this.MDS_readyStatus_48x48_UC.Size = new System.Drawing.Size(64, 64);
            this.MDS_readyStatus_48x48_UC.StatusText = null;
            this.MDS_readyStatus_48x48_UC.StatusTextAuto = false;
            this.MDS_readyStatus_48x48_UC.TabIndex = 50;
            this.MDS_readyStatus_48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.MDS_readyStatus_48x48_UC.WarningActive = false;
            this.MDS_readyStatus_48x48_UC.Click += new System.EventHandler(this.MDS_readyStatus_48x48_UC_Click);
            // 
            // AbortMDScalibration_iconClickable_UC
            // 
            this.AbortMDScalibration_iconClickable_UC.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.AbortMDScalibration_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.AbortMDScalibration_iconClickable_UC.DisabledImage = null;
            this.AbortMDScalibration_iconClickable_UC.EnabledImage = Properties.Resources.Terminate_48x48;
            this.AbortMDScalibration_iconClickable_UC.IconName = "Abort";
            this.AbortMDScalibration_iconClickable_UC.IconNameVisible = true;
            this.AbortMDScalibration_iconClickable_UC.Location = new System.Drawing.Point(94, 157);
            this.AbortMDScalibration_iconClickable_UC.Name = "AbortMDScalibration_iconClickable_UC";
            this.AbortMDScalibration_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.AbortMDScalibration_iconClickable_UC.TabIndex = 44;
            this.AbortMDScalibration_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.AbortMDScalibration_iconClickable_UC.Click += new System.EventHandler(this.AbortMDScalibration_iconClickable_UC_Click);
            // 
            // ProceedMDScalibration_iconClickable_UC
            // 
            this.ProceedMDScalibration_iconClickable_UC.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.ProceedMDScalibration_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.ProceedMDScalibration_iconClickable_UC.DisabledImage = null;
            this.ProceedMDScalibration_iconClickable_UC.EnabledImage = Properties.Resources.StartJob_iconClickable_UC_EnabledImage;
            this.ProceedMDScalibration_iconClickable_UC.IconName = "Proceed";
            this.ProceedMDScalibration_iconClickable_UC.IconNameVisible = true;
            this.ProceedMDScalibration_iconClickable_UC.Location = new System.Drawing.Point(239, 157);
            this.ProceedMDScalibration_iconClickable_UC.Name = "ProceedMDScalibration_iconClickable_UC";
            this.ProceedMDScalibration_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.ProceedMDScalibration_iconClickable_UC.TabIndex = 39;
            this.ProceedMDScalibration_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.ProceedMDScalibration_iconClickable_UC.Click += new System.EventHandler(this.ProceedMDScalibration_iconClickable_UC_Click);
            // 
            // OpenCover_iconClickable_UC
            // 
            this.OpenCover_iconClickable_UC.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpenCover_iconClickable_UC.DisabledImage = null;
            this.OpenCover_iconClickable_UC.EnabledImage = Properties.Resources.OpenCover_iconClickable_UC_EnabledImage;
            this.OpenCover_iconClickable_UC.IconName = "Open";
            this.OpenCover_iconClickable_UC.IconNameVisible = true;
            this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(19, 157);
            this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OpenCover_iconClickable_UC.TabIndex = 32;
            this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = Properties.Resources.Done_iconClickable_UC_EnabledImage;
            this.Done_iconClickable_UC.IconName = "Back";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(6, 8);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 31;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // CalActionStop_iconClickable_UC
            // 
            this.CalActionStop_iconClickable_UC.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.CalActionStop_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.CalActionStop_iconClickable_UC.DisabledImage = null;
            this.CalActionStop_iconClickable_UC.EnabledImage = Properties.Resources.Stop_Process_48x48;
            this.CalActionStop_iconClickable_UC.IconName = "Stop";
            this.CalActionStop_iconClickable_UC.IconNameVisible = true;
            this.CalActionStop_iconClickable_UC.Location = new System.Drawing.Point(6, 131);
            this.CalActionStop_iconClickable_UC.Name = "CalActionStop_iconClickable_UC";
            this.CalActionStop_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.CalActionStop_iconClickable_UC.TabIndex = 33;
            this.CalActionStop_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.CalActionStop_iconClickable_UC.Visible = false;
            this.CalActionStop_iconClickable_UC.Click += new System.EventHandler(this.CalActionStop_iconClickable_UC_Click);
            // 
            // NextInstruction_iconClickable_UC
            // 
            this.NextInstruction_iconClickable_UC.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.NextInstruction_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.NextInstruction_iconClickable_UC.DisabledImage = null;
            this.NextInstruction_iconClickable_UC.EnabledImage = Properties.Resources.GoNext_48x48;
            this.NextInstruction_iconClickable_UC.IconName = "Next";
            this.NextInstruction_iconClickable_UC.IconNameVisible = true;
            this.NextInstruction_iconClickable_UC.Location = new System.Drawing.Point(282, 157);
            this.NextInstruction_iconClickable_UC.Name = "NextInstruction_iconClickable_UC";
            this.NextInstruction_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.NextInstruction_iconClickable_UC.TabIndex = 41;
            this.NextInstruction_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.NextInstruction_iconClickable_UC.Click += new System.EventHandler(this.NextInstruction_iconClickable_UC_Click);
            // 
            // MDSCalibration_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(438, 235);
            this.ControlBox = false;
            this.Controls.Add(this.MDScalibrationInfo_label);
            this.Controls.Add(this.MDS_readyStatus_48x48_UC);
            this.Controls.Add(this.ChipWeightEntry_panel);
            this.Controls.Add(this.AbortMDScalibration_iconClickable_UC);
            this.Controls.Add(this.ScreenDelimiter1_panel);
            this.Controls.Add(this.imageFootprint_panel);
            this.Controls.Add(this.JetSelect_panel);
            this.Controls.Add(this.HWcountsDebug_label);
            this.Controls.Add(this.ProceedMDScalibration_iconClickable_UC);
            this.Controls.Add(this.OpenCover_iconClickable_UC);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Controls.Add(this.CalActionStop_iconClickable_UC);
            this.Controls.Add(this.NextInstruction_iconClickable_UC);
            this.Controls.Add(this.userInstructionDebug_label);
            this.Controls.Add(this.jetVoltageDebug_label);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MDSCalibration_Form";
            this.Text = "MDS Calibration                                ";
            this.Load += new System.EventHandler(this.MDSCalibration_Form_Load);
            this.ChipWeightEntry_panel.ResumeLayout(false);
            this.JetSelect_panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private IconClickable_UC OpenCover_iconClickable_UC;
        private IconClickable_UC Done_iconClickable_UC;
        private IconClickable_UC CalActionStop_iconClickable_UC;
        private System.Windows.Forms.Timer UpdateMDScalibration_timer;
        private System.Windows.Forms.Panel ChipWeightEntry_panel;
        private IconClickable_UC ProceedMDScalibration_iconClickable_UC;
        private IconClickable_UC NextInstruction_iconClickable_UC;
        private System.Windows.Forms.Label HWcountsDebug_label;
        private System.Windows.Forms.PictureBox BuildJetSelect_pictureBox;
        private System.Windows.Forms.CheckBox BuildJetSelect_checkBox;
        private System.Windows.Forms.CheckBox SupportJetSelect_checkBox;
        private System.Windows.Forms.PictureBox SupportJetSelect_pictureBox;
        private System.Windows.Forms.Panel JetSelect_panel;
        private System.Windows.Forms.Label userInstructionDebug_label;
        private System.Windows.Forms.Panel imageFootprint_panel;
        private System.Windows.Forms.Panel ScreenDelimiter1_panel;
        private IconClickable_UC ChipWeightEnter_iconClickable_UC;
        private IconClickable_UC AbortMDScalibration_iconClickable_UC;
        private ReadyStatus_48x48_UC MDS_readyStatus_48x48_UC;
        private System.Windows.Forms.TextBox ManualCalChipWeightEntry_textBox;
        private UpDownArrow_UC Increase_UpDownArrow_UC;
        private UpDownArrow_UC Decrease_UpDownArrow_UC;
        private System.Windows.Forms.Label MDScalibrationInfo_label;
        private System.Windows.Forms.Label jetVoltageDebug_label;
    }
}
