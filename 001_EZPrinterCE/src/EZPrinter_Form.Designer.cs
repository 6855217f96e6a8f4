namespace EZPrinterCE
{
    partial class EZPrinter_Form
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EZPrinter_Form));
            this.StartTheExperience_button = new System.Windows.Forms.Button();
            this.DisplayUpdate_timer = new System.Windows.Forms.Timer();
            this.EZPrinterDemo_label = new System.Windows.Forms.Label();
            this.EngineeringMode_checkBox = new System.Windows.Forms.CheckBox();
            this.QuickStart_checkBox = new System.Windows.Forms.CheckBox();
            this.SimulationMode_checkBox = new System.Windows.Forms.CheckBox();
            this.EZPrinterIntro1_panel = new System.Windows.Forms.Panel();
            this.Intro1_pictureBox = new System.Windows.Forms.PictureBox();
            this.EZPrinterIntro2_panel = new System.Windows.Forms.Panel();
            this.ConnectionStatus_label = new System.Windows.Forms.Label();
            this.VersionNumber_label = new System.Windows.Forms.Label();
            this.UserEntryIntro2_panel = new System.Windows.Forms.Panel();
            this.Intro2_pictureBox = new System.Windows.Forms.PictureBox();
            this.EZPrinterIntro1_panel.SuspendLayout();
            this.EZPrinterIntro2_panel.SuspendLayout();
            this.UserEntryIntro2_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // StartTheExperience_button
            // 
            this.StartTheExperience_button.BackColor = System.Drawing.Color.Ivory;
            this.StartTheExperience_button.Location = new System.Drawing.Point(58, 31);
            this.StartTheExperience_button.Name = "StartTheExperience_button";
            this.StartTheExperience_button.Size = new System.Drawing.Size(67, 53);
            this.StartTheExperience_button.TabIndex = 2;
            this.StartTheExperience_button.Text = "Start";
            this.StartTheExperience_button.Visible = false;
            this.StartTheExperience_button.Click += new System.EventHandler(this.StartTheExperience_button_Click);
            // 
            // DisplayUpdate_timer
            // 
            this.DisplayUpdate_timer.Interval = 250;
            this.DisplayUpdate_timer.Tick += new System.EventHandler(this.DisplayUpdate_timer_Tick);
            // 
            // EZPrinterDemo_label
            // 
            this.EZPrinterDemo_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.EZPrinterDemo_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.EZPrinterDemo_label.Location = new System.Drawing.Point(125, -32);
            this.EZPrinterDemo_label.Name = "EZPrinterDemo_label";
            this.EZPrinterDemo_label.Size = new System.Drawing.Size(309, 16);
            this.EZPrinterDemo_label.Text = "Printer Touch Screen Interactive Demonstration";
            // 
            // EngineeringMode_checkBox
            // 
            this.EngineeringMode_checkBox.Location = new System.Drawing.Point(185, 27);
            this.EngineeringMode_checkBox.Name = "EngineeringMode_checkBox";
            this.EngineeringMode_checkBox.Size = new System.Drawing.Size(127, 20);
            this.EngineeringMode_checkBox.TabIndex = 0;
            this.EngineeringMode_checkBox.Text = "Service Mode";
            // 
            // QuickStart_checkBox
            // 
            this.QuickStart_checkBox.Location = new System.Drawing.Point(335, 27);
            this.QuickStart_checkBox.Name = "QuickStart_checkBox";
            this.QuickStart_checkBox.Size = new System.Drawing.Size(100, 20);
            this.QuickStart_checkBox.TabIndex = 1;
            this.QuickStart_checkBox.Text = "Quick Start";
            this.QuickStart_checkBox.Visible = false;
            this.QuickStart_checkBox.CheckStateChanged += new System.EventHandler(this.QuickStart_checkBox_CheckStateChanged);
            // 
            // SimulationMode_checkBox
            // 
            this.SimulationMode_checkBox.Location = new System.Drawing.Point(266, 69);
            this.SimulationMode_checkBox.Name = "SimulationMode_checkBox";
            this.SimulationMode_checkBox.Size = new System.Drawing.Size(100, 20);
            this.SimulationMode_checkBox.TabIndex = 3;
            this.SimulationMode_checkBox.Text = "Sim Mode ";
            this.SimulationMode_checkBox.Visible = false;
            this.SimulationMode_checkBox.CheckStateChanged += new System.EventHandler(this.SimulationMode_checkBox_CheckStateChanged);
            // 
            // EZPrinterIntro1_panel
            // 
            this.EZPrinterIntro1_panel.Controls.Add(this.Intro1_pictureBox);
            this.EZPrinterIntro1_panel.Location = new System.Drawing.Point(16, 15);
            this.EZPrinterIntro1_panel.Name = "EZPrinterIntro1_panel";
            this.EZPrinterIntro1_panel.Size = new System.Drawing.Size(480, 274);
            // 
            // Intro1_pictureBox
            // 
            this.Intro1_pictureBox.Location = new System.Drawing.Point(0, 2);
            this.Intro1_pictureBox.Name = "Intro1_pictureBox";
            this.Intro1_pictureBox.Size = new System.Drawing.Size(480, 270);
            this.Intro1_pictureBox.Click += new System.EventHandler(this.Intro1_pictureBox_Click);
            // 
            // EZPrinterIntro2_panel
            // 
            this.EZPrinterIntro2_panel.Controls.Add(this.ConnectionStatus_label);
            this.EZPrinterIntro2_panel.Controls.Add(this.VersionNumber_label);
            this.EZPrinterIntro2_panel.Controls.Add(this.UserEntryIntro2_panel);
            this.EZPrinterIntro2_panel.Controls.Add(this.Intro2_pictureBox);
            this.EZPrinterIntro2_panel.Location = new System.Drawing.Point(66, 150);
            this.EZPrinterIntro2_panel.Name = "EZPrinterIntro2_panel";
            this.EZPrinterIntro2_panel.Size = new System.Drawing.Size(480, 274);
            // 
            // ConnectionStatus_label
            // 
            this.ConnectionStatus_label.BackColor = System.Drawing.Color.White;
            this.ConnectionStatus_label.Location = new System.Drawing.Point(15, 217);
            this.ConnectionStatus_label.Name = "ConnectionStatus_label";
            this.ConnectionStatus_label.Size = new System.Drawing.Size(450, 20);
            this.ConnectionStatus_label.Text = "Connection Status";
            this.ConnectionStatus_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // VersionNumber_label
            // 
            this.VersionNumber_label.BackColor = System.Drawing.Color.White;
            this.VersionNumber_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.VersionNumber_label.Location = new System.Drawing.Point(85, 244);
            this.VersionNumber_label.Name = "VersionNumber_label";
            this.VersionNumber_label.Size = new System.Drawing.Size(300, 20);
            this.VersionNumber_label.Text = "version number";
            this.VersionNumber_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // UserEntryIntro2_panel
            // 
            this.UserEntryIntro2_panel.BackColor = System.Drawing.Color.White;
            this.UserEntryIntro2_panel.Controls.Add(this.EngineeringMode_checkBox);
            this.UserEntryIntro2_panel.Controls.Add(this.QuickStart_checkBox);
            this.UserEntryIntro2_panel.Controls.Add(this.StartTheExperience_button);
            this.UserEntryIntro2_panel.Controls.Add(this.SimulationMode_checkBox);
            this.UserEntryIntro2_panel.Location = new System.Drawing.Point(15, 99);
            this.UserEntryIntro2_panel.Name = "UserEntryIntro2_panel";
            this.UserEntryIntro2_panel.Size = new System.Drawing.Size(450, 114);
            this.UserEntryIntro2_panel.Visible = false;
            this.UserEntryIntro2_panel.Click += new System.EventHandler(this.UserEntryIntro2_panel_Click);
            // 
            // Intro2_pictureBox
            // 
            this.Intro2_pictureBox.Location = new System.Drawing.Point(0, 2);
            this.Intro2_pictureBox.Name = "Intro2_pictureBox";
            this.Intro2_pictureBox.Size = new System.Drawing.Size(480, 270);
            this.Intro2_pictureBox.Click += new System.EventHandler(this.Intro2_pictureBox_Click);
            // 
            // EZPrinter_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(561, 444);
            this.ControlBox = false;
            this.Controls.Add(this.EZPrinterIntro2_panel);
            this.Controls.Add(this.EZPrinterDemo_label);
            this.Controls.Add(this.EZPrinterIntro1_panel);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EZPrinter_Form";
            this.Text = "EZPrinter";
            this.Load += new System.EventHandler(this.EZPrinter_Form_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.EZPrinter_Form_Closing);
            this.EZPrinterIntro1_panel.ResumeLayout(false);
            this.EZPrinterIntro2_panel.ResumeLayout(false);
            this.UserEntryIntro2_panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button StartTheExperience_button;
        private System.Windows.Forms.Label EZPrinterDemo_label;
        private System.Windows.Forms.CheckBox SimulationMode_checkBox;
        private System.Windows.Forms.CheckBox QuickStart_checkBox;
        private System.Windows.Forms.CheckBox EngineeringMode_checkBox;
        private System.Windows.Forms.Panel EZPrinterIntro1_panel;
        private System.Windows.Forms.PictureBox Intro1_pictureBox;
        private System.Windows.Forms.Panel EZPrinterIntro2_panel;
        private System.Windows.Forms.PictureBox Intro2_pictureBox;
        private System.Windows.Forms.Panel UserEntryIntro2_panel;
        private System.Windows.Forms.Label VersionNumber_label;
        public System.Windows.Forms.Label ConnectionStatus_label;
        public System.Windows.Forms.Timer DisplayUpdate_timer;
    }
}
