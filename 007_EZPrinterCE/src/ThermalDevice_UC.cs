using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE {
  /// <summary>
  /// A heater on the temperature screen: its thermometer status icon, the reading, the set point
  /// (not for a reading-only device such as the chamber) and its name below. DeviceUpdate takes
  /// all of them from the device's descriptor. A tap anywhere counts as a tap on the device.
  /// </summary>
  public class ThermalDevice_UC : UserControl {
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
      this.DeviceName_label = new System.Windows.Forms.Label();
      this.Reading_label = new System.Windows.Forms.Label();
      this.SetPoint_label = new System.Windows.Forms.Label();
      this.ThermalStatus_UC = new EZPrinterCE.ThermalStatusIcon30x48_UC();
      this.SuspendLayout();
      // 
      // DeviceName_label
      // 
      this.DeviceName_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.DeviceName_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.DeviceName_label.Location = new System.Drawing.Point(0, 58);
      this.DeviceName_label.Name = "DeviceName_label";
      this.DeviceName_label.Size = new System.Drawing.Size(77, 15);
      this.DeviceName_label.Text = "Device";
      this.DeviceName_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.DeviceName_label.Click += new System.EventHandler(this.Part_Click);
      // 
      // Reading_label
      // 
      this.Reading_label.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      this.Reading_label.Location = new System.Drawing.Point(32, 6);
      this.Reading_label.Name = "Reading_label";
      this.Reading_label.Size = new System.Drawing.Size(45, 20);
      this.Reading_label.Text = "--";
      this.Reading_label.Click += new System.EventHandler(this.Part_Click);
      // 
      // SetPoint_label
      // 
      this.SetPoint_label.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
      this.SetPoint_label.Location = new System.Drawing.Point(32, 28);
      this.SetPoint_label.Name = "SetPoint_label";
      this.SetPoint_label.Size = new System.Drawing.Size(45, 15);
      this.SetPoint_label.Text = "";
      this.SetPoint_label.Click += new System.EventHandler(this.Part_Click);
      // 
      // ThermalStatus_UC
      // 
      this.ThermalStatus_UC.BackColor = System.Drawing.Color.Ivory;
      this.ThermalStatus_UC.Location = new System.Drawing.Point(2, 1);
      this.ThermalStatus_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.Automatic;
      this.ThermalStatus_UC.Name = "ThermalStatus_UC";
      this.ThermalStatus_UC.Size = new System.Drawing.Size(30, 48);
      this.ThermalStatus_UC.TabIndex = 1;
      this.ThermalStatus_UC.Click += new System.EventHandler(this.Part_Click);
      // 
      // ThermalDevice_UC
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.BackColor = System.Drawing.Color.Ivory;
      this.Controls.Add(this.ThermalStatus_UC);
      this.Controls.Add(this.SetPoint_label);
      this.Controls.Add(this.Reading_label);
      this.Controls.Add(this.DeviceName_label);
      this.Name = "ThermalDevice_UC";
      this.Size = new System.Drawing.Size(77, 75);
      this.ResumeLayout(false);
    }
    #endregion

    /// <summary>
    /// A reading-only device shows no set point.
    /// </summary>
    public ThermalDevice_UC(bool readingOnly) {
      InitializeComponent();
      m_readingOnly = readingOnly;
      SetPoint_label.Visible = !readingOnly;
    }

    public string DeviceName {
      get { return DeviceName_label.Text; }
      set { DeviceName_label.Text = value; }
    }

    public bool DeviceNameVisible {
      get { return DeviceName_label.Visible; }
      set { DeviceName_label.Visible = value; }
    }

    /// <summary>
    /// Shows the descriptor's reading, set point and status. A comm fault wins; a device under
    /// control without a set point yet is unknown; then stabilizing, over and under the tolerance
    /// band, and out of the band with a set point too low for those checks.
    /// </summary>
    public void DeviceUpdate(ThermalDevices.ThermalDeviceDescriptor_t device) {
      ThermalStatusIcon30x48_UC.ThermalStatus_t status;
      if (device.GetCommFault()) {
        status = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultComm;
      } else if (device.GetControlActive() && (device.GetSetPt_degC() < 0)) {
        status = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalUnknown;
      } else if (device.GetStabilizing()) {
        status = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalStablization;
      } else if (device.GetOverTolerance()) {
        status = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultOver;
      } else if (device.GetUnderTolerance()) {
        status = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultUnder;
      } else if (device.GetOutOfTolerance()) {
        status = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalBeyondRange;
      } else {
        status = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalNormal;
      }
      ThermalStatus_UC.ThermalStatus = status;
      // Faults flash the icon's background.
      ThermalStatus_UC.WarningActive = (status == ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultComm)
                                       || (status == ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultOver)
                                       || (status == ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultUnder);

      string reading = device.GetCommFault() ? "--" : String.Format("{0}\u00b0C", device.GetReading_degC());
      if (Reading_label.Text != reading) {
        Reading_label.Text = reading;
      }
      if (!m_readingOnly) {
        string setPoint = (device.GetSetPt_degC() < 0) ? "Set --" : String.Format("Set {0}\u00b0C", device.GetSetPt_degC());
        if (SetPoint_label.Text != setPoint) {
          SetPoint_label.Text = setPoint;
        }
      }
    }

    private void Part_Click(object sender, EventArgs e) {
      base.OnClick(e);
    }

    private bool m_readingOnly;

    // Controls
    private System.Windows.Forms.Label DeviceName_label;
    private System.Windows.Forms.Label Reading_label;
    private System.Windows.Forms.Label SetPoint_label;
    private EZPrinterCE.ThermalStatusIcon30x48_UC ThermalStatus_UC;
  }
}
