using System;
using System.Windows.Forms;
using System.Drawing;

namespace EZPrinterCE {
  /// <summary Class "PrintheadReplace_Form">
  /// This class describes a dialog box that displays the
  /// printhead replace sequence.
  /// </summary>
  public partial class PrintheadReplace_Form : Form {
    private const int c_NoImage = -1;
    private const int c_Intro_PrintheadReplace = 0;
    private const int c_Step1_RemoveHeatedLineCover = 1;
    private const int c_Step2_LiftJetReinforcementBar = 2;
    private const int c_Step3_UnscrewHeatedLine = 3;
    private const int c_Step4_LoosenJetScrews = 4;
    private const int c_Step5_LiftJetOut = 5;
    private const int c_Step6_RemoveJetCovering = 6;
    private const int c_Step7_InsertJetIntoSocket = 7;
    private const int c_Step8_FastenJetWithScrews = 8;
    private const int c_Step9_AttachHeatedLine = 9;
    private const int c_Step10_SecureHeatedLine = 10;
    private const int c_Step11_PositionHeatedLineChain = 11;
    private const int c_Step12_PositionRibbonCable = 12;
    private const int c_Step13_AttachHeatedLineCover = 13;
    private const int c_Step14_ReplaceJetReinforcementBar = 14;
    private const int c_Step15_ReplacementComplete = 15;
    /// <summary>
    /// There are 16 slots, indexes 0 through 15, shared by m_images and m_replaceJetText.
    /// </summary>
    private const int c_imageCount = c_Step15_ReplacementComplete + 1;

    /// <summary>
    /// Passed by ref to GetSystemDirtyData on each tick, so the call can keep the last seen count
    /// here between ticks.
    /// </summary>
    private uint m_systemDirtyDataCount = 0;
    private EZPstatus m_EZPstatus;
    private PrinterStatus m_printerStatus;         // a shortcut to m_EZPstatus's printer status data structure
    private JetKind_t m_whichJet;
    private int m_reenableTimer = 0;

    private int m_imageIndex = 0;
    private Image[] m_images = null;
    private string m_exceptionMessage = null;
    private bool m_ownedBySystemStateForm = false;

    /// <summary>
    /// Indexed by m_imageIndex, so the entries must stay in step-constant order, one per image
    /// (c_imageCount = 16).
    /// </summary>
    private string[] m_replaceJetText = new string[c_imageCount] {
      "Reference STB-071, \"Procedure for Replacing the 3Z Series Printhead\" for complete instructions.",
      "Step 1) Remove the two (2) screws (blue) securing the heated-line-housing (red), and lift the housing from the assembly.",
      "Step 2) Rotate the purge spout reinforcement bar (red) away from the Build or Support printhead to be replaced.",
      "Step 3) Unscrew the heated line junction (red) from the top of the printhead (blue) and lift to separate from printhead.",
      "Step 4) Release the printhead (blue) by loosening the three (3) printhead holding screws (red).",
      "Step 5) Grasp the sides of printhead (blue) as shown (yellow) and gently pull the printhead from the socket.",
      "Step 6) Remove the protective covering (red) from the new printhead.",
      "Step 7) Holding the new printhead as shown (yellow), gently insert the printhead into socket.",
      "Step 8) Fasten the printhead, by tightening the three (3) printhead holding screws (red).  Do not over tighten.",
      "Step 9) Attach the heated-line (red) ensuring the inner clear plastic tubing fits tightly onto the printhead spout (green).",
      "Step 10) Hand tighten the heated-line-connector (red) to the top of the printhead (blue).",
      "Step 11) Position the heated-line-chain (red) in the slot atop the carriage assembly and...",
      "Step 12) Route the ribbon cable as shown (red) and position the heated-line-housing (removed in step 1) over ribbon and chain.",
      "Step 13) Screw the heated-line-housing (red) to the top of the carriage assembly and tighten.",
      "Step 14) Rotate the printhead reinforcement bar (red) into position to lock the printheads in place.",
      "Replacement complete.  Close cover and press \"Done\" to exit form.  Run the printhead Setup process to ready the printhead." };
    private int m_imageIndexLast = c_NoImage;
    /// <summary>
    /// Disposes every loaded image. Empty slots are skipped, and so is a null array.
    /// </summary>
    private void MyDispose() {
      if (m_images != null) {
        foreach (Image image in m_images) {
          if (image != null) {
            image.Dispose();
          }
        }
      }
    }

