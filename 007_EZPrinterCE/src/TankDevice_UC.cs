using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE {
  /// <summary>
  /// A material tank on the tank screens: its status icon (material colour, level, mini status)
  /// with the tank's name below. A tap on the icon counts as a tap on the tank.
  /// </summary>
  public class TankDevice_UC : UserControl {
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
      this.TankName_label = new System.Windows.Forms.Label();
      this.TankStatus_UC = new EZPrinterCE.TankStatusIcon48x48_UC();
      this.SuspendLayout();
      // 
      // TankName_label
      // 
      this.TankName_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.TankName_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.TankName_label.Location = new System.Drawing.Point(0, 62);
      this.TankName_label.Name = "TankName_label";
      this.TankName_label.Size = new System.Drawing.Size(72, 15);
      this.TankName_label.Text = "Tank";
      this.TankName_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // TankStatus_UC
      // 
      this.TankStatus_UC.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.TankStatus_UC.BackColor = System.Drawing.Color.Ivory;
      this.TankStatus_UC.Location = new System.Drawing.Point(12, 8);
      this.TankStatus_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.Automatic;
      this.TankStatus_UC.Name = "TankStatus_UC";
      this.TankStatus_UC.Size = new System.Drawing.Size(48, 48);
      this.TankStatus_UC.TabIndex = 1;
      this.TankStatus_UC.Click += new System.EventHandler(this.TankStatus_UC_Click);
      // 
      // TankDevice_UC
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.BackColor = System.Drawing.Color.Ivory;
      this.Controls.Add(this.TankStatus_UC);
      this.Controls.Add(this.TankName_label);
      this.Name = "TankDevice_UC";
      this.Size = new System.Drawing.Size(72, 80);
      this.ResumeLayout(false);
    }
    #endregion

    public TankDevice_UC() {
      InitializeComponent();
    }

    public string DeviceName {
      get { return TankName_label.Text; }
      set { TankName_label.Text = value; }
    }

    public bool DeviceNameVisible {
      get { return TankName_label.Visible; }
      set { TankName_label.Visible = value; }
    }

    public MaterialKind_t MaterialKind {
      get { return TankStatus_UC.GetMaterialKind(); }
      set { TankStatus_UC.SetTankMaterial(value); }
    }

    public TankDevices.MaterialLevel_t TankLevel {
      get { return TankStatus_UC.GetTankLevel(); }
      set { TankStatus_UC.SetTankLevel(value); }
    }

    public MiniStatus_UC.MiniStatus_t StatusIcon {
      get { return TankStatus_UC.MiniStatus; }
      set {
        if (TankStatus_UC.MiniStatus != value) {
          TankStatus_UC.MiniStatus = value;
        }
      }
    }

    /// <summary>
    /// The icon takes the background of the screen the tank sits on.
    /// </summary>
    public void DeviceSetBGcolor() {
      TankStatus_UC.SetBackColor = BackColor;
    }

    private void TankStatus_UC_Click(object sender, EventArgs e) {
      base.OnClick(e);
    }

    // Controls
    private System.Windows.Forms.Label TankName_label;
    private EZPrinterCE.TankStatusIcon48x48_UC TankStatus_UC;
  }
}
