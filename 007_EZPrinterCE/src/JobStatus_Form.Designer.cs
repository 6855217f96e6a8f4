namespace EZPrinterCE
{
    partial class JobStatus_Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobStatus_Form));
            this.UpdateJobStatus_timer = new System.Windows.Forms.Timer();
            this.Done_iconClickable_UC = new IconClickable_UC();
            this.NumberOfLayersPrinted = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.NumberOfLayersTotal = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.BuildLowPreCal = new System.Windows.Forms.Label();
            this.BuildHighPreCal = new System.Windows.Forms.Label();
            this.SupportPreCalLow = new System.Windows.Forms.Label();
            this.SupportPreCalHigh = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.BuildJetCheckPreFailures = new System.Windows.Forms.Label();
            this.BuildJetCheckPostFailures = new System.Windows.Forms.Label();
            this.BuildJetCheckStoppages = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.SupportJetCheckStoppages = new System.Windows.Forms.Label();
            this.SupportJetCheckPostFailures = new System.Windows.Forms.Label();
            this.SupportJetCheckPreFailures = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.TootListBox = new System.Windows.Forms.ListBox();
            this.JobName_label = new System.Windows.Forms.Label();
            this.JobLog_iconClickable_UC = new IconClickable_UC();
            this.SuspendLayout();
            // 
            // UpdateJobStatus_timer
            // 
            this.UpdateJobStatus_timer.Interval = 1000;
            this.UpdateJobStatus_timer.Tick += new System.EventHandler(this.JobStatus_timer_Tick);
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Done_iconClickable_UC.EnabledImage")));
            this.Done_iconClickable_UC.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.Done_iconClickable_UC.GrayscaleLevel = 3;
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // NumberOfLayersPrinted
            // 
            this.NumberOfLayersPrinted.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.NumberOfLayersPrinted.Location = new System.Drawing.Point(240, 36);
            this.NumberOfLayersPrinted.Name = "NumberOfLayersPrinted";
            this.NumberOfLayersPrinted.Size = new System.Drawing.Size(40, 16);
            this.NumberOfLayersPrinted.Text = "0000";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(121, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 16);
            this.label1.Text = "Last layer completed:";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(280, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 16);
            this.label2.Text = "Total:";
            // 
            // NumberOfLayersTotal
            // 
            this.NumberOfLayersTotal.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.NumberOfLayersTotal.Location = new System.Drawing.Point(320, 36);
            this.NumberOfLayersTotal.Name = "NumberOfLayersTotal";
            this.NumberOfLayersTotal.Size = new System.Drawing.Size(40, 16);
            this.NumberOfLayersTotal.Text = "0000";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(19, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(160, 16);
            this.label3.Text = "Volume Calibration  Iterations";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(19, 124);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 16);
            this.label4.Text = "Build";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(19, 140);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 16);
            this.label5.Text = "Support";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(69, 124);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 16);
            this.label6.Text = "Low:";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(69, 140);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(30, 16);
            this.label7.Text = "Low:";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(129, 124);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(34, 16);
            this.label8.Text = "High:";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label9.Location = new System.Drawing.Point(129, 140);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(34, 16);
            this.label9.Text = "High:";
            // 
            // BuildLowPreCal
            // 
            this.BuildLowPreCal.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.BuildLowPreCal.Location = new System.Drawing.Point(99, 124);
            this.BuildLowPreCal.Name = "BuildLowPreCal";
            this.BuildLowPreCal.Size = new System.Drawing.Size(30, 16);
            this.BuildLowPreCal.Text = "000";
            // 
            // BuildHighPreCal
            // 
            this.BuildHighPreCal.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.BuildHighPreCal.Location = new System.Drawing.Point(159, 124);
            this.BuildHighPreCal.Name = "BuildHighPreCal";
            this.BuildHighPreCal.Size = new System.Drawing.Size(30, 16);
            this.BuildHighPreCal.Text = "000";
            // 
            // SupportPreCalLow
            // 
            this.SupportPreCalLow.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.SupportPreCalLow.Location = new System.Drawing.Point(99, 140);
            this.SupportPreCalLow.Name = "SupportPreCalLow";
            this.SupportPreCalLow.Size = new System.Drawing.Size(30, 16);
            this.SupportPreCalLow.Text = "000";
            // 
            // SupportPreCalHigh
            // 
            this.SupportPreCalHigh.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.SupportPreCalHigh.Location = new System.Drawing.Point(159, 140);
            this.SupportPreCalHigh.Name = "SupportPreCalHigh";
            this.SupportPreCalHigh.Size = new System.Drawing.Size(30, 16);
            this.SupportPreCalHigh.Text = "000";
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label10.Location = new System.Drawing.Point(121, 62);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(266, 16);
            this.label10.Text = "Printhead Failures (pre-layer, post-layer, stoppages)";
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label11.Location = new System.Drawing.Point(121, 78);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(50, 16);
            this.label11.Text = "Build:";
            // 
            // BuildJetCheckPreFailures
            // 
            this.BuildJetCheckPreFailures.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.BuildJetCheckPreFailures.Location = new System.Drawing.Point(171, 78);
            this.BuildJetCheckPreFailures.Name = "BuildJetCheckPreFailures";
            this.BuildJetCheckPreFailures.Size = new System.Drawing.Size(30, 16);
            this.BuildJetCheckPreFailures.Text = "000";
            // 
            // BuildJetCheckPostFailures
            // 
            this.BuildJetCheckPostFailures.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.BuildJetCheckPostFailures.Location = new System.Drawing.Point(201, 78);
            this.BuildJetCheckPostFailures.Name = "BuildJetCheckPostFailures";
            this.BuildJetCheckPostFailures.Size = new System.Drawing.Size(30, 16);
            this.BuildJetCheckPostFailures.Text = "000";
            // 
            // BuildJetCheckStoppages
            // 
            this.BuildJetCheckStoppages.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.BuildJetCheckStoppages.Location = new System.Drawing.Point(231, 78);
            this.BuildJetCheckStoppages.Name = "BuildJetCheckStoppages";
            this.BuildJetCheckStoppages.Size = new System.Drawing.Size(30, 16);
            this.BuildJetCheckStoppages.Text = "000";
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label12.Location = new System.Drawing.Point(261, 78);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(50, 16);
            this.label12.Text = "Support:";
            // 
            // SupportJetCheckStoppages
            // 
            this.SupportJetCheckStoppages.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.SupportJetCheckStoppages.Location = new System.Drawing.Point(371, 78);
            this.SupportJetCheckStoppages.Name = "SupportJetCheckStoppages";
            this.SupportJetCheckStoppages.Size = new System.Drawing.Size(30, 16);
            this.SupportJetCheckStoppages.Text = "000";
            // 
            // SupportJetCheckPostFailures
            // 
            this.SupportJetCheckPostFailures.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.SupportJetCheckPostFailures.Location = new System.Drawing.Point(341, 78);
            this.SupportJetCheckPostFailures.Name = "SupportJetCheckPostFailures";
            this.SupportJetCheckPostFailures.Size = new System.Drawing.Size(30, 16);
            this.SupportJetCheckPostFailures.Text = "000";
            // 
            // SupportJetCheckPreFailures
            // 
            this.SupportJetCheckPreFailures.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.SupportJetCheckPreFailures.Location = new System.Drawing.Point(311, 78);
            this.SupportJetCheckPreFailures.Name = "SupportJetCheckPreFailures";
            this.SupportJetCheckPreFailures.Size = new System.Drawing.Size(30, 16);
            this.SupportJetCheckPreFailures.Text = "000";
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label13.Location = new System.Drawing.Point(223, 112);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(167, 16);
            this.label13.Text = "Thermal out-of-tolerance errors";
            // 
            // TootListBox
            // 
            this.TootListBox.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.TootListBox.Items.Add("BPH: over 000, under 000");
            this.TootListBox.Items.Add("BLN: over 000, under 000");
            this.TootListBox.Items.Add("SPH: over 000, under 000");
            this.TootListBox.Items.Add("SLN: over 000, under 000");
            this.TootListBox.Items.Add("BTN: over 000, under 000");
            this.TootListBox.Items.Add("STN: over 000, under 000");
            this.TootListBox.Items.Add("CHM: over 000, under 000");
            this.TootListBox.Location = new System.Drawing.Point(224, 128);
            this.TootListBox.Name = "TootListBox";
            this.TootListBox.Size = new System.Drawing.Size(167, 95);
            // 
            // JobName_label
            // 
            this.JobName_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.JobName_label.Location = new System.Drawing.Point(121, 13);
            this.JobName_label.Name = "JobName_label";
            this.JobName_label.Size = new System.Drawing.Size(266, 13);
            this.JobName_label.Text = "Demo-model";
            // 
            // JobLog_iconClickable_UC
            // 
            this.JobLog_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.JobLog_iconClickable_UC.DisabledImage = null;
            this.JobLog_iconClickable_UC.Enabled = false;
            this.JobLog_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("JobLog_iconClickable_UC.EnabledImage")));
            this.JobLog_iconClickable_UC.GrayscaleLevel = 3;
            this.JobLog_iconClickable_UC.IconName = "Job Log";
            this.JobLog_iconClickable_UC.IconNameVisible = true;
            this.JobLog_iconClickable_UC.Location = new System.Drawing.Point(9, 166);
            this.JobLog_iconClickable_UC.Name = "JobLog_iconClickable_UC";
            this.JobLog_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.JobLog_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.JobLog_iconClickable_UC.Visible = false;
            this.JobLog_iconClickable_UC.Click += new System.EventHandler(this.JobLog_iconClickable_UC_Click);
            // 
            // JobStatus_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(419, 233);
            this.ControlBox = false;
            this.Controls.Add(this.JobLog_iconClickable_UC);
            this.Controls.Add(this.JobName_label);
            this.Controls.Add(this.TootListBox);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.SupportJetCheckStoppages);
            this.Controls.Add(this.SupportJetCheckPostFailures);
            this.Controls.Add(this.SupportJetCheckPreFailures);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.BuildJetCheckStoppages);
            this.Controls.Add(this.BuildJetCheckPostFailures);
            this.Controls.Add(this.BuildJetCheckPreFailures);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.SupportPreCalHigh);
            this.Controls.Add(this.SupportPreCalLow);
            this.Controls.Add(this.BuildHighPreCal);
            this.Controls.Add(this.BuildLowPreCal);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.NumberOfLayersTotal);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.NumberOfLayersPrinted);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JobStatus_Form";
            this.Text = "Job Status Information";
            this.Load += new System.EventHandler(this.JobStatus_Form_Load);
            this.Closed += new System.EventHandler(this.JobStatus_Form_Closed);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Timer UpdateJobStatus_timer;
        private IconClickable_UC Done_iconClickable_UC;
        private System.Windows.Forms.Label NumberOfLayersPrinted;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label NumberOfLayersTotal;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label BuildLowPreCal;
        private System.Windows.Forms.Label BuildHighPreCal;
        private System.Windows.Forms.Label SupportPreCalLow;
        private System.Windows.Forms.Label SupportPreCalHigh;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label BuildJetCheckPreFailures;
        private System.Windows.Forms.Label BuildJetCheckPostFailures;
        private System.Windows.Forms.Label BuildJetCheckStoppages;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label SupportJetCheckStoppages;
        private System.Windows.Forms.Label SupportJetCheckPostFailures;
        private System.Windows.Forms.Label SupportJetCheckPreFailures;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ListBox TootListBox;
        private System.Windows.Forms.Label JobName_label;
        private IconClickable_UC JobLog_iconClickable_UC;
    }
}