    //--------
    //-------- Constructor "PrintheadReplace_Form"
    //--------
    public PrintheadReplace_Form(EZPstatus EZPstatus, JetKind_t whichJet) {
      InitializeComponent();
      m_EZPstatus = EZPstatus;
      m_printerStatus = m_EZPstatus.GetPrinterStatus();
      m_whichJet = whichJet;

      if (m_images == null) {
        m_images = new Image[c_imageCount];
        m_images[c_Intro_PrintheadReplace] = Properties.Resources.Printhead_ReplacementIntro_254x180;
        m_images[c_Step1_RemoveHeatedLineCover] = Properties.Resources.CarriageAssembly_HeatedLineHousingScrews_246x162;
        m_images[c_Step2_LiftJetReinforcementBar] = Properties.Resources.CarriageAssembly_ReinforcementBarRemove_245x197;
        m_images[c_Step3_UnscrewHeatedLine] = Properties.Resources.CarriageAssembly_HeatedLineConnectorRemove_254x175;
        m_images[c_Step4_LoosenJetScrews] = Properties.Resources.CarriageAssembly_PrintheadHoldingScrews_245x151;
        m_images[c_Step5_LiftJetOut] = Properties.Resources.CarriageAssembly_PrintheadGraspArrows_245x184;
        m_images[c_Step6_RemoveJetCovering] = Properties.Resources.Printhead_NewRemoveCap_254x182;
        m_images[c_Step7_InsertJetIntoSocket] = Properties.Resources.CarriageAssembly_PrintheadGraspArrows_245x184;
        m_images[c_Step8_FastenJetWithScrews] = Properties.Resources.CarriageAssembly_PrintheadHoldingScrews_245x151;
        m_images[c_Step9_AttachHeatedLine] = Properties.Resources.CarriageAssembly_HeatedLineAttach_245x179;
        m_images[c_Step10_SecureHeatedLine] = Properties.Resources.CarriageAssembly_HeatedLineConnectorAttach_254x175;
        m_images[c_Step11_PositionHeatedLineChain] = Properties.Resources.CarriageAssembly_HeatedLineChainWithArrow_245x151;
        m_images[c_Step12_PositionRibbonCable] = Properties.Resources.CarriageAssembly_RibbonCable_245x176;
        m_images[c_Step13_AttachHeatedLineCover] = Properties.Resources.CarriageAssembly_HeatedLineHousingScrews_246x162;
        m_images[c_Step14_ReplaceJetReinforcementBar] = Properties.Resources.CarriageAssembly_ReinforcementBarAttach_245x200;
        m_images[c_Step15_ReplacementComplete] = Properties.Resources.AllIsWell_158x96;
      }

      // Centres the form on the primary screen. For example, with an 800-wide screen at X 0 and a
      // form 440 wide, X is 180.
      Point screenOrigin = m_EZPstatus.GetPrimaryScreenLocation();
      Size screenSize = m_EZPstatus.GetPrimaryScreenSize();
      Location = new Point(screenOrigin.X + ((screenSize.Width - this.Width) / 2),
                           screenOrigin.Y + ((screenSize.Height - this.Height) / 2));
    }


