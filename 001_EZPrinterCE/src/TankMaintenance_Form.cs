/*
 * Runs a maintenance dialog for one material tank: it shows a status picture and explanation, lets
 * the operator open the cover, calibrate the level against a dipstick reading and add material by
 * scanning a crayon package. A 250 ms timer drives everything by polling printer, thermal, tank
 * and tag-scanner state through EZPstatus, advancing an image-swap animation and re-enabling
 * icons. Click handlers only set up state such as the hieroglyphic step, the swap counter and the
 * re-enable countdowns, which the next timer tick acts on. Results come back by polling: scan
 * results through HandleScanResult, and notice forms through their Done flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;


namespace EZPrinterCE
{
/// <summary>
/// <para>
/// Handle all functions that maintain material tanks: add material, calibrate tank level
/// </para> 
/// </summary>
public class TankMaintenance_Form : Form {
  private System.ComponentModel.IContainer components;
  private IconClickable_UC Done_iconClickable_UC;
  private System.Windows.Forms.Label CalibrationTitle_label;
  /// <summary>
  /// Its 250 ms interval is the time base for every tick counter in this class, including the image
  /// swap period and the icon re-enable countdowns.
  /// </summary>
  private System.Windows.Forms.Timer UpdateTankProperties_timer;
  private System.Windows.Forms.Panel DepthCalibration_panel;
  private System.Windows.Forms.RadioButton UnitsSelect_cm_Button;
  private System.Windows.Forms.RadioButton UnitsSelect_in_Button;
  private TankDevice_UC tankStatusIcon_tankDevice_UC;
  /// <summary>
  /// Kept invisible; only its Left and Top are read, as the spot where OnPaint draws the current
  /// status picture.
  /// </summary>
  private System.Windows.Forms.Panel imageFootprint_panel;
  private IconClickable_UC TankLevelCalibration_iconClickable_UC;
  private IconClickable_UC AddMaterialBuild_iconClickable_UC;
  private System.Windows.Forms.Panel AddMaterial_panel;
  private System.Windows.Forms.Label PlaceCrayonInTank_label;
  private System.Windows.Forms.Label MaterialDepthDebug_label;
  private System.Windows.Forms.Panel separator_panel;
  private System.Windows.Forms.Panel TankMaintenanceAction_panel;
  private IconClickable_UC AddMaterialSupport_iconClickable_UC;
  private UserEntry_UC MeasuredTankDepth_UserEntry_UC;
  private IconClickable_UC OpenCover_iconClickable_UC;
  private System.Windows.Forms.Label MeasuredTankDepthTitle_label;
  private System.Windows.Forms.Label TankExplanation_label;
  private IconClickable_UC CoverBroken_iconClickable_UC;
  private IconClickable_UC CrayonAdded_iconClickable_UC;
  private System.Windows.Forms.Label ScanCrayonPackage_label;

  /// <summary>
  /// Captures the status object, the tank list and the chosen tank, loads the picture table and
  /// centres the form on the primary screen. Controls are laid out and filled in later, in the Load
  /// handler.
  /// </summary>
  public TankMaintenance_Form( EZPstatus EZPstatus,
                               TankDevices.TankDeviceDescriptor whichTank ) {
    InitializeComponent();
    m_EZPstatus = EZPstatus;
    m_tankDevices = m_EZPstatus.GetTankDevices();
    m_whichTank = whichTank;
    m_whichMaterialKind = m_whichTank.GetMaterialKind();

    // m_images starts null for every new form, so each instance builds its own table of 15
    // pictures, indexed by the c_ constants below.
    if( m_images == null ) {
      m_images = new Image[c_imageCount];
      m_images[         c_TankStatusUnknown ] = EZPrinterCE.Properties.Resources.TankNeutral_48X48;
      m_images[                 c_AllIsWell ] = EZPrinterCE.Properties.Resources.Unit_Chk_158X96;
      m_images[                 c_TankBuild ] = EZPrinterCE.Properties.Resources.TankBlu_Cvr_158x96;
      m_images[               c_TankSupport ] = EZPrinterCE.Properties.Resources.TankRed_Cvr_158x96;
      m_images[             c_DipStickBuild ] = EZPrinterCE.Properties.Resources.TankBluDipStick_158x96;
      m_images[           c_DipStickSupport ] = EZPrinterCE.Properties.Resources.TankRedDipStick_158x96;
      m_images[          c_AddMaterialBuild ] = EZPrinterCE.Properties.Resources.Tanks_MaterialAddBlu_158X96;
      m_images[        c_AddMaterialSupport ] = EZPrinterCE.Properties.Resources.Tanks_MaterialAddRed_158X96;
      m_images[                c_CloseCover ] = EZPrinterCE.Properties.Resources.Cover_UserClose_158x96;
      m_images[       c_NotAtTemperatureBld ] = EZPrinterCE.Properties.Resources.TankBlu_NotAtTemperature_158x96;
      m_images[       c_NotAtTemperatureSpt ] = EZPrinterCE.Properties.Resources.TankRed_NotAtTemperature_158x96;
      m_images[        c_CoverOpenFailed   ] = EZPrinterCE.Properties.Resources.Cover_UnableToOpen_158X96;
      m_images[    c_ManualInterventionBuild   ] = EZPrinterCE.Properties.Resources.TankBlu_UserIntervention_158x96;
      m_images[  c_ManualInterventionSupport   ] = EZPrinterCE.Properties.Resources.TankRed_UserIntervention_158x96;
      m_images[     c_ScanCrayonPackage     ] = EZPrinterCE.Properties.Resources.ScanCrayonPkg_158x96;

    }

    Point parentLoc = m_EZPstatus.GetPrimaryScreenLocation();
    Size parentSize = m_EZPstatus.GetPrimaryScreenSize();

    // Centres the form on the primary screen. For example, a screen 800 wide at X 0 with this form
    // 438 wide gives X = (800 - 438) / 2 = 181.
    Location = new Point( parentLoc.X + ( parentSize.Width  - Width  ) / 2, 
                          parentLoc.Y + ( parentSize.Height - Height ) / 2 );
  }

  /// <summary>
  /// Picture indices into m_images; c_NoImage (-1) fails the range check in OnPaint, so nothing is
  /// drawn for that step and a blank frame appears in the animation.
  /// </summary>
  private const int c_NoImage                  = -1;
  private const int c_TankStatusUnknown        =  0;
  private const int c_AllIsWell                =  1;
  private const int c_TankBuild                =  2;
  private const int c_TankSupport              =  3;
  private const int c_DipStickBuild            =  4;
  private const int c_DipStickSupport          =  5;
  private const int c_AddMaterialBuild         =  6;
  private const int c_AddMaterialSupport       =  7;
  private const int c_CloseCover               =  8;
  private const int c_NotAtTemperatureBld      =  9;
  private const int c_NotAtTemperatureSpt      = 10;
  private const int c_CoverOpenFailed          = 11;
  private const int c_ManualInterventionBuild  = 12;
  private const int c_ManualInterventionSupport= 13;
  private const int c_ScanCrayonPackage        = 14;
  private const int c_imageCount               = 15;
  /// <summary>
  /// Base step numbers for the three add-material animations. Each sequence runs base+1, base+2 and
  /// so on, then resets to its base, so the values must stay at least 10 apart.
  /// </summary>
  private const int c_scanPackageFirstStep     = 10;
  private const int c_buildMaterialFirstStep   = 20;
  private const int c_supportMaterialFirstStep = 30;

  /// <summary>
  /// Picture currently chosen for OnPaint; m_imageIndexLast holds the last value that triggered
  /// Invalidate, so the form repaints only when the choice changes.
  /// </summary>
  private int  m_imageIndex      = c_AllIsWell;
  private int  m_imageIndexLast  = c_NoImage;

  /// <summary>
  /// Indexed by the integer value of the tank's material kind, so that value must fall within these
  /// four entries.
  /// </summary>
  private string[] m_materialStr = new string[] { "unknown", "unspecified", "build", "support" };
  /// <summary>
  /// Cap on stored credits: the Add handlers refuse to start a scan when the printer already holds
  /// this many credits of the tank's kind.
  /// </summary>
  private const uint m_maxCreditsPerTank3Z = 5;

  private EZPstatus m_EZPstatus;
  private TankDevices m_tankDevices;
  private TankDevices.TankDeviceDescriptor m_whichTank;

  private MaterialKind_t m_whichMaterialKind;

  /// <summary>
  /// -1 means the picture is chosen from live state. Zero or more counts timer ticks toward the
  /// next animation frame, and a swap happens once it reaches 1000 / Interval (4 ticks at 250 ms).
  /// </summary>
  private int m_bigPictureSwapCounter   = -1;
  /// <summary>
  /// Current step of the add-material picture sequence (10s scan, 20s build, 30s support). Any
  /// value outside those cases ends the animation at the next swap.
  /// </summary>
  private int m_addMaterialHieroglyphicIndex = -1;
  /// <summary>
  /// True from an Add click until the operator dismisses the scan-failed or credit-added notice.
  /// While set, the tank icon shows UserIntervention, and the explanation label and Done icon are
  /// hidden or disabled.
  /// </summary>
  private bool m_addMaterialUserInteractionRequired = false;
  /// <summary>
  /// Set after a successful scan. The timer then enables the Ready icon once the cover reports
  /// closed.
  /// </summary>
  private bool m_awaitingCoverClosed = false;

  /// <summary>
  /// Tick countdown before the Open Cover icon's enabled state is recomputed. It is decremented
  /// while zero or more, so it comes to rest at -1.
  /// </summary>
  private int     m_iconReenableTimer    = 0;
  /// <summary>
  /// Tick countdown that keeps the Add icons disabled after a crayon is added. It is set to 7200
  /// ticks, which is 30 minutes at 250 ms.
  /// </summary>
  private int     m_addIconReenableTimer = 0;
  private bool    m_unitsInches          = false;
  /// <summary>
  /// Full tank height in thousandths of an inch, read on Load. It sets the upper limit of the depth
  /// entry in both units.
  /// </summary>
  private int     m_maxDepth_mils        = 0;

  /// <summary>
  /// Passed by ref to GetDirtyData, which uses it to report whether tank data changed since this
  /// form last asked.
  /// </summary>
  private UInt32  m_dirtyDataCount       = 0;
  /// <summary>
  /// Re-entry guard for the timer handler; a tick that arrives while one is still running only
  /// bumps m_updateTimerMultipleHitCount.
  /// </summary>
  private bool    m_timerTickActive      = false;
  private UInt32  m_updateTimerMultipleHitCount = 0;

  /// <summary>
  /// Filled in place by GetScanResult. It is kept after a successful scan so the Ready handler can
  /// report the package's updated crayon count.
  /// </summary>
  private EZPDatastore.RfidTagScanResult m_lastScanResult = new EZPDatastore.RfidTagScanResult();
  /// <summary>
  /// Non-null while a scan-failure notice is open. HandleScanResult skips all scan polling until
  /// that notice's Done icon is pressed.
  /// </summary>
  private UserNotice_Form m_scanFailed_Form   = null;
  /// <summary>
  /// Non-null while the credit-added notice is open. UpdateAllData clears the add-material state
  /// when its Done icon is pressed.
  /// </summary>
  private UserNotice_Form m_crayonAdded_Form  = null;

  /// <summary>
  /// Last text written to the explanation label, compared each tick so the label is set only when
  /// the text changes.
  /// </summary>
  private string m_explanationText        = "";

  private Image[] m_images = null;
  string m_exceptionMessage = null;
  private bool m_ownedBySystemStateForm = false;

  /// <summary>
  /// Releases the picture table through MyDispose, together with the designer components, only when
  /// disposing and components is non-null.
  /// </summary>
  protected override void Dispose( bool disposing ) {
    if( disposing && (components != null) ) {
      MyDispose();
      components.Dispose();
    }

    base.Dispose( disposing );
  }

  /// <summary>
  /// Disposes each non-null picture in the table, skipping the whole loop if the table was never
  /// built.
  /// </summary>
  private void MyDispose() {
    if( m_images != null ) {
      foreach( Image image in m_images ) {
        if( image != null ) {
          image.Dispose();
        }
      }
    }
  }

  /// <summary>
  /// Designer layout. The calibration and add-material panels start hidden, and the Load handler
  /// stacks them over the action panel. The Done icon handles both Click and DoubleClick.
  /// </summary>
  private void InitializeComponent() {
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TankMaintenance_Form));
    this.CalibrationTitle_label = new System.Windows.Forms.Label();
    this.UpdateTankProperties_timer = new System.Windows.Forms.Timer();
    this.DepthCalibration_panel = new System.Windows.Forms.Panel();
    this.MeasuredTankDepth_UserEntry_UC = new EZPrinterCE.UserEntry_UC();
    this.MeasuredTankDepthTitle_label = new System.Windows.Forms.Label();
    this.UnitsSelect_cm_Button = new System.Windows.Forms.RadioButton();
    this.UnitsSelect_in_Button = new System.Windows.Forms.RadioButton();
    this.AddMaterial_panel = new System.Windows.Forms.Panel();
    this.ScanCrayonPackage_label = new System.Windows.Forms.Label();
    this.PlaceCrayonInTank_label = new System.Windows.Forms.Label();
    this.CoverBroken_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
    this.CrayonAdded_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
    this.imageFootprint_panel = new System.Windows.Forms.Panel();
    this.MaterialDepthDebug_label = new System.Windows.Forms.Label();
    this.separator_panel = new System.Windows.Forms.Panel();
    this.TankMaintenanceAction_panel = new System.Windows.Forms.Panel();
    this.TankLevelCalibration_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
    this.AddMaterialBuild_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
    this.AddMaterialSupport_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
    this.TankExplanation_label = new System.Windows.Forms.Label();
    this.OpenCover_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
    this.tankStatusIcon_tankDevice_UC = new EZPrinterCE.TankDevice_UC();
    this.Done_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
    this.DepthCalibration_panel.SuspendLayout();
    this.AddMaterial_panel.SuspendLayout();
    this.TankMaintenanceAction_panel.SuspendLayout();
    this.SuspendLayout();
    // 
    // CalibrationTitle_label
    // 
    this.CalibrationTitle_label.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
    this.CalibrationTitle_label.Location = new System.Drawing.Point(8, 3);
    this.CalibrationTitle_label.Name = "CalibrationTitle_label";
    this.CalibrationTitle_label.Size = new System.Drawing.Size(109, 20);
    this.CalibrationTitle_label.Text = "Calibration";
    // 
    // UpdateTankProperties_timer
    // 
    this.UpdateTankProperties_timer.Interval = 250;
    this.UpdateTankProperties_timer.Tick += new System.EventHandler(this.UpdateTankProperties_timer_Tick);
    // 
    // DepthCalibration_panel
    // 
    this.DepthCalibration_panel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
    this.DepthCalibration_panel.BackColor = System.Drawing.Color.Ivory;
    this.DepthCalibration_panel.Controls.Add(this.MeasuredTankDepth_UserEntry_UC);
    this.DepthCalibration_panel.Controls.Add(this.MeasuredTankDepthTitle_label);
    this.DepthCalibration_panel.Controls.Add(this.UnitsSelect_cm_Button);
    this.DepthCalibration_panel.Controls.Add(this.UnitsSelect_in_Button);
    this.DepthCalibration_panel.Controls.Add(this.CalibrationTitle_label);
    this.DepthCalibration_panel.Location = new System.Drawing.Point(69, 185);
    this.DepthCalibration_panel.Name = "DepthCalibration_panel";
    this.DepthCalibration_panel.Size = new System.Drawing.Size(347, 80);
    this.DepthCalibration_panel.Visible = false;
    // 
    // MeasuredTankDepth_UserEntry_UC
    // 
    this.MeasuredTankDepth_UserEntry_UC.BackColor = System.Drawing.Color.Ivory;
    this.MeasuredTankDepth_UserEntry_UC.ImpliedDecimalPt = true;
    this.MeasuredTankDepth_UserEntry_UC.InitValue = 0;
    this.MeasuredTankDepth_UserEntry_UC.Location = new System.Drawing.Point(138, 5);
    this.MeasuredTankDepth_UserEntry_UC.Maximum = 100;
    this.MeasuredTankDepth_UserEntry_UC.Minimum = 0;
    this.MeasuredTankDepth_UserEntry_UC.Name = "MeasuredTankDepth_UserEntry_UC";
    this.MeasuredTankDepth_UserEntry_UC.Size = new System.Drawing.Size(186, 70);
    this.MeasuredTankDepth_UserEntry_UC.TabIndex = 47;
    this.MeasuredTankDepth_UserEntry_UC.Units = "";
    // 
    // MeasuredTankDepthTitle_label
    // 
    this.MeasuredTankDepthTitle_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
    this.MeasuredTankDepthTitle_label.Location = new System.Drawing.Point(15, 33);
    this.MeasuredTankDepthTitle_label.Name = "MeasuredTankDepthTitle_label";
    this.MeasuredTankDepthTitle_label.Size = new System.Drawing.Size(118, 19);
    this.MeasuredTankDepthTitle_label.Text = "Measured Depth:";
    this.MeasuredTankDepthTitle_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
    // 
    // UnitsSelect_cm_Button
    // 
    this.UnitsSelect_cm_Button.Location = new System.Drawing.Point(84, 55);
    this.UnitsSelect_cm_Button.Name = "UnitsSelect_cm_Button";
    this.UnitsSelect_cm_Button.Size = new System.Drawing.Size(50, 20);
    this.UnitsSelect_cm_Button.TabIndex = 44;
    this.UnitsSelect_cm_Button.TabStop = false;
    this.UnitsSelect_cm_Button.Text = "cm";
    this.UnitsSelect_cm_Button.CheckedChanged += new System.EventHandler(this.UnitsSelect_cm_Button_CheckedChanged);
    // 
    // UnitsSelect_in_Button
    // 
    this.UnitsSelect_in_Button.Location = new System.Drawing.Point(16, 55);
    this.UnitsSelect_in_Button.Name = "UnitsSelect_in_Button";
    this.UnitsSelect_in_Button.Size = new System.Drawing.Size(50, 20);
    this.UnitsSelect_in_Button.TabIndex = 43;
    this.UnitsSelect_in_Button.TabStop = false;
    this.UnitsSelect_in_Button.Text = "inch";
    this.UnitsSelect_in_Button.CheckedChanged += new System.EventHandler(this.UnitsSelect_in_Button_CheckedChanged);
    // 
    // AddMaterial_panel
    // 
    this.AddMaterial_panel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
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
    // imageFootprint_panel
    // 
    this.imageFootprint_panel.BackColor = System.Drawing.Color.Ivory;
    this.imageFootprint_panel.Location = new System.Drawing.Point(164, 14);
    this.imageFootprint_panel.Name = "imageFootprint_panel";
    this.imageFootprint_panel.Size = new System.Drawing.Size(158, 96);
    this.imageFootprint_panel.Visible = false;
    // 
    // MaterialDepthDebug_label
    // 
    this.MaterialDepthDebug_label.Location = new System.Drawing.Point(329, 93);
    this.MaterialDepthDebug_label.Name = "MaterialDepthDebug_label";
    this.MaterialDepthDebug_label.Size = new System.Drawing.Size(97, 20);
    this.MaterialDepthDebug_label.Text = "(quantity)";
    this.MaterialDepthDebug_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
    this.MaterialDepthDebug_label.Visible = false;
    // 
    // separator_panel
    // 
    this.separator_panel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
    this.separator_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
    this.separator_panel.Location = new System.Drawing.Point(10, 147);
    this.separator_panel.Name = "separator_panel";
    this.separator_panel.Size = new System.Drawing.Size(420, 2);
    // 
    // TankMaintenanceAction_panel
    // 
    this.TankMaintenanceAction_panel.BackColor = System.Drawing.Color.Ivory;
    this.TankMaintenanceAction_panel.Controls.Add(this.TankLevelCalibration_iconClickable_UC);
    this.TankMaintenanceAction_panel.Controls.Add(this.AddMaterialBuild_iconClickable_UC);
    this.TankMaintenanceAction_panel.Controls.Add(this.AddMaterialSupport_iconClickable_UC);
    this.TankMaintenanceAction_panel.Location = new System.Drawing.Point(91, 152);
    this.TankMaintenanceAction_panel.Name = "TankMaintenanceAction_panel";
    this.TankMaintenanceAction_panel.Size = new System.Drawing.Size(340, 80);
    // 
    // TankLevelCalibration_iconClickable_UC
    // 
    this.TankLevelCalibration_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
    this.TankLevelCalibration_iconClickable_UC.DisabledImage = null;
    this.TankLevelCalibration_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("TankLevelCalibration_iconClickable_UC.EnabledImage")));
    this.TankLevelCalibration_iconClickable_UC.GrayscaleLevel = 3;
    this.TankLevelCalibration_iconClickable_UC.IconName = "Calibrate";
    this.TankLevelCalibration_iconClickable_UC.IconNameVisible = true;
    this.TankLevelCalibration_iconClickable_UC.Location = new System.Drawing.Point(236, 9);
    this.TankLevelCalibration_iconClickable_UC.Name = "TankLevelCalibration_iconClickable_UC";
    this.TankLevelCalibration_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
    this.TankLevelCalibration_iconClickable_UC.TabIndex = 59;
    this.TankLevelCalibration_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
    this.TankLevelCalibration_iconClickable_UC.Click += new System.EventHandler(this.TankLevelCalibration_iconClickable_UC_Click);
    // 
    // AddMaterialBuild_iconClickable_UC
    // 
    this.AddMaterialBuild_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
    this.AddMaterialBuild_iconClickable_UC.DisabledImage = null;
    this.AddMaterialBuild_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("AddMaterialBuild_iconClickable_UC.EnabledImage")));
    this.AddMaterialBuild_iconClickable_UC.GrayscaleLevel = 3;
    this.AddMaterialBuild_iconClickable_UC.IconName = "Add";
    this.AddMaterialBuild_iconClickable_UC.IconNameVisible = true;
    this.AddMaterialBuild_iconClickable_UC.Location = new System.Drawing.Point(130, 9);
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
    this.AddMaterialSupport_iconClickable_UC.IconName = "Add";
    this.AddMaterialSupport_iconClickable_UC.IconNameVisible = true;
    this.AddMaterialSupport_iconClickable_UC.Location = new System.Drawing.Point(166, 6);
    this.AddMaterialSupport_iconClickable_UC.Name = "AddMaterialSupport_iconClickable_UC";
    this.AddMaterialSupport_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
    this.AddMaterialSupport_iconClickable_UC.TabIndex = 64;
    this.AddMaterialSupport_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
    this.AddMaterialSupport_iconClickable_UC.Click += new System.EventHandler(this.AddMaterialSupport_iconClickable_UC_Click);
    // 
    // TankExplanation_label
    // 
    this.TankExplanation_label.BackColor = System.Drawing.Color.Ivory;
    this.TankExplanation_label.Location = new System.Drawing.Point(69, 114);
    this.TankExplanation_label.Name = "TankExplanation_label";
    this.TankExplanation_label.Size = new System.Drawing.Size(366, 31);
    this.TankExplanation_label.Text = "tank explanation text";
    this.TankExplanation_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
    // 
    // OpenCover_iconClickable_UC
    // 
    this.OpenCover_iconClickable_UC.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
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
    // tankStatusIcon_tankDevice_UC
    // 
    this.tankStatusIcon_tankDevice_UC.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
    this.tankStatusIcon_tankDevice_UC.BackColor = System.Drawing.Color.Ivory;
    this.tankStatusIcon_tankDevice_UC.DeviceName = "Tank-Name";
    this.tankStatusIcon_tankDevice_UC.DeviceNameVisible = false;
    this.tankStatusIcon_tankDevice_UC.Location = new System.Drawing.Point(362, 4);
    this.tankStatusIcon_tankDevice_UC.MaterialKind = EZPrinterCE.MaterialKind_t.UnspecifiedMaterial;
    this.tankStatusIcon_tankDevice_UC.Name = "tankStatusIcon_tankDevice_UC";
    this.tankStatusIcon_tankDevice_UC.Size = new System.Drawing.Size(73, 86);
    this.tankStatusIcon_tankDevice_UC.StatusIcon = EZPrinterCE.MiniStatus_UC.MiniStatus_t.Automatic;
    this.tankStatusIcon_tankDevice_UC.TabIndex = 20;
    this.tankStatusIcon_tankDevice_UC.TankLevel = EZPrinterCE.TankDevices.MaterialLevel_t.LevelOK;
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
    this.Done_iconClickable_UC.DoubleClick += new System.EventHandler(this.Done_iconClickable_UC_Click);
    this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
    // 
    // TankMaintenance_Form
    // 
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
    this.BackColor = System.Drawing.Color.Ivory;
    this.ClientSize = new System.Drawing.Size(438, 235);
    this.ControlBox = false;
    this.Controls.Add(this.imageFootprint_panel);
    this.Controls.Add(this.TankExplanation_label);
    this.Controls.Add(this.AddMaterial_panel);
    this.Controls.Add(this.DepthCalibration_panel);
    this.Controls.Add(this.TankMaintenanceAction_panel);
    this.Controls.Add(this.OpenCover_iconClickable_UC);
    this.Controls.Add(this.MaterialDepthDebug_label);
    this.Controls.Add(this.tankStatusIcon_tankDevice_UC);
    this.Controls.Add(this.Done_iconClickable_UC);
    this.Controls.Add(this.separator_panel);
    this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.Name = "TankMaintenance_Form";
    this.Text = "Tank Maintenance";
    this.Load += new System.EventHandler(this.TankMaintenance_Form_Load);
    this.DepthCalibration_panel.ResumeLayout(false);
    this.AddMaterial_panel.ResumeLayout(false);
    this.TankMaintenanceAction_panel.ResumeLayout(false);
    this.ResumeLayout(false);
  }

  /// <summary>
  /// Finishes setup once controls exist. It stacks overlapping panels and icons, picks the
  /// material-specific icon and picture, sets inch units and depth limits, then runs one full
  /// update before starting the timer, so the first frame is already correct.
  /// </summary>
  private void TankMaintenance_Form_Load(object sender, EventArgs e) {
    SuspendLayout();

    // Read before the depth entry's Maximum is set below, since that limit is derived from it.
    m_maxDepth_mils = m_whichTank.GetTankHeightFull_mils();

    // The Cover Broken icon sits exactly over the Ready icon. Ready is sent to the back, so Cover
    // Broken covers it whenever visible.
    CoverBroken_iconClickable_UC.Location            = CrayonAdded_iconClickable_UC.Location;
    CrayonAdded_iconClickable_UC.SendToBack();

    // Both task panels share the action panel's position. Which one shows is controlled by Visible
    // and BringToFront in the click handlers.
    AddMaterial_panel.Location                       = TankMaintenanceAction_panel.Location;
    DepthCalibration_panel.Location                  = TankMaintenanceAction_panel.Location;
    AddMaterialSupport_iconClickable_UC.Location     = AddMaterialBuild_iconClickable_UC.Location;
    ScanCrayonPackage_label.Location                 = PlaceCrayonInTank_label.Location;

    tankStatusIcon_tankDevice_UC.DeviceSetBGcolor();
    tankStatusIcon_tankDevice_UC.StatusIcon          = MiniStatus_UC.MiniStatus_t.Automatic;
    tankStatusIcon_tankDevice_UC.DeviceName          = m_whichTank.GetName();

    bool visible = true;
    // Only the Add icon matching the tank's kind is shown. An unspecified kind leaves both Add
    // icons at their designer visibility, and UpdateAllData disables them.
    switch( m_whichMaterialKind ) {
      case MaterialKind_t.BuildMaterial:
        m_imageIndex                                       = c_TankBuild;
        tankStatusIcon_tankDevice_UC.MaterialKind          = MaterialKind_t.BuildMaterial;
        AddMaterialBuild_iconClickable_UC.Visible          = visible;
        AddMaterialSupport_iconClickable_UC.Visible        = false;
        break;
      case MaterialKind_t.SupportMaterial:
        m_imageIndex                                       = c_TankSupport;
        tankStatusIcon_tankDevice_UC.MaterialKind          = MaterialKind_t.SupportMaterial;
        AddMaterialSupport_iconClickable_UC.Visible        = visible;
        AddMaterialBuild_iconClickable_UC.Visible          = false;
        break;
      default:
        m_imageIndex = c_TankStatusUnknown;
        tankStatusIcon_tankDevice_UC.MaterialKind          = MaterialKind_t.UnspecifiedMaterial;
        break;
    }

    TankExplanation_label.Text                             = "";

    CoverBroken_iconClickable_UC.Visible                   = false;
    // The raw depth readout is shown only in engineering mode, matching the condition under which
    // UpdateAllData refreshes it.
    MaterialDepthDebug_label.Visible                       = m_EZPstatus.GetPrinterStatus().GetEngineeringMode();

    // m_unitsInches is set before the radio buttons are checked, so the inch handler sees no
    // change and skips its recalculation.
    m_unitsInches                                          = true;
    UnitsSelect_in_Button.Checked                          = m_unitsInches;
    UnitsSelect_cm_Button.Checked                          = !m_unitsInches;
    // Calibration is offered only for tanks whose level is measured with a capacitive rod.
    TankLevelCalibration_iconClickable_UC.Visible          = m_tankDevices.GetLevelDetectionMethod( m_whichMaterialKind ) == TankDevices.LevelDetectionMethod_t.LDM_CapacitiveRod;

    MeasuredTankDepth_UserEntry_UC.Units            = m_unitsInches ? "in" : "cm";
    MeasuredTankDepth_UserEntry_UC.ImpliedDecimalPt = true;
    MeasuredTankDepth_UserEntry_UC.Minimum          = 0;
    // The entry uses an implied decimal point, so values are tenths of an inch. For example, 4000
    // mils / 100 = 40, shown as 4.0 in.
    MeasuredTankDepth_UserEntry_UC.Maximum          = ( m_maxDepth_mils / 100 );
    // Registers the handler that turns a confirmed depth entry into a calibration command.
    MeasuredTankDepth_UserEntry_UC.SetUserEnteredValueCallback( new UserEntry_UC.UserValueCallback( TankDepth_UserEnteredValue ) );

    m_awaitingCoverClosed = false;

    // The first update runs while layout is suspended, so the initial picture, text and icon
    // states appear before the timer starts.
    UpdateAllData();
    UpdateTankProperties_timer.Enabled = true;
    ResumeLayout();
  }
 
  /// <summary>
  /// Flag kept for callers; this class only stores it.
  /// </summary>
  public bool OwnedBySystemStateForm {
    get { return(  m_ownedBySystemStateForm ); } set{ m_ownedBySystemStateForm = value; }
  }

  /// <summary>
  /// Stops the timer first, so no tick runs against a form that is being closed and disposed.
  /// </summary>
  public void CloseOutForm() {
    UpdateTankProperties_timer.Enabled = false;
    Close();
    Dispose();
  }

  /// <summary>
  /// Chooses m_imageIndex. When no animation is running, it uses live state in priority order: tank
  /// fault, then cover failed to open, then not at temperature, then dipstick or plain tank view.
  /// During add-material it advances the picture sequence once per swap period.
  /// </summary>
  private void UserInstructionPictureHandling() {
    // if we're in normal update state, select the appropriate background graphic
    if( m_bigPictureSwapCounter < 0 ) {
      // Read once up front; the not-at-temperature branch and the default view both depend on it.
      bool ready = TankAtTemp();
      bool dipstickCalActive;

      if( m_tankDevices.GetTankFaultActive( m_whichMaterialKind ) ) {
        switch( m_whichMaterialKind ) {
          case MaterialKind_t.BuildMaterial:   m_imageIndex = c_ManualInterventionBuild;        break;
          case MaterialKind_t.SupportMaterial: m_imageIndex = c_ManualInterventionSupport;      break;
          default:                             m_imageIndex = c_TankStatusUnknown;              break;
        }
      } else if( m_EZPstatus.GetPrinterStatus().GetCoverState() == PrinterStatus.CoverState_t.CoverFailedToOpen ) {
        m_imageIndex = c_CoverOpenFailed;
      } else if( !ready ) {
        switch( m_whichMaterialKind ) {
          case MaterialKind_t.BuildMaterial:   m_imageIndex = c_NotAtTemperatureBld;        break;
          case MaterialKind_t.SupportMaterial: m_imageIndex = c_NotAtTemperatureSpt;        break;
          default:                             m_imageIndex = c_TankStatusUnknown;          break;
        }
      } else {
        // A visible calibration panel means the operator is reading a dipstick, so the dipstick
        // picture replaces the plain tank picture.
        dipstickCalActive = DepthCalibration_panel.Visible;
        switch( m_whichMaterialKind ) {
          case MaterialKind_t.BuildMaterial:   m_imageIndex = dipstickCalActive ? c_DipStickBuild   : c_TankBuild;   break;
          case MaterialKind_t.SupportMaterial: m_imageIndex = dipstickCalActive ? c_DipStickSupport : c_TankSupport; break;
          default:                             m_imageIndex = c_TankStatusUnknown;                 break;
        }
      }
    }

    // if add-material sequence active, cycle through hieroglyphics for crayon package
    if( m_bigPictureSwapCounter >= (1000 / UpdateTankProperties_timer.Interval)) {
      // Counter values between 0 and one short of the swap period fall through both branches, so
      // the current frame stays on screen for the whole period.
      m_bigPictureSwapCounter = 0;
      // Pre-increment advances one frame. For build: 20 becomes 21 (add material), then 22 (close
      // cover), then 23 (blank), and 23 resets to 20, so the next swap starts again at 21. The
      // scan sequence holds 11 and resets to 10, so it shows one picture until a scan result
      // arrives.
      switch( ++m_addMaterialHieroglyphicIndex ) {
        // 10(s) scan package
        case( c_scanPackageFirstStep+1 ): 
          m_imageIndex                    = c_ScanCrayonPackage;
          m_addMaterialHieroglyphicIndex  = c_scanPackageFirstStep;
          break;
        // 20(s) build material =================================================================
        case (c_buildMaterialFirstStep+1):
          m_imageIndex                    = c_AddMaterialBuild;
          break;
        case( c_buildMaterialFirstStep+2 ):
          m_imageIndex                    = c_CloseCover;
          break;
        case( c_buildMaterialFirstStep+3 ): 
          m_imageIndex                    = c_NoImage;
          m_addMaterialHieroglyphicIndex  = c_buildMaterialFirstStep;
          break;
        // 30(s) support material ===============================================================
        case( c_supportMaterialFirstStep+1 ): 
          m_imageIndex                    = c_AddMaterialSupport;
          break;
        case( c_supportMaterialFirstStep+2 ):
          m_imageIndex                    = c_CloseCover;
          break;
        case( c_supportMaterialFirstStep+3 ): 
          m_imageIndex                    = c_NoImage;
          m_addMaterialHieroglyphicIndex  = c_supportMaterialFirstStep;
          break;
        // Reached after index is set to -1 by a dismissed notice (which increments to 0) or by an
        // unknown material. Both counters are set to -1, so the next update goes back to live
        // picture selection.
        default:
          m_addMaterialHieroglyphicIndex  = -1;
          m_bigPictureSwapCounter         = -1;
          break;
      }
    }
  }

  /// <summary>
  /// With one shared heater, readiness comes from the shared tank reading. Otherwise it comes from
  /// the build or support heater, and an unspecified kind gives false.
  /// </summary>
  private bool TankAtTemp() {
    bool temperatureReady = false;
    if( m_EZPstatus.GetThermalDevices().IsSingleHeaterForAllTanks ) {
      temperatureReady = m_EZPstatus.GetThermalDevices().MaterialTanks.GetTempReady();
    } else {
      switch( m_whichMaterialKind ) {
        case MaterialKind_t.BuildMaterial:
          temperatureReady = m_EZPstatus.GetThermalDevices().BuildTank.GetTempReady();
          break;
        case MaterialKind_t.SupportMaterial:
          temperatureReady = m_EZPstatus.GetThermalDevices().SupportTank.GetTempReady();
          break;
      }
    }
    return( temperatureReady );
  }

  // called during Timer Handler!! Don't call anything complicated!!
  private void HandleScanResult() {

    // first thing -- if we have tag scan-failed form, close it out when "Done" icon pressed
    if( m_scanFailed_Form != null ) {
      // While a failure notice is open, the scan device is not polled. Pressing its Done icon ends
      // the add-material attempt and hides the add panel, and the animation stops at the next
      // swap.
      if( m_scanFailed_Form.GetDoneIconPressed() ) {
        m_scanFailed_Form                                = null;
        m_addMaterialUserInteractionRequired             = false;
        m_addMaterialHieroglyphicIndex                   = -1;
        AddMaterial_panel.Visible                        = false;
      }
      return;
    }
    // else if tag scan result available..
    if( !m_EZPstatus.GetRfidTagScanDevice().GetScanResult( ref m_lastScanResult ) ) {
      // No result is ready yet, so polling tries again on the next tick.
      return;
    }
    // if tag scan result okay, prompt user to remove cover and add crayon package
    ScanCrayonPackage_label.Visible =false;
    // A successful scan switches the animation from the scan step to the material's add and
    // close-cover steps, restarts the swap counter, and starts watching for the cover to close.
    if( m_lastScanResult.m_resultCode == (int)EZPDatastore.RfidTagScanResult.ResultCode_t.Success ) {
      if( m_whichMaterialKind == MaterialKind_t.BuildMaterial ) {
        m_addMaterialHieroglyphicIndex                   = c_buildMaterialFirstStep;
      } else if( m_whichMaterialKind == MaterialKind_t.SupportMaterial ) {
        m_addMaterialHieroglyphicIndex                   = c_supportMaterialFirstStep;
      } else {
        // An unspecified material gets index -1, which the next swap turns into the default case,
        // ending the animation.
        m_addMaterialHieroglyphicIndex                  = -1;
      }
      m_bigPictureSwapCounter                          = 0;
      m_awaitingCoverClosed                            = true;
      PlaceCrayonInTank_label.Visible                  = true;
      return;
    }
    // scan result bad.. create a user notice and offer "Done" button to close out
    UserNotice_Form.NoticeKind_t noticeKind            = UserNotice_Form.NoticeKind_t.None;
    string                       noticeProxyMessage    = null;
    switch( m_lastScanResult.m_resultCode ) {
      case( (int)EZPDatastore.RfidTagScanResult.ResultCode_t.TimeoutOccurred ):
        noticeKind                                       = UserNotice_Form.NoticeKind_t.RfidTagScanFailed;
        noticeProxyMessage                               = "Scan request has timed out.";  break;
      case( (int)EZPDatastore.RfidTagScanResult.ResultCode_t.TagScannerError ):
        noticeKind                                       = UserNotice_Form.NoticeKind_t.RfidTagScanFailed;
        noticeProxyMessage                               = "Tag scanner error (is scanner connected to printer?)";
        break;
      case( (int)EZPDatastore.RfidTagScanResult.ResultCode_t.PackageTagError ):
        noticeKind                                       = UserNotice_Form.NoticeKind_t.RfidTagScanFailed;
        noticeProxyMessage                               = "Crayon package tag error (retry 'Add' operation)";
        break;
      case( (int)EZPDatastore.RfidTagScanResult.ResultCode_t.NoCreditsOfKind ):
        noticeKind                                       = UserNotice_Form.NoticeKind_t.InvalidCrayonPackage;
        // The material name comes from m_materialStr by kind, so the message reads, for example,
        // "Package contains no build crayons."
        noticeProxyMessage                               = string.Format( "Package contains no {0} crayons.", m_materialStr[ (int)m_whichMaterialKind ]);
        break;
      case( (int)EZPDatastore.RfidTagScanResult.ResultCode_t.NoCreditsLeft ):
        noticeKind                                       = UserNotice_Form.NoticeKind_t.InvalidCrayonPackage;
        noticeProxyMessage                               = string.Format( "No {0} crayons remain in package.", m_materialStr[ (int)m_whichMaterialKind ]);
        break;
      case( (int)EZPDatastore.RfidTagScanResult.ResultCode_t.Unknown ):
      default:
        noticeKind                                       = UserNotice_Form.NoticeKind_t.RfidTagScanFailed;
        noticeProxyMessage                               = "Unknown error.";
        break;
    }
    // Held in m_scanFailed_Form so the next ticks can wait for its Done icon before scanning
    // resumes.
    m_scanFailed_Form                                  = new UserNotice_Form( m_EZPstatus, noticeKind, noticeProxyMessage );
    m_scanFailed_Form.DoneIconVisible                  = true;
    m_scanFailed_Form.Show();
  }


  /// <summary>
  /// Per-tick refresh. It sets the tank level icon, the engineering depth readout, the picture, the
  /// explanation text, and icon enablement from system permissions and countdowns. It also tracks
  /// cover closing for the Ready icon and closes out the add sequence once the credit notice is
  /// dismissed.
  /// </summary>
  private void UpdateAllData() {
    SuspendLayout();
    bool     coverFailedToOpen = ( m_EZPstatus.GetPrinterStatus().GetCoverState() == PrinterStatus.CoverState_t.CoverFailedToOpen );
    bool     temperatureReady  = TankAtTemp();
    string   text              = "";

    // During an add-material interaction the icon shows UserIntervention regardless of the
    // measured level.
    tankStatusIcon_tankDevice_UC.TankLevel = 
                                 ( m_addMaterialUserInteractionRequired ) 
                                 ? TankDevices.MaterialLevel_t.UserIntervention 
                                 : m_whichTank.GetMaterialLevel();


    if( m_tankDevices.GetDirtyData( ref m_dirtyDataCount ) )
    {
      if( m_EZPstatus.GetPrinterStatus().GetEngineeringMode() ) {
        // Depth is shown in inches with two decimals plus percent. For example, 2350 mils gives
        // 2350 / 1000.0 = 2.35".
        MaterialDepthDebug_label.Text = string.Format( "({0:F2}\" {1}%)", m_whichTank.GetMaterialDepth_mils()/1000.0F, m_whichTank.GetMaterialDepth_percent());
      }
    }

    UserInstructionPictureHandling();
    // Repaints only when the chosen picture differs from the one last painted, not on every tick.
    if( m_imageIndexLast != m_imageIndex ) {
      m_imageIndexLast  = m_imageIndex;
      Invalidate();
    }

    // The tank's own text is used by default. For the three normal levels it is replaced by the
    // temperature message, or, if temperature is ready, by the cover-failed message.
    text = m_tankDevices.GetTankText( m_whichMaterialKind, verbose: true );
    switch( m_whichTank.GetMaterialLevel() ) {
      case TankDevices.MaterialLevel_t.LevelVeryLow:
      case TankDevices.MaterialLevel_t.LevelLow:
      case TankDevices.MaterialLevel_t.LevelOK:
        if( !temperatureReady ) {
          text = "Material tanks not at temperature.";
        } else if( coverFailedToOpen ) { 
          text = "Cover failed to open.";
        }
        break;
    }

    // The label is rewritten only on change; the cached copy is updated in the same assignment.
    if( m_explanationText != text ) {
      TankExplanation_label.Text = m_explanationText = text;
    }

    TankExplanation_label.Visible                        = !m_addMaterialUserInteractionRequired;
    Done_iconClickable_UC.Enabled                        = !m_addMaterialUserInteractionRequired;

    // With the countdown at 10, ten ticks (2.5 s) pass before it reaches 0 and the Open Cover
    // icon's state is recomputed.
    if( m_iconReenableTimer >= 0 ) {
      m_iconReenableTimer --;
    }
    // Once the countdown has run out, Open Cover follows system permission and stays disabled
    // while the add-material panel is shown.
    if( m_iconReenableTimer <= 0 ) {
      OpenCover_iconClickable_UC.Enabled = 
        ( m_EZPstatus.GetSystemCoverOpenAllowed() && !AddMaterial_panel.Visible );
    }
    if( m_addIconReenableTimer >= 0 ) {
      m_addIconReenableTimer --;
    }

    // After a good scan, the Ready icon is enabled only once the cover reports fully closed, so
    // the operator cannot confirm with the cover open.
    if( m_awaitingCoverClosed ) {
      if( m_EZPstatus.GetPrinterStatus().GetCoverState() == PrinterStatus.CoverState_t.CoverClose ) {
        m_awaitingCoverClosed                            = false;
        CrayonAdded_iconClickable_UC.Enabled             = true;   // operator is ready to let printer Add the crayons
      }
    }
    // Shown only while the cover state is CoverFailedToOpen; it covers the Ready icon stacked
    // underneath.
    CoverBroken_iconClickable_UC.Visible                 = coverFailedToOpen;

    // Set on every tick, so the disable done after a depth entry lasts only until the next tick.
    MeasuredTankDepth_UserEntry_UC.Enabled               = true;
    switch( m_whichMaterialKind ) {
      case MaterialKind_t.BuildMaterial:
        // The variables declared here share the switch block's scope, so the support case below
        // reuses them without declaring them again.
        bool enabled                                     = ( m_EZPstatus.GetSystemAddBuildMaterialAllowed() && !coverFailedToOpen );
        bool calAllowed                                  = ( m_EZPstatus.GetSystemCalBuildTankAllowed() );
        AddMaterialBuild_iconClickable_UC.Enabled        = enabled && ( m_addIconReenableTimer <= 0 );
        TankLevelCalibration_iconClickable_UC.Enabled    = calAllowed;
        break;
      case MaterialKind_t.SupportMaterial:
        enabled                                          = ( m_EZPstatus.GetSystemAddSupportMaterialAllowed() && !coverFailedToOpen );
        calAllowed                                       = ( m_EZPstatus.GetSystemCalSupportTankAllowed() );
        AddMaterialSupport_iconClickable_UC.Enabled      = enabled && ( m_addIconReenableTimer <= 0 );
        TankLevelCalibration_iconClickable_UC.Enabled    = calAllowed;
        break;
      default:
        AddMaterialBuild_iconClickable_UC.Enabled        = false;
        AddMaterialSupport_iconClickable_UC.Enabled      = false;
        TankLevelCalibration_iconClickable_UC.Enabled    = false;
        break;
    }

    // Dismissing the credit-added notice ends the interaction: it re-enables Done and the
    // explanation label, hides the add panel, and ends the animation at the next swap.
    if( m_crayonAdded_Form != null ) {
      if( m_crayonAdded_Form.GetDoneIconPressed() ) {
        m_crayonAdded_Form                               = null;
        m_addMaterialUserInteractionRequired             = false;
        m_addMaterialHieroglyphicIndex                   = -1;
        AddMaterial_panel.Visible                        = false;
        PlaceCrayonInTank_label.Visible                  = false;
      }
    }
    ResumeLayout();
  }
  
  /// <summary>
  /// Order matters. The scan result is handled first so a new sequence starts from counter 0, then
  /// the swap counter advances, and then the update picks the picture for this tick.
  /// </summary>
  private void UpdateTankProperties_timer_Tick( object sender, EventArgs e ) {
    // A tick can still arrive after disposal; the timer is turned off and nothing else runs.
    if( IsDisposed ) {
      UpdateTankProperties_timer.Enabled = false;
      return;
    }
    // If a previous tick is still inside its handler, this one is skipped and only counted.
    if( !m_timerTickActive ) {
      m_timerTickActive = true;
      HandleScanResult();
      // The counter advances only while an animation is active; -1 means no animation and stays as
      // it is.
      if( m_bigPictureSwapCounter >= 0 ) {
        m_bigPictureSwapCounter++;
      }
      UpdateAllData();
      m_timerTickActive = false;
    } else {
      m_updateTimerMultipleHitCount ++;
    }
  }


  protected override void OnPaint( PaintEventArgs e ) {
    // The range check skips c_NoImage and any out-of-range index. Nothing is drawn for them,
    // leaving the frame blank.
    if( m_images != null && m_imageIndex >= 0 && m_imageIndex < c_imageCount ) {
      try {
        Image image = m_images[ m_imageIndex ];
        if( image != null ) {
          // Draws at the hidden footprint panel's corner, so the picture's position follows that
          // panel in the designer.
          e.Graphics.DrawImage( image, imageFootprint_panel.Left, imageFootprint_panel.Top );
        }
      } catch( Exception ex ) {
        // A drawing failure is recorded in m_exceptionMessage rather than propagated out of the
        // paint call.
        m_exceptionMessage = ex.ToString();
      }
    }
  }

  /// <summary>
  /// Receives the confirmed entry in tenths of the current unit, converts it to mils and sends the
  /// calibration command, then hides the calibration panel. Focus moves to Done before the entry is
  /// disabled.
  /// </summary>
  public void TankDepth_UserEnteredValue( int userValueX10 ) {
    Done_iconClickable_UC.Focus();
    MeasuredTankDepth_UserEntry_UC.Enabled = false;
    // Inches: 25 (2.5 in) × 100 = 2500 mils. Centimetres: 64 (6.4 cm) × 10000 / 254 = 2519 mils by
    // integer division.
    int depth_mils                         = ( m_unitsInches ) ? userValueX10 * 100 : userValueX10 * 10000/254;
    m_EZPstatus.CmdTankLevelCalibrate( m_whichMaterialKind, depth_mils );
    DepthCalibration_panel.Visible         = false;
  }

  private void Done_iconClickable_UC_Click( object sender, EventArgs e ) {
    CloseOutForm();
  }

  /// <summary>
  /// Decides from m_unitsInches, not from which button is checked, so it acts only when the units
  /// actually change from centimetres to inches.
  /// </summary>
  private void UnitsSelect_in_Button_CheckedChanged( object sender, EventArgs e ) {
    if( !m_unitsInches ) {
      m_unitsInches = true;
      // In tenths of an inch, both the limit and the preset are mils / 100. For example, 2500 mils
      // gives 25, shown as 2.5 in.
      MeasuredTankDepth_UserEntry_UC.Maximum = m_maxDepth_mils / 100;
      MeasuredTankDepth_UserEntry_UC.InitValue = m_whichTank.GetMaterialDepth_mils() / 100; 
      MeasuredTankDepth_UserEntry_UC.Units   = "in";
    }
  }

  /// <summary>
  /// Decides from m_unitsInches rather than the button's checked state, so it acts only when the
  /// units actually change from inches to centimetres.
  /// </summary>
  private void UnitsSelect_cm_Button_CheckedChanged( object sender, EventArgs e ) {
    if( m_unitsInches ) {
      m_unitsInches = false;
      // Converts mils to tenths of a centimetre. For example, 4000 × 254 / 10000 = 101, shown as
      // 10.1 cm; integer division drops the fraction.
      MeasuredTankDepth_UserEntry_UC.Maximum = m_maxDepth_mils * 254 / 10000;
      MeasuredTankDepth_UserEntry_UC.InitValue = m_whichTank.GetMaterialDepth_mils() * 254 / 10000;
      MeasuredTankDepth_UserEntry_UC.Units   = "cm";
    }
  }

  /// <summary>
  /// Opens the cover and brings up the depth panel, preset to the tank's current reading in the
  /// chosen units. The dipstick picture is selected right away; the live selection would choose the
  /// same while the panel stays visible and the tank is at temperature.
  /// </summary>
  private void TankLevelCalibration_iconClickable_UC_Click( object sender, EventArgs e ) {
    SuspendLayout();
    MeasuredTankDepth_UserEntry_UC.Enabled           = true;
    m_EZPstatus.CmdCoverOpen();
    // Two ticks (about 0.5 s) pass before Open Cover is re-evaluated, so the icon does not flicker
    // while the open command takes effect.
    m_iconReenableTimer                              = 2;
    DepthCalibration_panel.Visible                   = true;
    DepthCalibration_panel.BringToFront();

    // show dipstick calibration background graphic
    switch( m_whichMaterialKind ) {
      case MaterialKind_t.BuildMaterial:   m_imageIndex = c_DipStickBuild;      break;
      case MaterialKind_t.SupportMaterial: m_imageIndex = c_DipStickSupport;    break;
      default:                             m_imageIndex = c_TankStatusUnknown;  break;
    }
    // Presets the entry to the measured depth in tenths of the current unit, using the same
    // conversions as the units handlers.
    MeasuredTankDepth_UserEntry_UC.InitValue         = ( m_unitsInches ) ? m_whichTank.GetMaterialDepth_mils()/100 
      : m_whichTank.GetMaterialDepth_mils() * 254/10000;
    ResumeLayout();
  }

  /// <summary>
  /// Refuses, with a 10-second notice, when build credits already reach the cap. Otherwise it shows
  /// the scan prompt and starts the scan-package animation at step 10 with counter 0, then asks for
  /// a package credit; the result arrives later through HandleScanResult.
  /// </summary>
  private void AddMaterialBuild_iconClickable_UC_Click( object sender, EventArgs e ) {
    if( m_tankDevices.GetBuildCredits() >= m_maxCreditsPerTank3Z ) {
      string                noticeMessage  = "Printer already has max build credits.";
      UserNotice_Form       notifyForm     = new UserNotice_Form(
        m_EZPstatus, 
        UserNotice_Form.NoticeKind_t.PrinterHasMaxCredits, 
        noticeMessage, 
        timeoutInSeconds: 10
      );
      notifyForm.DoneIconVisible           = true;
      notifyForm.Show();
      return;
    }
      AddMaterialBuild_iconClickable_UC.Enabled          = false;
    ScanCrayonPackage_label.Visible      = true;
    AddMaterial_panel.BringToFront();
    AddMaterial_panel.Visible            = true;
    // From here until a notice is dismissed, UpdateAllData hides the explanation label and
    // disables Done.
    m_addMaterialUserInteractionRequired = true;
    m_addMaterialHieroglyphicIndex       = c_scanPackageFirstStep;
    m_bigPictureSwapCounter              = 0;                                             // hieroglyphic init
    // Issued last, after all local state is ready, since the scan result is picked up by timer
    // polling.
    m_EZPstatus.CmdPackageCreditRemovalRequested( MaterialKind_t.BuildMaterial );
  }

  /// <summary>
  /// Same flow as the build handler, checked against support credits and requesting a
  /// support-material credit.
  /// </summary>
  private void AddMaterialSupport_iconClickable_UC_Click( object sender, EventArgs e ) {
    if( m_tankDevices.GetSupportCredits() >= m_maxCreditsPerTank3Z ) {
      string                noticeMessage  = "Printer already has max support credits.";
      UserNotice_Form       notifyForm     = new UserNotice_Form(
        m_EZPstatus, 
        UserNotice_Form.NoticeKind_t.PrinterHasMaxCredits, 
        noticeMessage, 
        timeoutInSeconds: 10
      );
      notifyForm.DoneIconVisible           = true;
      notifyForm.Show();
      return;
    }
    AddMaterialSupport_iconClickable_UC.Enabled      = false;
    ScanCrayonPackage_label.Visible      = true;
    AddMaterial_panel.BringToFront();
    AddMaterial_panel.Visible            = true;
    m_addMaterialUserInteractionRequired = true;
    m_addMaterialHieroglyphicIndex       = c_scanPackageFirstStep;
    m_bigPictureSwapCounter              = 0;                                             // hieroglyphic init
    m_EZPstatus.CmdPackageCreditRemovalRequested( MaterialKind_t.SupportMaterial );
  }

  /// <summary>
  /// Explains the cover-open failure in a notice that closes itself after 5 seconds or on Done.
  /// </summary>
  private void CoverBroken_iconClickable_UC_Click( object sender, EventArgs e ) {
    SuspendLayout();
    UserNotice_Form       notifyForm     = new UserNotice_Form(
      m_EZPstatus,
      UserNotice_Form.NoticeKind_t.CoverOpenFailed,
      proxyMessage: null, 
      timeoutInSeconds: 5
    );
    notifyForm.DoneIconVisible           = true;
    notifyForm.Show();
    ResumeLayout();
  }

  /// <summary>
  /// Runs when the operator confirms the crayon is placed. It disables Ready, blocks the Add icons
  /// for 30 minutes and selects the plain tank picture. It then reports the printer's credit count
  /// and the package's remaining count from the last scan.
  /// </summary>
  private void CrayonAdded_iconClickable_UC_Click( object sender, EventArgs e ) {
    UserNotice_Form.NoticeKind_t noticeKind   = UserNotice_Form.NoticeKind_t.None;
    UInt32 buildOrSupportCount                = 0;
    UInt32 packageCount                       = 0;
    CrayonAdded_iconClickable_UC.Enabled      = false;
    // 1000 × 60 × 30 / 250 = 7200 ticks. UpdateAllData counts this down and keeps the Add icons
    // disabled until it reaches zero.
    m_addIconReenableTimer                    = ( 1000*60*30 ) / UpdateTankProperties_timer.Interval;        // enable "add" icons in 30 minutes
    switch( m_whichMaterialKind ) {
      case MaterialKind_t.BuildMaterial:
        m_imageIndex                          = c_TankBuild;
        noticeKind                            = UserNotice_Form.NoticeKind_t.BuildCreditAdded;
        buildOrSupportCount                   = m_tankDevices.GetBuildCredits();
        // Taken from the last successful scan result kept in m_lastScanResult; an unspecified kind
        // leaves both counts at 0 and the notice kind at None.
        packageCount                          = m_lastScanResult.m_updatedCrayonCount;
        break;
      case MaterialKind_t.SupportMaterial:
        m_imageIndex                          = c_TankSupport;
        noticeKind                            = UserNotice_Form.NoticeKind_t.SupportCreditAdded;
        buildOrSupportCount                   = m_tankDevices.GetSupportCredits();
        packageCount                          = m_lastScanResult.m_updatedCrayonCount;
        break;
      default:
        m_imageIndex = c_TankStatusUnknown;
        break;
    }
    string                text                 = string.Format( "Printer now has {0} {1} credit(s); {2} {1} credit(s) remain in package", 
      buildOrSupportCount, 
      m_materialStr[ (int)m_whichMaterialKind ], 
      packageCount
    );
    // Stored so UpdateAllData can detect its Done press and end the add-material interaction.
    m_crayonAdded_Form                    = new UserNotice_Form( m_EZPstatus, noticeKind, text );
    m_crayonAdded_Form.DoneIconVisible    = true;
    m_crayonAdded_Form.Show();
  }

  /// <summary>
  /// Disables the icon immediately and starts a 10-tick countdown (2.5 s at 250 ms), after which
  /// UpdateAllData restores it from system permission.
  /// </summary>
  private void OpenCover_iconClickable_UC_Click( object sender, EventArgs e ) {
    OpenCover_iconClickable_UC.Enabled = false;
    m_EZPstatus.CmdCoverOpen();
    m_iconReenableTimer = 10;
  }
}
}
