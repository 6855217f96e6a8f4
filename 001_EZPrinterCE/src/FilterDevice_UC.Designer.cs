using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE {
  public class FilterDevice_UC : UserControl {
    private System.ComponentModel.IContainer components;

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
      this.FilterInfo_label = new System.Windows.Forms.Label();
      this.FilterStatus_UC = new EZPrinterCE.FilterStatusIcon48x48_UC();
      this.SuspendLayout();
      // 
      // FilterInfo_label
      // 
      this.FilterInfo_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.FilterInfo_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.FilterInfo_label.Location = new System.Drawing.Point(1, 62);
      this.FilterInfo_label.Name = "FilterInfo_label";
      this.FilterInfo_label.Size = new System.Drawing.Size(66, 15);
      this.FilterInfo_label.Text = "Filters";
      this.FilterInfo_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // FilterStatus_UC
      // 
      this.FilterStatus_UC.BackColor = System.Drawing.Color.Ivory;
      this.FilterStatus_UC.BlinkActive = false;
      this.FilterStatus_UC.DisabledImage = null;
      this.FilterStatus_UC.EnabledImage = null;
      this.FilterStatus_UC.FilterStatus = EZPrinterCE.FilterStatusIcon48x48_UC.FilterStatus_t.FilterOK;
      this.FilterStatus_UC.GrayscaleLevel = 3;
      this.FilterStatus_UC.IconBlinkEnable = false;
      this.FilterStatus_UC.IconName = "";
      this.FilterStatus_UC.IconNameVisible = false;
      this.FilterStatus_UC.Location = new System.Drawing.Point(10, 12);
      this.FilterStatus_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.Automatic;
      this.FilterStatus_UC.MotionActive = false;
      this.FilterStatus_UC.Name = "FilterStatus_UC";
      this.FilterStatus_UC.SetBackColor = System.Drawing.Color.Ivory;
      this.FilterStatus_UC.Size = new System.Drawing.Size(48, 48);
      this.FilterStatus_UC.TabIndex = 1;
      this.FilterStatus_UC.TransparentColor = System.Drawing.Color.White;
      this.FilterStatus_UC.WarningActive = false;
      this.FilterStatus_UC.Click += new System.EventHandler(this.FilterStatus_UC_Click);
      // 
      // FilterDevice_UC
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.BackColor = System.Drawing.Color.Ivory;
      this.Controls.Add(this.FilterStatus_UC);
      this.Controls.Add(this.FilterInfo_label);
      this.Name = "FilterDevice_UC";
      this.Size = new System.Drawing.Size(68, 84);
      this.ResumeLayout(false);
    }
    #endregion

    public FilterDevice_UC() {
      InitializeComponent();
    }

    public MiniStatus_UC.MiniStatus_t StatusIcon {
      get { return FilterStatus_UC.MiniStatus; }
      set {
        if (FilterStatus_UC.MiniStatus != value) {
          FilterStatus_UC.MiniStatus = value;
        }
      }
    }

    private void FilterStatus_UC_Click(object sender, EventArgs e) {
      base.OnClick(e);
    }

    // Controls
    private System.Windows.Forms.Label FilterInfo_label;
    private EZPrinterCE.FilterStatusIcon48x48_UC FilterStatus_UC;
  }
}
