namespace EZPrinterCE
{
    partial class TankFilterInfo_Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TankFilterInfo_Form));
            this.Completed_iconClickable_UC = new IconClickable_UC();
            this.Done_iconClickable_UC = new IconClickable_UC();
            this.label1 = new System.Windows.Forms.Label();
            this.FiltersOK_label = new System.Windows.Forms.Label();
            this.FiltersOverdue_label = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.Months_label = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.Days_label = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.ReplaceFilters_iconClickable_UC = new IconClickable_UC();
            this.SuspendLayout();
            // 
            // Completed_iconClickable_UC
            // 
            this.Completed_iconClickable_UC.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.Completed_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Completed_iconClickable_UC.DisabledImage = null;
            this.Completed_iconClickable_UC.Enabled = false;
            this.Completed_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Completed_iconClickable_UC.EnabledImage")));
            this.Completed_iconClickable_UC.GrayscaleLevel = 3;
            this.Completed_iconClickable_UC.IconName = "Completed";
            this.Completed_iconClickable_UC.IconNameVisible = false;
            this.Completed_iconClickable_UC.Location = new System.Drawing.Point(320, 176);
            this.Completed_iconClickable_UC.Name = "Completed_iconClickable_UC";
            this.Completed_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Completed_iconClickable_UC.TabIndex = 0;
            this.Completed_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Completed_iconClickable_UC.Click += new System.EventHandler(this.Completed_iconClickable_UC_Click);
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Done_iconClickable_UC.EnabledImage")));
            this.Done_iconClickable_UC.GrayscaleLevel = 3;
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(4, 14);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 11;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(199, 132);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 20);
            this.label1.Text = "Replace filters now?";
            // 
            // FiltersOK_label
            // 
            this.FiltersOK_label.Location = new System.Drawing.Point(129, 28);
            this.FiltersOK_label.Name = "FiltersOK_label";
            this.FiltersOK_label.Size = new System.Drawing.Size(177, 20);
            this.FiltersOK_label.Text = "Filters should be replaced in";
            this.FiltersOK_label.Visible = false;
            // 
            // FiltersOverdue_label
            // 
            this.FiltersOverdue_label.Location = new System.Drawing.Point(109, 48);
            this.FiltersOverdue_label.Name = "FiltersOverdue_label";
            this.FiltersOverdue_label.Size = new System.Drawing.Size(237, 20);
            this.FiltersOverdue_label.Text = "Filters are overdue for replacement by";
            this.FiltersOverdue_label.Visible = false;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(178, 191);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 21);
            this.label4.Text = "Replacement complete?";
            // 
            // Months_label
            // 
            this.Months_label.Location = new System.Drawing.Point(140, 68);
            this.Months_label.Name = "Months_label";
            this.Months_label.Size = new System.Drawing.Size(20, 20);
            this.Months_label.Text = "0";
            this.Months_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(166, 68);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 20);
            this.label6.Text = "months";
            // 
            // Days_label
            // 
            this.Days_label.Location = new System.Drawing.Point(222, 68);
            this.Days_label.Name = "Days_label";
            this.Days_label.Size = new System.Drawing.Size(20, 20);
            this.Days_label.Text = "0";
            this.Days_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(248, 68);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(34, 20);
            this.label8.Text = "days";
            // 
            // ReplaceFilters_iconClickable_UC
            // 
            this.ReplaceFilters_iconClickable_UC.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ReplaceFilters_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.ReplaceFilters_iconClickable_UC.DisabledImage = null;
            this.ReplaceFilters_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("ReplaceFilters_iconClickable_UC.EnabledImage")));
            this.ReplaceFilters_iconClickable_UC.GrayscaleLevel = 3;
            this.ReplaceFilters_iconClickable_UC.IconName = "Completed";
            this.ReplaceFilters_iconClickable_UC.IconNameVisible = false;
            this.ReplaceFilters_iconClickable_UC.Location = new System.Drawing.Point(320, 114);
            this.ReplaceFilters_iconClickable_UC.Name = "ReplaceFilters_iconClickable_UC";
            this.ReplaceFilters_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.ReplaceFilters_iconClickable_UC.TabIndex = 12;
            this.ReplaceFilters_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.ReplaceFilters_iconClickable_UC.Click += new System.EventHandler(this.ReplaceFilters_iconClickable_UC_Click);
            // 
            // TankFilterInfo_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(398, 244);
            this.ControlBox = false;
            this.Controls.Add(this.ReplaceFilters_iconClickable_UC);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.Days_label);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.Months_label);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.FiltersOverdue_label);
            this.Controls.Add(this.FiltersOK_label);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Controls.Add(this.Completed_iconClickable_UC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TankFilterInfo_Form";
            this.Text = "Tank Filter Information";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.TankFilterInfo_Form_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private IconClickable_UC Completed_iconClickable_UC;
        private IconClickable_UC Done_iconClickable_UC;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label FiltersOK_label;
        private System.Windows.Forms.Label FiltersOverdue_label;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label Months_label;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label Days_label;
        private System.Windows.Forms.Label label8;
        private IconClickable_UC ReplaceFilters_iconClickable_UC;
    }
}