    //--------
    //-------- Method "PrintheadReplace_Form_Load"
    //--------
    /// <summary Method "PrintheadReplace_Form_Load">
    /// This method executes as the PrintheadReplace_Form window is
    /// loaded in memory, and displayed on the screen.  It performs
    /// some initialization of the printhead replace status display, 
    /// and ensures all the data fields on the dialog are accurate
    /// representations of the EZP printer's condition.
    /// </summary>
    private void PrintheadReplace_Form_Load(object sender, EventArgs e) {
      SuspendLayout();
      // Hidden because the form paints the step image itself in OnPaint.
      ImageFootprint_panel.Visible = false;
      UpdateAllData();
      Done_iconClickable_UC.Enabled = false;
      //
      m_reenableTimer = 10;
      PrintheadReplaceUpdate_timer.Enabled = true;    // start our form background update timer
      //
      ResumeLayout();
    }
    //--------
    //-------- Property "OwnedBySystemStateForm"
    //--------
    public bool OwnedBySystemStateForm {
      set {
        m_ownedBySystemStateForm = value;
      }
      get {
        return m_ownedBySystemStateForm;
      }
    }
    //--------
    //-------- Method "CloseOutForm" turn off some background activities and close our form
    //--------
    /// <summary Method "CloseOutForm">
    /// This method turns off some background activities and closes
    /// our form.  It is used to close our form when the EZPrinter's
    /// "readyness" changes such that no form should be visible on
    /// the screen.
    /// </summary>
    public void CloseOutForm() {
      // The timer is stopped before Close and Dispose so that no tick runs against the disposed
      // form. The tick handler also checks IsDisposed as a second guard.
      PrintheadReplaceUpdate_timer.Enabled = false;
      Close();
      Dispose();
    }      // CloseOutForm_method
    //--------
    //-------- Method "UpdateAllData"
    //--------
    /// <summary Method "UpdateAllData">
    /// This method is invoked once at the beginning of the jet replacement
    /// and subsequently in response to various stimuli.  This method is 
    /// primarily responsible for syncing up the button "enable" and "disable"
    /// values with the current state of the printer.
    /// </summary>
    public void UpdateAllData() {
      SuspendLayout();
      // Buttons are left as they are while a countdown is running, so a button just clicked stays
      // disabled until the countdown reaches 0.
      if (m_reenableTimer <= 0) {
        OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();
        PrintheadSetup_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetSetupAllowed();
        PreviousImage_iconClickable_UC.Enabled = (m_imageIndex > 0);
        // Previous and Next are bounded to steps 0 through 15.
        NextImage_iconClickable_UC.Enabled = (m_imageIndex < c_Step15_ReplacementComplete);
        bool doneEnable = false;
        // Done is offered only when the cover is closed and the carriage is stopped.
        if (m_printerStatus.GetCoverClosed() && (m_printerStatus.GetCarriageState() == PrinterStatus.CarriageStatus_t.Stopped)) {
          doneEnable = true;
        }
        Done_iconClickable_UC.Enabled = doneEnable;
      }
      // The text and image are redrawn only when the step index has changed. m_imageIndexLast
      // starts at c_NoImage (-1), so the first call always sets the label.
      if (m_imageIndexLast != m_imageIndex) {
        m_imageIndexLast = m_imageIndex;
        ReplaceJetExplanation_label.Text = m_replaceJetText[m_imageIndex];
        Invalidate();
      }
      ResumeLayout();
    }
    //--------
    //-------- Method "OnPaint"
    //--------
    protected override void OnPaint(PaintEventArgs e) {
      if ((m_images != null) && (m_imageIndex >= 0) && (m_imageIndex < c_imageCount)) {
        try {
          if (m_images[m_imageIndex] != null) {
            // Centres the picture on the hidden ImageFootprint_panel, which serves only as a
            // layout rectangle. For a 254x180 image on the 246x186 panel at (97,14), it is drawn
            // at (93,17).
            Rectangle imageRect = new Rectangle((ImageFootprint_panel.Width - m_images[m_imageIndex].Width) / 2 + ImageFootprint_panel.Left,
                                                (ImageFootprint_panel.Height - m_images[m_imageIndex].Height) / 2 + ImageFootprint_panel.Top,
                                                m_images[m_imageIndex].Width,
                                                m_images[m_imageIndex].Height);
            e.Graphics.DrawImage(m_images[m_imageIndex], imageRect.Left, imageRect.Top);
          }
        } catch (Exception e2) {
          m_exceptionMessage = e2.ToString();
        }
      }
    }


