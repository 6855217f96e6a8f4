/*
 * Manages a tank maintenance dialog for opening the printer cover and adding build or support
 * material credits from a scanned crayon package tag. Each timer tick runs HandleScanResult to
 * poll the scanner, advances the picture counter, and calls UpdateAllData to set every icon, panel
 * and picture. Fields shared by these methods carry the add flow. An Add click waits for a scan, a
 * successful scan waits for the cover to close, Ready shows the credit result, and dismissing that
 * notice restores the idle view. OnPaint draws the current instruction picture from an image array
 * indexed by m_imageIndex.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EZPrinterCE.Properties;

namespace EZPrinterCE
{
  public partial class TankMaintPressureSystem_Form : Form
  {
    #region Constant and readonly data

    /// <summary>
    /// Length of m_images and the bound OnPaint checks before indexing.
    /// </summary>
    const int c_imageCount                = 6;     // number of images att'ed to this form
    /// <summary>
    /// Negative, so OnPaint draws nothing while this index is selected.
    /// </summary>
    const int c_NoImage                   = -1; 

    /// <summary>
    /// Slot numbers in m_images; each must be below c_imageCount.
    /// </summary>
    const int c_DualTanks                 = 0;     // image constants (used as list item indexes)
    const int c_AddMaterialBuild          = 1;
    const int c_AddMaterialSupport        = 2;
    const int c_CloseCover                = 3;
    const int c_CoverOpenFailed           = 4;
    const int c_ScanCrayonPackage         = 5;

    /// <summary>
    /// Step bases for m_addMaterialHieroglyphicIndex. A sequence moves through base+1, base+2, ...
    /// and wraps to its base, so the ranges of the bases must stay apart for the switch cases to
    /// remain distinct.
    /// </summary>
    const int c_scanPackageFirstStep      = 10;
    const int c_buildMaterialFirstStep    = 20; // variable show image 1, 3 (see c_AddMaterialBuild, c_CloseCover)
    const int c_supportMaterialFirstStep  = 30; // variable show image 2, 3 (see c_AddMaterialSupport, c_CloseCover)


    /// <summary>
    /// Credit limit checked by both Add clicks; a tank reporting this many or more gets a notice
    /// instead of a scan.
    /// </summary>
    const uint m_maxCreditsPerTankS       = 10;  // display and allow setting to only 10 credits per tank

    #endregion

    #region Private Data Members

    /// <summary>
    /// Every poll and command in this form goes through this object.
    /// </summary>
    private EZPstatus m_EZPstatus;
    private TankDevices m_tankDevices;
    /// <summary>
    /// Material of the add flow in progress; it selects the picture sequence, message wording and
    /// which count-down the Ready click sets.
    /// </summary>
    private MaterialKind_t m_addMaterialKind;
    /// <summary>
    /// True between an Add click and the dismissal of the scan-failed or credit-added notice; the
    /// Done icon is disabled meanwhile.
    /// </summary>
    private bool m_addMaterialUserInteractionRequired;
    /// <summary>
    /// Raised by a successful scan and cleared by UpdateAllData when the cover reports closed,
    /// which also enables Ready.
    /// </summary>
    private bool m_awaitingCoverClosed;
    /// <summary>
    /// Tick count-downs. UpdateAllData decrements each while it is at or above 0, so an idle
    /// count-down rests at -1.
    /// </summary>
    private int m_iconReenableTimer;
    private int m_addBldIconReenableTimer;
    private int m_addSptIconReenableTimer;
    /// <summary>
    /// Set for the duration of a tick so an overlapping tick is not processed.
    /// </summary>
    private bool m_timerTickActive;
    /// <summary>
    /// Number of overlapping ticks skipped; nothing here reads it.
    /// </summary>
    private uint m_updateTimerMultipleHitCount;
    /// <summary>
    /// Index of the picture to paint. m_imageIndexLast remembers the last one seen so a repaint is
    /// requested only on change.
    /// </summary>
    private int m_imageIndex;
    private int m_imageIndexLast = -1;
    /// <summary>
    /// Ticks since the last picture swap, or -1 when no sequence runs.
    /// </summary>
    private int m_bigPictureSwapCounter = -1;
    /// <summary>
    /// Position within the running picture sequence, or -1 when idle.
    /// </summary>
    private int m_addMaterialHieroglyphicIndex = -1;
    /// <summary>
    /// Filled by the scanner poll; the Ready click reads its updated crayon count.
    /// </summary>
    private EZPDatastore.RfidTagScanResult m_lastScanResult;
    /// <summary>
    /// Notices whose Done icon each tick checks; null when not open.
    /// </summary>
    private UserNotice_Form m_scanFailed_Form;
    private UserNotice_Form m_crayonAdded_Form;
    private System.Drawing.Image[] m_images;
    /// <summary>
    /// Last paint exception text; it is stored only.
    /// </summary>
    private string m_exceptionMessage;
    private bool m_ownedBySystemStateForm;

    #endregion

    #region Constructors, destructors, and overridden methods

    /// <summary>
    /// constructor
    /// </summary>
    /// <param name="EZPstatus"></param>
    public TankMaintPressureSystem_Form(
        EZPstatus                 EZPstatus
      )
    { 

      // Runs before centering so Width and Height hold the designer sizes.
      InitializeComponent(); 

      m_EZPstatus = EZPstatus; 
      m_tankDevices = m_EZPstatus.GetTankDevices(); 

      // create image array as needed
      if (m_images == null)
      {
        // Pictures are placed by their image constants, matching the indexes OnPaint uses.
        m_images = new System.Drawing.Image[c_imageCount];
        m_images[c_DualTanks]                = Resources.Tanks_158x82;
        m_images[c_AddMaterialBuild]         = Resources.Tanks_MaterialAddBlu_158X96;
        m_images[c_AddMaterialSupport]       = Resources.Tanks_MaterialAddRed_158X96;
        m_images[c_CloseCover]               = Resources.Cover_UserClose_158x96;
        m_images[c_CoverOpenFailed]          = Resources.Cover_UnableToOpen_158X96;
        m_images[c_ScanCrayonPackage]        = Resources.ScanCrayonPkg_158x96;
      }

      // Centres the form on the primary screen. With a screen at Y=0 that is 480 high and a form
      // 240 high, Y = 0 + (480 - 240) / 2 = 120; X follows the same rule.
      Point superMainPrimaryScreenLoc = m_EZPstatus.GetPrimaryScreenLocation();
      Size superMainPrimaryScreenSize = m_EZPstatus.GetPrimaryScreenSize();
      Location = new Point(superMainPrimaryScreenLoc.X + (superMainPrimaryScreenSize.Width - Width) / 2,
                           superMainPrimaryScreenLoc.Y + (superMainPrimaryScreenSize.Height - Height) / 2);

    }

    /// <summary>
    /// Pictures are released only when disposing and the designer container is non-null, ahead of
    /// the container itself.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          MyDispose();
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Disposes each picture present in m_images; null entries are skipped.
    /// </summary>
    private void MyDispose()
    {
      if (m_images != null)
      {
        foreach (System.Drawing.Image image in m_images)
        {
          if (image != null)
            image.Dispose();
        }
      }
    }

    #endregion

    #region Event handlers

    /// <summary>
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void TankMaintPressureSystem_Form_Load(object sender, EventArgs e)
    {
      SuspendLayout();

      // Overlays alternate controls: the cover-broken icon takes the Ready icon's place, the add
      // panel takes the action panel's place over the Add icons, and the scan text takes the
      // place-crayon text's place. Visibility then chooses what appears.
      CoverBroken_iconClickable_UC.Location = CrayonAdded_iconClickable_UC.Location;
      CrayonAdded_iconClickable_UC.SendToBack();
      AddMaterial_panel.Location = TankMaintenanceAction_panel.Location;
      ScanCrayonPackage_label.Location = PlaceCrayonInTank_label.Location;
      CoverBroken_iconClickable_UC.Visible = false;
      m_awaitingCoverClosed = false;

      // Refreshes once before the timer starts so the first view shows correct icon states.
      UpdateAllData(); // Update all the data controls

      UpdateTankProperties_timer.Enabled = true;  // Turn on the timer

      ResumeLayout();
    }

    /// <summary>
    /// Settable by callers; this form never reads it.
    /// </summary>
    public Boolean OwnedBySystemStateForm { get { return m_ownedBySystemStateForm; }
                                            set { m_ownedBySystemStateForm = value; } }

    /// <summary>
    /// Stopping the timer first keeps ticks from reaching controls during Close and Dispose.
    /// </summary>
    public void CloseOutForm()
    {
      UpdateTankProperties_timer.Enabled = false;
      Close();
      Dispose();
    }

    /// <summary>
    /// 
    /// </summary>
    private void UserInstructionPictureHandling()
    {
      // Only with no sequence running does a cover that failed to open switch the picture to the
      // cover-failed image.
      if (m_bigPictureSwapCounter < 0)
      {
        if (m_EZPstatus.GetPrinterStatus().GetCoverState() == PrinterStatus.CoverState_t.CoverFailedToOpen)
        {
          m_imageIndex = c_CoverOpenFailed;     // hanlde case when cover could not open
        }
      }

      // At the designer's 250 ms interval the threshold is 1000 / 250 = 4 ticks, so the sequence
      // advances roughly once a second and the count restarts.
      if (m_bigPictureSwapCounter >= 1000 / UpdateTankProperties_timer.Interval)
      {
        m_bigPictureSwapCounter = 0; // restart timer 

        // The incremented step selects the case. Step 10 from an Add click becomes 11, shows the
        // scan picture and returns to 10, so it repeats every second. A support scan cycles 31
        // add-support, 32 close-cover, 33 blank, then back to 30.
        int imageProgress = ++m_addMaterialHieroglyphicIndex;
        switch (imageProgress)
        {
          case c_scanPackageFirstStep + 1:
            m_imageIndex = c_ScanCrayonPackage;
            m_addMaterialHieroglyphicIndex = c_scanPackageFirstStep;
            break;
          case c_buildMaterialFirstStep+1:
            m_imageIndex = c_AddMaterialBuild;
            break;
          case c_buildMaterialFirstStep+2:
            m_imageIndex = c_CloseCover;
            break;
          case c_buildMaterialFirstStep+3:
            m_imageIndex = c_NoImage;
            m_addMaterialHieroglyphicIndex = c_buildMaterialFirstStep;
            break;
          case c_supportMaterialFirstStep+1:
            m_imageIndex = c_AddMaterialSupport;
            break;
          case c_supportMaterialFirstStep+2:
            m_imageIndex = c_CloseCover;
            break;
          case c_supportMaterialFirstStep+3:
            m_imageIndex = c_NoImage;
            m_addMaterialHieroglyphicIndex = c_supportMaterialFirstStep;
            break;
          // An unmatched step ends the sequence; a dismissed notice leaves the step at -1, which
          // becomes 0 here. Both values go to -1, and ticks stop counting.
          default:
            m_addMaterialHieroglyphicIndex = -1;
            m_bigPictureSwapCounter = -1;
            break;
        }
      }
    }


    /// <summary>
    /// 
    /// </summary>
    private void HandleScanResult()
    {
      // The scanner is not polled while a failure notice is open. Pressing its Done cancels the
      // add flow and restores the tank picture.
      if (m_scanFailed_Form != null)
      {
        if (m_scanFailed_Form.GetDoneIconPressed())
        {
          m_scanFailed_Form = null;
          m_addMaterialUserInteractionRequired = false;
          m_addMaterialHieroglyphicIndex = -1;
          AddMaterial_panel.Visible = false;
          ScanCrayonPackage_label.Visible = false;
          m_imageIndex = c_DualTanks;
        }
      }
      else
      if (m_EZPstatus.GetRfidTagScanDevice().GetScanResult(ref m_lastScanResult))
      {
        ScanCrayonPackage_label.Visible = false;
        // handle all results from scanned tag
        switch (m_lastScanResult.m_resultCode)
        {

          // Picks the insert sequence for the chosen material, or none for any other kind. Ready
          // is then enabled only after the cover closes.
          case (int)EZPDatastore.RfidTagScanResult.ResultCode_t.Success: // success
            if (m_addMaterialKind == MaterialKind_t.BuildMaterial)
              m_addMaterialHieroglyphicIndex = c_buildMaterialFirstStep;
            else if (m_addMaterialKind == MaterialKind_t.SupportMaterial)
              m_addMaterialHieroglyphicIndex = c_supportMaterialFirstStep;
            else
              m_addMaterialHieroglyphicIndex = -1;
            m_bigPictureSwapCounter = 0;
            m_awaitingCoverClosed = true;
            PlaceCrayonInTank_label.Visible = true;
            break; // crayon found
            
          // Any non-success result shows a notice. Storing it in m_scanFailed_Form makes the
          // following ticks wait for its Done rather than poll the scanner.
          default:
            string msg;
            UserNotice_Form.NoticeKind_t formKind = UserNotice_Form.NoticeKind_t.None;

            switch (m_lastScanResult.m_resultCode)
            {
              case (int)EZPDatastore.RfidTagScanResult.ResultCode_t.TimeoutOccurred: //(a)
                formKind = UserNotice_Form.NoticeKind_t.RfidTagScanFailed;
                msg = "Scan request has timed out.";
                break;

              case (int)EZPDatastore.RfidTagScanResult.ResultCode_t.TagScannerError: //(b)
                formKind = UserNotice_Form.NoticeKind_t.RfidTagScanFailed;
                msg = "Tag scanner error (is scanner connected to printer?)";
                break;

              case (int)EZPDatastore.RfidTagScanResult.ResultCode_t.PackageTagError: //(c)
                formKind = UserNotice_Form.NoticeKind_t.RfidTagScanFailed;
                msg = "Crayon package tag error (retry 'Add' operation)";
                break;

              case (int)EZPDatastore.RfidTagScanResult.ResultCode_t.NoCreditsOfKind: //(d)
                formKind = UserNotice_Form.NoticeKind_t.InvalidCrayonPackage;
                // Uses the material's name from m_materialStr, indexed by the kind's integer
                // value.
                msg = String.Format("Package contains no {0} crayons.", m_materialStr[(int)m_addMaterialKind]);
                break;

              case (int)EZPDatastore.RfidTagScanResult.ResultCode_t.NoCreditsLeft: //(e)
                formKind = UserNotice_Form.NoticeKind_t.InvalidCrayonPackage;
                msg = String.Format("No {0} crayons remain in package.", m_materialStr[(int)m_addMaterialKind]);
                break;

              default:
                formKind = UserNotice_Form.NoticeKind_t.RfidTagScanFailed;
                msg = "Unknown error.";
                break;
            }
            m_scanFailed_Form = new UserNotice_Form(m_EZPstatus, formKind, msg, 0);
            m_scanFailed_Form.DoneIconVisible = true;
            m_scanFailed_Form.Show();

            break; // any scan error

        }

      }

    }
    #endregion

    #region Private Methods
    /// <summary>
    /// 
    /// </summary>
    private void UpdateAllData()
    {
      SuspendLayout();

      // Read once and reused for the cover-broken icon and both Add permissions.
      bool coverFailedToOpen = m_EZPstatus.GetPrinterStatus().GetCoverState() == PrinterStatus.CoverState_t.CoverFailedToOpen;

      // Runs the picture step before the change check, so a swap made now is repainted in this
      // refresh.
      UserInstructionPictureHandling();
      if (m_imageIndexLast != m_imageIndex)
      {
        m_imageIndexLast = m_imageIndex;
        Invalidate();
      }

      //
      // Icon group for main function
      //
      // Done Icon
      Done_iconClickable_UC.Enabled = !m_addMaterialUserInteractionRequired;

      // delayed count-down for icon re-enables
      if (m_iconReenableTimer      >= 0) m_iconReenableTimer--; // delayed re-enalbe, use count-down mechanism
      if (m_addBldIconReenableTimer >= 0) m_addBldIconReenableTimer--;
      if (m_addSptIconReenableTimer >= 0) m_addSptIconReenableTimer--;

      // Open Cover Icon
      if (m_iconReenableTimer <= 0)
      {
        // Runs only once the count-down is at 0 or below; before that the icon keeps the disabled
        // state set by its click. The add panel being visible also keeps it disabled.
        bool coverOpenEnabled = m_EZPstatus.GetSystemCoverOpenAllowed();
        OpenCover_iconClickable_UC.Enabled = coverOpenEnabled && !AddMaterial_panel.Visible;
      }

      // Ready is enabled only when the cover reports closed after a scan; clearing the flag makes
      // this a one-time step per scan.
      if (m_awaitingCoverClosed)
      if (m_EZPstatus.GetPrinterStatus().GetCoverState() == PrinterStatus.CoverState_t.CoverClose)
      {
        m_awaitingCoverClosed = false;
        CrayonAdded_iconClickable_UC.Enabled = true;
      }

      // Visible over the Ready icon's spot while the cover reports it failed to open.
      CoverBroken_iconClickable_UC.Visible = coverFailedToOpen;

      // tank commands and stats
      // Change Build Tank Type, Change Support Tank Type Icon(s)
      bool addBuildCreditAllowed = m_EZPstatus.GetSystemAddBuildMaterialAllowed() && !coverFailedToOpen;
      // Each Add icon needs system permission for its material, no cover failure, and an expired
      // 30-minute count-down. During an add flow the add panel covers them, so enabling them here
      // does not reveal them.
      bool addSupportCreditAllowed = m_EZPstatus.GetSystemAddSupportMaterialAllowed() && !coverFailedToOpen;
      AddMaterialBuild_iconClickable_UC.Enabled = addBuildCreditAllowed
                                        && !(m_addBldIconReenableTimer > 0);
      AddMaterialSupport_iconClickable_UC.Enabled = addSupportCreditAllowed
                                        && !(m_addSptIconReenableTimer > 0);

      // When the credit-added notice is dismissed, the add flow ends. Done follows on the next
      // refresh, since its state was set earlier in this pass.
      if (m_crayonAdded_Form != null)
      if (m_crayonAdded_Form.GetDoneIconPressed())
      {
        m_crayonAdded_Form = null;
        m_addMaterialUserInteractionRequired = false;
        m_addMaterialHieroglyphicIndex = -1;
        AddMaterial_panel.Visible = false;
        PlaceCrayonInTank_label.Visible = false;
        m_imageIndex = c_DualTanks;
      }

      ResumeLayout();
    }
    #endregion

    #region Event handlers


    /// <summary>
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void UpdateTankProperties_timer_Tick(object sender, EventArgs e)
    {
      // After disposal a tick only stops the timer and returns.
      if (IsDisposed)
      {
        UpdateTankProperties_timer.Enabled = false;
        return;
      }

      // Order matters: HandleScanResult may reset the picture count to 0, the increment moves it
      // to 1, and UpdateAllData then swaps and repaints as needed.
      if (m_timerTickActive == false)
      {
        m_timerTickActive = true;
        HandleScanResult();
        if (m_bigPictureSwapCounter >= 0) 
          m_bigPictureSwapCounter++;
        UpdateAllData(); // Update all the data controls
        m_timerTickActive = false;
      }
      else
        m_updateTimerMultipleHitCount++;
    }


    /// <summary>
    /// 
    /// </summary>
    /// <param name="e"></param>
    protected override void OnPaint(PaintEventArgs e)
    {
      // Only indexes from 0 to c_imageCount-1 are drawn. Exceptions raised while drawing are kept
      // in m_exceptionMessage instead of escaping OnPaint.
      if (m_images != null)
      if (m_imageIndex >= 0)
      if (m_imageIndex < c_imageCount)
      {
        try
        {
          // draw selected icon
          if (m_images[m_imageIndex] != null)
            e.Graphics.DrawImage(m_images[m_imageIndex], imageFootprint_panel.Left, imageFootprint_panel.Top);
        }
        catch (System.Exception exception)
        {
          m_exceptionMessage = exception.ToString();
        }
      }
    }




    /// <summary>
    /// Exits the main update form.
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Done_iconClickable_UC_Click(object sender, EventArgs e)
    {
      CloseOutForm();
    }

    private void AddMaterialBuild_iconClickable_UC_Click(object sender, EventArgs e)
    {
      // At or above the limit only a notice appears; otherwise the build add flow begins.
      if (m_tankDevices.GetBuildCredits() >= m_maxCreditsPerTankS)
      {
        string txt = "Printer already has max build credits.";
        UserNotice_Form userNotice_Form = new UserNotice_Form(m_EZPstatus,
          UserNotice_Form.NoticeKind_t.PrinterHasMaxCredits, txt, 10);
        userNotice_Form.DoneIconVisible = true;
        userNotice_Form.Show();
      }
      else
      {
        // Disabled immediately so a repeat click cannot start a second flow before the next
        // refresh. The add panel and scan text then cover the Add icons, the scan picture sequence
        // starts at step 10, and the removal command is sent for build material.
        AddMaterialBuild_iconClickable_UC.Enabled = false;
        ScanCrayonPackage_label.Visible = true;
        AddMaterial_panel.BringToFront();
        AddMaterial_panel.Visible = true;
        m_addMaterialUserInteractionRequired = true;
        m_addMaterialHieroglyphicIndex = c_scanPackageFirstStep;
        m_bigPictureSwapCounter = 0;
        m_addMaterialKind = MaterialKind_t.BuildMaterial;
        m_EZPstatus.CmdPackageCreditRemovalRequested(m_addMaterialKind);
      }
    }

    private void AddMaterialSupport_iconClickable_UC_Click(object sender, EventArgs e)
    {
      // Same as the build icon, applied to support credits and support material.
      if (m_tankDevices.GetSupportCredits() >= m_maxCreditsPerTankS)
      {
        string txt = "Printer already has max support credits.";
        UserNotice_Form userNotice_Form = new UserNotice_Form(m_EZPstatus,
          UserNotice_Form.NoticeKind_t.PrinterHasMaxCredits, txt, 10);
        userNotice_Form.DoneIconVisible = true;
        userNotice_Form.Show();
      }
      else
      {
        AddMaterialSupport_iconClickable_UC.Enabled = false;
        ScanCrayonPackage_label.Visible = true;
        AddMaterial_panel.BringToFront();
        AddMaterial_panel.Visible = true;
        m_addMaterialUserInteractionRequired = true;
        m_addMaterialHieroglyphicIndex = c_scanPackageFirstStep;
        m_bigPictureSwapCounter = 0;
        m_addMaterialKind = MaterialKind_t.SupportMaterial;
        m_EZPstatus.CmdPackageCreditRemovalRequested(m_addMaterialKind);
      }
    }

    /// <summary>
    /// Names used in messages, indexed by the integer value of MaterialKind_t.
    /// </summary>
    string[] m_materialStr = new string[]{"unknown", "unspecified", "build", "support"};

    /// <summary>
    /// The notice is not kept in a field, so no refresh waits for its Done.
    /// </summary>
    private void CoverBroken_iconClickable_UC_Click(object sender, EventArgs e)
    {
      SuspendLayout();
      UserNotice_Form userNotice_Form = new UserNotice_Form(m_EZPstatus,
        UserNotice_Form.NoticeKind_t.CoverOpenFailed, null, 5);
      userNotice_Form.DoneIconVisible = true;
      userNotice_Form.Show();
      ResumeLayout();
    }

    private void CrayonAdded_iconClickable_UC_Click(object sender, EventArgs e)
    {
      UserNotice_Form.NoticeKind_t addNoticeKind = UserNotice_Form.NoticeKind_t.None;
      uint materialCredits = 0;
      uint packageCredits = 0;

      CrayonAdded_iconClickable_UC.Enabled = false;  // prevent multiple closes

      // Count-down for the used material's Add icon: 30*60*1000 ms / 250 ms = 7200 ticks, about 30
      // minutes.
      int addIconReenableTimer = 30*60*1000 / UpdateTankProperties_timer.Interval;
      // For any other kind the notice kind stays None and both counts stay 0.
      switch (m_addMaterialKind)
      {
        case MaterialKind_t.BuildMaterial:
          m_addBldIconReenableTimer = addIconReenableTimer;
          addNoticeKind = UserNotice_Form.NoticeKind_t.BuildCreditAdded;
          materialCredits = m_tankDevices.GetBuildCredits();
          packageCredits = m_lastScanResult.m_updatedCrayonCount;
          break;
        case MaterialKind_t.SupportMaterial:
          m_addSptIconReenableTimer = addIconReenableTimer;
          addNoticeKind = UserNotice_Form.NoticeKind_t.SupportCreditAdded;
          materialCredits = m_tankDevices.GetSupportCredits();
          packageCredits = m_lastScanResult.m_updatedCrayonCount;
          break;
      }

      string msg = String.Format("Printer now has {0} {1} credit(s); {2} {1} credit(s) remain in package", 
        materialCredits, m_materialStr[(int)m_addMaterialKind], packageCredits);

      // Kept in m_crayonAdded_Form so UpdateAllData can close out the add flow when its Done is
      // pressed.
      m_crayonAdded_Form = new UserNotice_Form(m_EZPstatus, addNoticeKind, msg, 0);
      m_crayonAdded_Form.DoneIconVisible = true;
      m_crayonAdded_Form.Show();
    }


    /// <summary>
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
    {
      OpenCover_iconClickable_UC.Enabled = false; // debounce button multiple clicks
      m_EZPstatus.CmdCoverOpen();
      // Keeps the icon disabled for 10 ticks, about 2.5 s at 250 ms, before UpdateAllData may
      // enable it again.
      m_iconReenableTimer = 10;
    }
    #endregion
  }
}
