/*
 * Shows a dialog about the tank filters. On load it reports whether replacement is due and how
 * long remains or has passed, in months and days, read from the tank devices of the given status
 * object. Done closes the dialog and sends nothing. Replace Filters sends a cover-open command and
 * only then enables Completed. Completed sends the filters-replaced command and disposes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE {
   public class TankFilterInfo_Form : Form {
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

      private EZPstatus m_EZPstatus;
      private TankDevices m_tankDevices;

      private bool m_ownedBySystemStateForm;
      private System.ComponentModel.IContainer components;

      public TankFilterInfo_Form(EZPstatus EZPstatus) {
         InitializeComponent();

         m_EZPstatus = EZPstatus;
         m_tankDevices = m_EZPstatus.GetTankDevices();

         // Center form relative to the primary screen
         Point p = m_EZPstatus.GetPrimaryScreenLocation();
         Size s = m_EZPstatus.GetPrimaryScreenSize();

         // Centres the form on the primary screen using its current size; for example, a form 400
         // wide on a screen 640 wide starting at X 0 lands at X 120.
         Location = new Point(p.X + (s.Width - Width) / 2, p.Y + (s.Height - Height) / 2);
      }

      private void TankFilterInfo_Form_Load(object sender, EventArgs e) {
         SuspendLayout();

         // Force form to front so it can't get lost
         BringToFront();

         // Exactly one of the two heading labels is shown; both start hidden in the designer.
         if (m_tankDevices.GetFilterReplacementDue()) {
            FiltersOverdue_label.Visible = true;
            FiltersOK_label.Visible = false;
         } else {
            FiltersOK_label.Visible = true;
            FiltersOverdue_label.Visible = false;
         }

         // Resets the two-step flow so Completed can't be pressed before Replace Filters.
         ReplaceFilters_iconClickable_UC.Enabled = true;
         Completed_iconClickable_UC.Enabled = false;

         uint monthsLeft = 0;
         // Abs makes an overdue, negative remainder show as time elapsed; whole days are the
         // seconds divided by 86400, truncated.
         uint daysLeft = (uint)Math.Abs(m_tankDevices.GetFilterLifetimeRemainingSecs()) / (60 * 60 * 24);

         // Months count as 30 days and are split off only above 30: 5,443,200 s is 63 days, giving
         // 2 months and 3 days, while exactly 30 days shows 0 months and 30 days.
         if (daysLeft > 30) {
            monthsLeft = daysLeft / 30;
            daysLeft = daysLeft - (monthsLeft * 30);
         }

         Months_label.Text = monthsLeft.ToString();
         Days_label.Text = daysLeft.ToString();
               
         ResumeLayout();
      }

      private void ReplaceFilters_iconClickable_UC_Click(object sender, EventArgs e) {
         m_EZPstatus.CmdCoverOpen();

         ReplaceFilters_iconClickable_UC.Enabled = false;
         Completed_iconClickable_UC.Enabled = true;
      }

      private void Completed_iconClickable_UC_Click(object sender, EventArgs e) {
         // The replacement is recorded before the form is disposed; Done below closes the form
         // without sending any command.
         m_EZPstatus.CmdTankFiltersReplaced();
         Dispose();
      }

      private void Done_iconClickable_UC_Click(object sender, EventArgs e) {
         Close();
         Dispose();
      }

      
      public bool OwnedBySystemStateForm {
         get { return m_ownedBySystemStateForm; }
         set { m_ownedBySystemStateForm = value; }
      }

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TankFilterInfo_Form));
         this.Completed_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
         this.Done_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
         this.label1 = new System.Windows.Forms.Label();
         this.FiltersOK_label = new System.Windows.Forms.Label();
         this.FiltersOverdue_label = new System.Windows.Forms.Label();
         this.label4 = new System.Windows.Forms.Label();
         this.Months_label = new System.Windows.Forms.Label();
         this.label6 = new System.Windows.Forms.Label();
         this.Days_label = new System.Windows.Forms.Label();
         this.label8 = new System.Windows.Forms.Label();
         this.ReplaceFilters_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
         this.SuspendLayout();
         
         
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
         
         
         this.label1.Location = new System.Drawing.Point(199, 132);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(126, 20);
         this.label1.Text = "Replace filters now?";
         
         
         this.FiltersOK_label.Location = new System.Drawing.Point(129, 28);
         this.FiltersOK_label.Name = "FiltersOK_label";
         this.FiltersOK_label.Size = new System.Drawing.Size(177, 20);
         this.FiltersOK_label.Text = "Filters should be replaced in";
         this.FiltersOK_label.Visible = false;
         
         
         this.FiltersOverdue_label.Location = new System.Drawing.Point(109, 48);
         this.FiltersOverdue_label.Name = "FiltersOverdue_label";
         this.FiltersOverdue_label.Size = new System.Drawing.Size(237, 20);
         this.FiltersOverdue_label.Text = "Filters are overdue for replacement by";
         this.FiltersOverdue_label.Visible = false;
         
         
         this.label4.Location = new System.Drawing.Point(178, 191);
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size(150, 21);
         this.label4.Text = "Replacement complete?";
         
         
         this.Months_label.Location = new System.Drawing.Point(140, 68);
         this.Months_label.Name = "Months_label";
         this.Months_label.Size = new System.Drawing.Size(20, 20);
         this.Months_label.Text = "0";
         this.Months_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
         
         
         this.label6.Location = new System.Drawing.Point(166, 68);
         this.label6.Name = "label6";
         this.label6.Size = new System.Drawing.Size(50, 20);
         this.label6.Text = "months";
         
         
         this.Days_label.Location = new System.Drawing.Point(222, 68);
         this.Days_label.Name = "Days_label";
         this.Days_label.Size = new System.Drawing.Size(20, 20);
         this.Days_label.Text = "0";
         this.Days_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
         
         
         this.label8.Location = new System.Drawing.Point(248, 68);
         this.label8.Name = "label8";
         this.label8.Size = new System.Drawing.Size(34, 20);
         this.label8.Text = "days";
         
         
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

   }
}
