using System;
using System.Windows.Forms;
using System.Drawing;

namespace EZPrinterCE {
  /// <summary Class "PrintheadReplace_Form">
  /// This class describes a dialog box that displays the
  /// printhead replace sequence.
  /// </summary>
  partial class PrintheadReplace_Form : Form {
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintheadReplace_Form));
      this.ReplaceJetExplanation_label = new System.Windows.Forms.Label();
      this.ImageFootprint_panel = new System.Windows.Forms.Panel();
      this.separator_panel = new System.Windows.Forms.Panel();
      this.PrintheadReplaceUpdate_timer = new System.Windows.Forms.Timer();
      this.PreviousImage_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
      this.NextImage_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
      this.PrintheadReplace_readyStatus_48x48_UC = new EZPrinterCE.ReadyStatus_48x48_UC();
      this.Done_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
      this.OpenCover_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
      this.PrintheadSetup_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
      this.SuspendLayout();
      // 
      // ReplaceJetExplanation_label
      // 
      this.ReplaceJetExplanation_label.BackColor = System.Drawing.Color.Ivory;
      this.ReplaceJetExplanation_label.Location = new System.Drawing.Point(30, 203);
      this.ReplaceJetExplanation_label.Name = "ReplaceJetExplanation_label";
      this.ReplaceJetExplanation_label.Size = new System.Drawing.Size(380, 45);
      this.ReplaceJetExplanation_label.Text = "jet-replace explanation text";
      this.ReplaceJetExplanation_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // ImageFootprint_panel
      // 
      this.ImageFootprint_panel.BackColor = System.Drawing.Color.Ivory;
      this.ImageFootprint_panel.Location = new System.Drawing.Point(97, 14);
      this.ImageFootprint_panel.Name = "ImageFootprint_panel";
      this.ImageFootprint_panel.Size = new System.Drawing.Size(246, 186);
      this.ImageFootprint_panel.Visible = false;
      // 
      // separator_panel
      // 
      this.separator_panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.separator_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
      this.separator_panel.Location = new System.Drawing.Point(9, 160);
      this.separator_panel.Name = "separator_panel";
      this.separator_panel.Size = new System.Drawing.Size(420, 2);
      this.separator_panel.Visible = false;
      // 
      // PrintheadReplaceUpdate_timer
      // 
      this.PrintheadReplaceUpdate_timer.Interval = 500;
      this.PrintheadReplaceUpdate_timer.Tick += new System.EventHandler(this.PrintheadReplaceUpdate_timer_Tick);
      // 
      // PreviousImage_iconClickable_UC
      // 
      this.PreviousImage_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.PreviousImage_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
      this.PreviousImage_iconClickable_UC.DisabledImage = null;
      this.PreviousImage_iconClickable_UC.Enabled = false;
      this.PreviousImage_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("PreviousImage_iconClickable_UC.EnabledImage")));
      this.PreviousImage_iconClickable_UC.GrayscaleLevel = 3;
      this.PreviousImage_iconClickable_UC.IconName = "Previous";
      this.PreviousImage_iconClickable_UC.IconNameVisible = true;
      this.PreviousImage_iconClickable_UC.Location = new System.Drawing.Point(31, 116);
      this.PreviousImage_iconClickable_UC.Name = "PreviousImage_iconClickable_UC";
      this.PreviousImage_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
      this.PreviousImage_iconClickable_UC.TabIndex = 32;
      this.PreviousImage_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
      this.PreviousImage_iconClickable_UC.Click += new System.EventHandler(this.PreviousImage_iconClickable_UC_Click);
      // 
      // NextImage_iconClickable_UC
      // 
      this.NextImage_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.NextImage_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
      this.NextImage_iconClickable_UC.DisabledImage = null;
      this.NextImage_iconClickable_UC.Enabled = false;
      this.NextImage_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("NextImage_iconClickable_UC.EnabledImage")));
      this.NextImage_iconClickable_UC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.NextImage_iconClickable_UC.GrayscaleLevel = 3;
      this.NextImage_iconClickable_UC.IconName = "Next";
      this.NextImage_iconClickable_UC.IconNameVisible = true;
      this.NextImage_iconClickable_UC.Location = new System.Drawing.Point(346, 116);
      this.NextImage_iconClickable_UC.Name = "NextImage_iconClickable_UC";
      this.NextImage_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
      this.NextImage_iconClickable_UC.TabIndex = 31;
      this.NextImage_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
      this.NextImage_iconClickable_UC.Click += new System.EventHandler(this.NextImage_iconClickable_UC_Click);
      // 
      // PrintheadReplace_readyStatus_48x48_UC
      // 
      this.PrintheadReplace_readyStatus_48x48_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.PrintheadReplace_readyStatus_48x48_UC.BackColor = System.Drawing.Color.Ivory;
      this.PrintheadReplace_readyStatus_48x48_UC.BlinkActive = false;
      this.PrintheadReplace_readyStatus_48x48_UC.DisabledImage = null;
      this.PrintheadReplace_readyStatus_48x48_UC.EnabledImage = null;
      this.PrintheadReplace_readyStatus_48x48_UC.GrayscaleLevel = 3;
      this.PrintheadReplace_readyStatus_48x48_UC.IconBlinkEnable = false;
      this.PrintheadReplace_readyStatus_48x48_UC.IconName = "";
      this.PrintheadReplace_readyStatus_48x48_UC.IconNameVisible = false;
      this.PrintheadReplace_readyStatus_48x48_UC.Location = new System.Drawing.Point(363, 3);
      this.PrintheadReplace_readyStatus_48x48_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.Automatic;
      this.PrintheadReplace_readyStatus_48x48_UC.MotionActive = false;
      this.PrintheadReplace_readyStatus_48x48_UC.Name = "PrintheadReplace_readyStatus_48x48_UC";
      this.PrintheadReplace_readyStatus_48x48_UC.ReadyStatus = EZPrinterCE.ReadyStatus_48x48_UC.ReadyStatus_t.UserInteractionRequiredIcon;
      this.PrintheadReplace_readyStatus_48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
      this.PrintheadReplace_readyStatus_48x48_UC.Size = new System.Drawing.Size(64, 64);
      this.PrintheadReplace_readyStatus_48x48_UC.StatusText = null;
      this.PrintheadReplace_readyStatus_48x48_UC.StatusTextAuto = false;
      this.PrintheadReplace_readyStatus_48x48_UC.TabIndex = 27;
      this.PrintheadReplace_readyStatus_48x48_UC.TransparentColor = System.Drawing.Color.White;
      this.PrintheadReplace_readyStatus_48x48_UC.WarningActive = false;
      // 
      // Done_iconClickable_UC
      // 
      this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
      this.Done_iconClickable_UC.DisabledImage = null;
      this.Done_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Done_iconClickable_UC.EnabledImage")));
      this.Done_iconClickable_UC.GrayscaleLevel = 3;
      this.Done_iconClickable_UC.IconName = "Done";
      this.Done_iconClickable_UC.IconNameVisible = true;
      this.Done_iconClickable_UC.Location = new System.Drawing.Point(4, 11);
      this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
      this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
      this.Done_iconClickable_UC.TabIndex = 24;
      this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
      this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
      // 
      // OpenCover_iconClickable_UC
      // 
      this.OpenCover_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
      this.OpenCover_iconClickable_UC.DisabledImage = null;
      this.OpenCover_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("OpenCover_iconClickable_UC.EnabledImage")));
      this.OpenCover_iconClickable_UC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.OpenCover_iconClickable_UC.GrayscaleLevel = 3;
      this.OpenCover_iconClickable_UC.IconName = "Open";
      this.OpenCover_iconClickable_UC.IconNameVisible = true;
      this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(18, 174);
      this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
      this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
      this.OpenCover_iconClickable_UC.TabIndex = 33;
      this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
      this.OpenCover_iconClickable_UC.Visible = false;
      this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
      // 
      // PrintheadSetup_iconClickable_UC
      // 
      this.PrintheadSetup_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.PrintheadSetup_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
      this.PrintheadSetup_iconClickable_UC.DisabledImage = null;
      this.PrintheadSetup_iconClickable_UC.Enabled = false;
      this.PrintheadSetup_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("PrintheadSetup_iconClickable_UC.EnabledImage")));
      this.PrintheadSetup_iconClickable_UC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.PrintheadSetup_iconClickable_UC.GrayscaleLevel = 3;
      this.PrintheadSetup_iconClickable_UC.IconName = "Setup";
      this.PrintheadSetup_iconClickable_UC.IconNameVisible = true;
      this.PrintheadSetup_iconClickable_UC.Location = new System.Drawing.Point(363, 174);
      this.PrintheadSetup_iconClickable_UC.Name = "PrintheadSetup_iconClickable_UC";
      this.PrintheadSetup_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
      this.PrintheadSetup_iconClickable_UC.TabIndex = 7;
      this.PrintheadSetup_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
      this.PrintheadSetup_iconClickable_UC.Visible = false;
      this.PrintheadSetup_iconClickable_UC.Click += new System.EventHandler(this.PrintheadSetup_iconClickable_UC_Click);
      // 
      // PrintheadReplace_Form
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.Ivory;
      this.ClientSize = new System.Drawing.Size(438, 250);
      this.ControlBox = false;
      this.Controls.Add(this.PreviousImage_iconClickable_UC);
      this.Controls.Add(this.NextImage_iconClickable_UC);
      this.Controls.Add(this.PrintheadReplace_readyStatus_48x48_UC);
      this.Controls.Add(this.Done_iconClickable_UC);
      this.Controls.Add(this.ReplaceJetExplanation_label);
      this.Controls.Add(this.separator_panel);
      this.Controls.Add(this.OpenCover_iconClickable_UC);
      this.Controls.Add(this.PrintheadSetup_iconClickable_UC);
      this.Controls.Add(this.ImageFootprint_panel);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "PrintheadReplace_Form";
      this.Text = "Printhead Replace";
      this.Load += new System.EventHandler(this.PrintheadReplace_Form_Load);
      this.ResumeLayout(false);
    }

    #endregion

    private Label ReplaceJetExplanation_label;
    private Panel ImageFootprint_panel;
    private IconClickable_UC Done_iconClickable_UC;
    private Panel separator_panel;
    private ReadyStatus_48x48_UC PrintheadReplace_readyStatus_48x48_UC;
    private IconClickable_UC PrintheadSetup_iconClickable_UC;
    private IconClickable_UC NextImage_iconClickable_UC;
    private IconClickable_UC PreviousImage_iconClickable_UC;
    private IconClickable_UC OpenCover_iconClickable_UC;
    private Timer PrintheadReplaceUpdate_timer;
  }  // PrintheadReplace_Form class
}   // EZPrinterCE namespace
