using EZPrinterCE.Properties;
namespace EZPrinterCE
{
  partial class TankMaintPressureSystem_Form
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TankMaintPressureSystem_Form));
      this.Done_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
      this.UpdateTankProperties_timer = new System.Windows.Forms.Timer();
      this.imageFootprint_panel = new System.Windows.Forms.Panel();
      this.AddMaterial_panel = new System.Windows.Forms.Panel();
      this.ScanCrayonPackage_label = new System.Windows.Forms.Label();
      this.PlaceCrayonInTank_label = new System.Windows.Forms.Label();
      this.CoverBroken_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
      this.CrayonAdded_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
      this.separator_panel = new System.Windows.Forms.Panel();
      this.TankMaintenanceAction_panel = new System.Windows.Forms.Panel();
      this.AddMaterialBuild_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
      this.AddMaterialSupport_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
      this.OpenCover_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
      this.AddMaterial_panel.SuspendLayout();
      this.TankMaintenanceAction_panel.SuspendLayout();
      this.SuspendLayout();
      // 
      // UpdateTankProperties_timer
      // 
      this.UpdateTankProperties_timer.Interval = 250;
      this.UpdateTankProperties_timer.Tick += new System.EventHandler(this.UpdateTankProperties_timer_Tick);
      // 
      // imageFootprint_panel
      // 
      this.imageFootprint_panel.BackColor = System.Drawing.Color.Ivory;
      this.imageFootprint_panel.Location = new System.Drawing.Point(164, 14);
      this.imageFootprint_panel.Name = "imageFootprint_panel";
      this.imageFootprint_panel.Size = new System.Drawing.Size(158, 96);
      this.imageFootprint_panel.Visible = false;
      // 
      // AddMaterial_panel
      // 
      this.AddMaterial_panel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.AddMaterial_panel.BackColor = System.Drawing.Color.Ivory;
      this.AddMaterial_panel.Controls.Add(this.ScanCrayonPackage_label);
      this.AddMaterial_panel.Controls.Add(this.PlaceCrayonInTank_label);
      this.AddMaterial_panel.Controls.Add(this.CoverBroken_iconClickable_UC);
      this.AddMaterial_panel.Controls.Add(this.CrayonAdded_iconClickable_UC);
      this.AddMaterial_panel.Location = new System.Drawing.Point(53, 211);
      this.AddMaterial_panel.Name = "AddMaterial_panel";
      this.AddMaterial_panel.Size = new System.Drawing.Size(340, 80);
      this.AddMaterial_panel.Visible = false;
      // 
      // ScanCrayonPackage_label
      // 
      this.ScanCrayonPackage_label.Location = new System.Drawing.Point(42, 4);
      this.ScanCrayonPackage_label.Name = "ScanCrayonPackage_label";
      this.ScanCrayonPackage_label.Size = new System.Drawing.Size(257, 72);
      this.ScanCrayonPackage_label.Text = "Scan tag on crayon package using tag scanner connected to printer.";
      this.ScanCrayonPackage_label.Visible = false;
      // 
      // PlaceCrayonInTank_label
      // 
      this.PlaceCrayonInTank_label.Location = new System.Drawing.Point(3, 5);
      this.PlaceCrayonInTank_label.Name = "PlaceCrayonInTank_label";
      this.PlaceCrayonInTank_label.Size = new System.Drawing.Size(257, 72);
      this.PlaceCrayonInTank_label.Text = "Remove tank cap, place crayon into tank, replace cap, and close cover.  Then press" +
        " ready.";
      this.PlaceCrayonInTank_label.Visible = false;
      // 
      // CoverBroken_iconClickable_UC
      // 
      this.CoverBroken_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
      this.CoverBroken_iconClickable_UC.DisabledImage = null;
      this.CoverBroken_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("CoverBroken_iconClickable_UC.EnabledImage")));
      this.CoverBroken_iconClickable_UC.GrayscaleLevel = 3;
      this.CoverBroken_iconClickable_UC.IconName = "";
      this.CoverBroken_iconClickable_UC.IconNameVisible = true;
      this.CoverBroken_iconClickable_UC.Location = new System.Drawing.Point(138, 8);
      this.CoverBroken_iconClickable_UC.Name = "CoverBroken_iconClickable_UC";
      this.CoverBroken_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
      this.CoverBroken_iconClickable_UC.TabIndex = 99;
      this.CoverBroken_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
      this.CoverBroken_iconClickable_UC.Visible = false;
      this.CoverBroken_iconClickable_UC.Click += new System.EventHandler(this.CoverBroken_iconClickable_UC_Click);
      // 
      // CrayonAdded_iconClickable_UC
      // 
      this.CrayonAdded_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
      this.CrayonAdded_iconClickable_UC.DisabledImage = ((System.Drawing.Image)(resources.GetObject("CrayonAdded_iconClickable_UC.DisabledImage")));
      this.CrayonAdded_iconClickable_UC.Enabled = false;
      this.CrayonAdded_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("CrayonAdded_iconClickable_UC.EnabledImage")));
      this.CrayonAdded_iconClickable_UC.GrayscaleLevel = 3;
      this.CrayonAdded_iconClickable_UC.IconName = "Ready";
      this.CrayonAdded_iconClickable_UC.IconNameVisible = true;
      this.CrayonAdded_iconClickable_UC.Location = new System.Drawing.Point(265, 5);
      this.CrayonAdded_iconClickable_UC.Name = "CrayonAdded_iconClickable_UC";
      this.CrayonAdded_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
      this.CrayonAdded_iconClickable_UC.TabIndex = 37;
      this.CrayonAdded_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
      this.CrayonAdded_iconClickable_UC.Click += new System.EventHandler(this.CrayonAdded_iconClickable_UC_Click);
      // 
      // separator_panel
      // 
      this.separator_panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.separator_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
      this.separator_panel.Location = new System.Drawing.Point(10, 147);
      this.separator_panel.Name = "separator_panel";
      this.separator_panel.Size = new System.Drawing.Size(420, 2);
      // 
      // TankMaintenanceAction_panel
      // 
      this.TankMaintenanceAction_panel.BackColor = System.Drawing.Color.Ivory;
      this.TankMaintenanceAction_panel.Controls.Add(this.AddMaterialBuild_iconClickable_UC);
      this.TankMaintenanceAction_panel.Controls.Add(this.AddMaterialSupport_iconClickable_UC);
      this.TankMaintenanceAction_panel.Location = new System.Drawing.Point(91, 152);
      this.TankMaintenanceAction_panel.Name = "TankMaintenanceAction_panel";
      this.TankMaintenanceAction_panel.Size = new System.Drawing.Size(340, 80);
      // 
      // AddMaterialBuild_iconClickable_UC
      // 
      this.AddMaterialBuild_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
      this.AddMaterialBuild_iconClickable_UC.DisabledImage = null;
      this.AddMaterialBuild_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("AddMaterialBuild_iconClickable_UC.EnabledImage")));
      this.AddMaterialBuild_iconClickable_UC.GrayscaleLevel = 3;
      this.AddMaterialBuild_iconClickable_UC.IconName = "Add Build";
      this.AddMaterialBuild_iconClickable_UC.IconNameVisible = true;
      this.AddMaterialBuild_iconClickable_UC.Location = new System.Drawing.Point(167, 8);
      this.AddMaterialBuild_iconClickable_UC.Name = "AddMaterialBuild_iconClickable_UC";
      this.AddMaterialBuild_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
      this.AddMaterialBuild_iconClickable_UC.TabIndex = 60;
      this.AddMaterialBuild_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
      this.AddMaterialBuild_iconClickable_UC.Click += new System.EventHandler(this.AddMaterialBuild_iconClickable_UC_Click);
      // 
      // AddMaterialSupport_iconClickable_UC
      // 
      this.AddMaterialSupport_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
      this.AddMaterialSupport_iconClickable_UC.DisabledImage = null;
      this.AddMaterialSupport_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("AddMaterialSupport_iconClickable_UC.EnabledImage")));
      this.AddMaterialSupport_iconClickable_UC.GrayscaleLevel = 3;
      this.AddMaterialSupport_iconClickable_UC.IconName = "Add Support";
      this.AddMaterialSupport_iconClickable_UC.IconNameVisible = true;
      this.AddMaterialSupport_iconClickable_UC.Location = new System.Drawing.Point(73, 8);
      this.AddMaterialSupport_iconClickable_UC.Name = "AddMaterialSupport_iconClickable_UC";
      this.AddMaterialSupport_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
      this.AddMaterialSupport_iconClickable_UC.TabIndex = 64;
      this.AddMaterialSupport_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
      this.AddMaterialSupport_iconClickable_UC.Click += new System.EventHandler(this.AddMaterialSupport_iconClickable_UC_Click);
      // 
      // OpenCover_iconClickable_UC
      // 
      this.OpenCover_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
      this.OpenCover_iconClickable_UC.DisabledImage = null;
      this.OpenCover_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("OpenCover_iconClickable_UC.EnabledImage")));
      this.OpenCover_iconClickable_UC.GrayscaleLevel = 3;
      this.OpenCover_iconClickable_UC.IconName = "Open";
      this.OpenCover_iconClickable_UC.IconNameVisible = true;
      this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(18, 168);
      this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
      this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
      this.OpenCover_iconClickable_UC.TabIndex = 65;
      this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
      this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
      // 
      // Done_iconClickable_UC
      // 
      this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
      this.Done_iconClickable_UC.DisabledImage = null;
      this.Done_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Done_iconClickable_UC.EnabledImage")));
      this.Done_iconClickable_UC.GrayscaleLevel = 3;
      this.Done_iconClickable_UC.IconName = "Done";
      this.Done_iconClickable_UC.IconNameVisible = true;
      this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
      this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
      this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
      this.Done_iconClickable_UC.TabIndex = 13;
      this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
      this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
      this.Done_iconClickable_UC.DoubleClick += new System.EventHandler(this.Done_iconClickable_UC_Click);
      // 
      // TankMaintPressureSystem_Form
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.Ivory;
      this.ClientSize = new System.Drawing.Size(438, 235);
      this.ControlBox = false;
      this.Controls.Add(this.imageFootprint_panel);
      this.Controls.Add(this.AddMaterial_panel);
      this.Controls.Add(this.TankMaintenanceAction_panel);
      this.Controls.Add(this.OpenCover_iconClickable_UC);
      this.Controls.Add(this.Done_iconClickable_UC);
      this.Controls.Add(this.separator_panel);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "TankMaintPressureSystem_Form";
      this.Text = "Tank Maintenance";
      this.Load += new System.EventHandler(this.TankMaintPressureSystem_Form_Load);
      this.AddMaterial_panel.ResumeLayout(false);
      this.TankMaintenanceAction_panel.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    #region Private Data Members
    private System.Windows.Forms.Timer UpdateTankProperties_timer;

    #region Device Interface Data

    private IconClickable_UC Done_iconClickable_UC;

    #endregion

    #endregion
    private System.Windows.Forms.Panel imageFootprint_panel;
    private IconClickable_UC AddMaterialBuild_iconClickable_UC;
    private System.Windows.Forms.Panel AddMaterial_panel;
    private System.Windows.Forms.Label PlaceCrayonInTank_label;
    private System.Windows.Forms.Panel separator_panel;
    private System.Windows.Forms.Panel TankMaintenanceAction_panel;
    private IconClickable_UC AddMaterialSupport_iconClickable_UC;
    private IconClickable_UC OpenCover_iconClickable_UC;
    private IconClickable_UC CoverBroken_iconClickable_UC;
    private IconClickable_UC CrayonAdded_iconClickable_UC;
    private System.Windows.Forms.Label ScanCrayonPackage_label;

  }
}