    //--------
    //-------- Method "PrintheadReplaceUpdate_timer_Tick" is invoked periodically to update the form data
    //--------
    /// <summary Method "PrintheadReplaceUpdate_timer_Tick">
    /// This method is invoked when the "PrintheadReplaceUpdate_timer" timer
    /// triggers.  This method uses the system dirty-data count of the printer
    /// status to decide when to update the display.
    /// </summary>
    private void PrintheadReplaceUpdate_timer_Tick(object sender, EventArgs e) {
      if (IsDisposed) {
        PrintheadReplaceUpdate_timer.Enabled = false;
        return;
      }

      // A dirty-data refresh bumps the countdown up by one around the call. In steady state the
      // countdown sits at -1, so the bump makes it 0 and buttons are re-synced. While a countdown
      // is still running, it stays above 0, so only the text changes and buttons stay disabled.
      if (m_printerStatus.GetSystemDirtyData(ref m_systemDirtyDataCount)) {
        m_reenableTimer++;
        UpdateAllData();
        m_reenableTimer--;
      }

      // We use our m_reenableTimer variable to throttle periodic sync-up updates.
      // This is a healthy thing to do on the EZP embedded PC because the
      // Compact Framework (CF) sometimes will take exception to GUI changes
      // while other operations are occurring in the background:
      if (m_reenableTimer >= 0) {
        m_reenableTimer--;
        if (m_reenableTimer == 0) {
          UpdateAllData();
        }
      }
    }

    //--------
    // When the user clicks the "Done" button we end the replace sequence and close the form
    //--------
    private void Done_iconClickable_UC_Click(object sender, EventArgs e) {
      // Passing false ends replace mode for the chosen printhead. Any other JetKind_t value sends
      // nothing, but the form still closes.
      switch (m_whichJet) {
      case JetKind_t.JetBld:
        m_EZPstatus.CmdJetReplaceBuild(false);
        break;
      case JetKind_t.JetSpt:
        m_EZPstatus.CmdJetReplaceSupport(false);
        break;
      }
      CloseOutForm();
    }

    //--------
    //-------- "OpenCover_iconClickable_UC_Click"
    //--------
    private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e) {
      // The button is disabled at once so a repeated tap cannot send a second command. It becomes
      // available again after 3 ticks (about 1.5 s), if the printer still allows it.
      OpenCover_iconClickable_UC.Enabled = false;
      m_reenableTimer = 3;
      m_EZPstatus.CmdCoverOpen();
    }

    //--------
    //-------- "PreviousImage_iconClickable_UC_Click"
    //--------
    private void PreviousImage_iconClickable_UC_Click(object sender, EventArgs e) {
      // Disabled for 2 ticks (about 1 s) to pace step changes.
      PreviousImage_iconClickable_UC.Enabled = false;
      m_reenableTimer = 2;
      if (m_imageIndex > 0) {
        m_imageIndex--;
      }
      UpdateAllData();
    }

    //--------
    //-------- "NextImage_iconClickable_UC_Click"
    //--------
    private void NextImage_iconClickable_UC_Click(object sender, EventArgs e) {
      // Disabled for 2 ticks (about 1 s) to pace step changes.
      NextImage_iconClickable_UC.Enabled = false;
      m_reenableTimer = 2;
      if (m_imageIndex < c_imageCount) {
        m_imageIndex++;
      }
      UpdateAllData();
    }

    //--------
    //-------- "PrintheadSetup_iconClickable_UC_Click"
    //--------
    private void PrintheadSetup_iconClickable_UC_Click(object sender, EventArgs e) {
      // Disabled for 3 ticks (about 1.5 s) after the setup command is sent for the chosen
      // printhead.
      PrintheadSetup_iconClickable_UC.Enabled = false;
      m_reenableTimer = 3;
      switch (m_whichJet) {
      case JetKind_t.JetBld:
        m_EZPstatus.CmdJetSetupBuild();
        break;
      case JetKind_t.JetSpt:
        m_EZPstatus.CmdJetSetupSupport();
        break;
      }
    }
  }       // PrintheadReplace_Form class
}         // EZPrinterCE namespace
