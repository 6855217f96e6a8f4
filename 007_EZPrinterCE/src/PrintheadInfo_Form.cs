/*
 * Drives a printhead status window for one jet, either the build jet or the support jet. The
 * constructors store the status source, jet choice and info-only flag, and center the form on the
 * primary screen. Load fills an image cache, lays out the icons and runs UpdateAllData once before
 * starting a 500 ms timer. Each tick then calls UpdateAllData again, which re-reads jet state,
 * text and allowed actions, picks a status picture index and invalidates the form only when that
 * index changes. Closing normally hibernates the form so that SetHibernate can show the same
 * instance again; clicks send commands through m_EZPstatus and open maintenance or replace forms
 * held there as single instances.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using win;

namespace EZPrinterCE {
    public partial class PrintheadInfo_Form : Form {
        /// <summary>
        /// Chooses what CloseOutForm does: while true, the form is hidden and its timer stopped by
        /// hibernation rather than closed and disposed.
        /// </summary>
        private bool m_formUsingHibernate = true;
        /// <summary>
        /// Extended constructor input; every value makes the form info-only.
        /// </summary>
        public enum InfoType_t { GeneralInfo=0, CalInfo=1, CalVerifyInfo=2, MDScalInfo=3 }
        private Color c_transparentColor = Color.White;
        /// <summary>
        /// Color key set in Load so that pixels of c_transparentColor in the status picture let the
        /// fill color show through when OnPaint draws it.
        /// </summary>
        private System.Drawing.Imaging.ImageAttributes imAttrib = new System.Drawing.Imaging.ImageAttributes();

        EZPstatus m_EZPstatus;
        JetDevices m_jetDevices;
        /// <summary>
        /// Which jet the form shows, or a non-jet value that the timer tick later resolves from the
        /// user-selected jet.
        /// </summary>
        JetKind_t m_whichJet;
        /// <summary>
        /// When true, the recovery panels and the More icon stay hidden and the form only shows
        /// status.
        /// </summary>
        bool m_infoOnly;
        InfoType_t m_infoType;
        bool m_engMode;
        /// <summary>
        /// Reentry guard for the timer tick, so a tick that arrives while an update is still
        /// running does not start a second UpdateAllData.
        /// </summary>
        bool m_timerTickActive;
        /// <summary>
        /// Counts ticks dropped by the reentry guard.
        /// </summary>
        uint m_updateTimerMultipleHitCount;
        /// <summary>
        /// Tick countdown after a command click; while it is above zero, UpdateAllData does not
        /// re-sync the Enabled state of the command icons, so a clicked icon stays disabled for
        /// that many ticks.
        /// </summary>
        int m_reenableTimer;
        /// <summary>
        /// Sentinel for "no picture chosen yet"; OnPaint draws nothing while m_imageIndex holds it.
        /// </summary>
        const int c_NoImage = -1;
        int m_imageIndex = c_NoImage;
        int m_imageIndexLast = c_NoImage;
        /// <summary>
        /// Indexes into m_images; UpdateAllData maps jet state to one of these, and several indexes
        /// share the same picture.
        /// </summary>
        const int c_JetStatusUnknown = 0;
        const int c_AllIsWellBld = 1;
        const int c_AllIsWellSpt = 2;
        const int c_JetBusy = 3;
        const int c_JetTestActiveBld = 4;
        const int c_JetTestActiveSpt = 5;
        const int c_JetTestPassedBld = 6;
        const int c_JetTestPassedSpt = 7;
        const int c_JetTestFailedBld = 8;
        const int c_JetTestFailedSpt = 9;
        const int c_JetQuickRecoverBld = 10;
        const int c_JetQuickRecoverSpt = 11;
        const int c_JetFullRecoverBld = 12;
        const int c_JetFullRecoverSpt = 13;
        const int c_UserReplaceCap = 14;
        const int c_UserFixCapStuck = 15;
        const int c_JetFaultBld = 16;
        const int c_JetFaultSpt = 17;
        const int c_UserReplaceJet = 18;
        const int c_JetCalFailedBld = 19;
        const int c_JetCalFailedSpt = 20;
        const int c_JetSetupRequired = 21;

        /// <summary>
        /// Array length; must be one more than the highest index constant above (21).
        /// </summary>
        const int c_imageCount = 22;
        /// <summary>
        /// Built on first Load and disposed in Dispose.
        /// </summary>
        Image[] m_images = null;

        /// <summary>
        /// Last explanation text written to the label, compared so the label and its color change
        /// only when the text changes.
        /// </summary>
        string m_explanationText;
        /// <summary>
        /// Holds the text of the last exception caught in OnPaint.
        /// </summary>
        string m_exceptionMessage;

        bool m_ownedBySystemStateForm;
        /// <summary>
        /// Last non-OK state seen per jet; lets UpdateAllData show a "test passed" picture after a
        /// jet goes from JetTest back to JetOK.
        /// </summary>
        JetDevices.JetState_t m_jetStateLastBld;
        JetDevices.JetState_t m_jetStateLastSpt;

        /// <summary>
        /// info only constructor
        /// </summary>
        public PrintheadInfo_Form(EZPstatus EZPstatus, JetKind_t whichJet, bool infoOnly) {
            
            // Fields must be set before InitializeComponent, because engineering mode is read from
            // the status object here as well.
            m_EZPstatus = EZPstatus;
            m_whichJet = whichJet;
            m_infoOnly = infoOnly;
            m_infoType = InfoType_t.GeneralInfo;
            m_engMode = EZPstatus.GetPrinterStatus().GetEngineeringMode();
            InitializeComponent();

            Point primLoc = m_EZPstatus.GetPrimaryScreenLocation();
            Size primSz = m_EZPstatus.GetPrimaryScreenSize();
            // Centers the form on the primary screen, e.g. a screen at (0,0) of 800x480 and a form
            // 450x260 give Location (175, 110).
            Location = new Point(primLoc.X + (primSz.Width-this.Width) / 2, primLoc.Y + (primSz.Height - this.Height) / 2);
        }

        /// <summary>
        /// extended constructor
        /// </summary>
        public PrintheadInfo_Form(EZPstatus EZPstatus, JetKind_t whichJet, InfoType_t infoType) {
            
            m_EZPstatus = EZPstatus;
            m_whichJet = whichJet;
            // This constructor does not set m_engMode; UpdateAllData reads it again on every call.
            m_infoType = infoType;
            
            InitializeComponent();
            // Every InfoType_t case sets m_infoOnly, so forms built here never show recovery or
            // More controls.
            switch (m_infoType) {
                case InfoType_t.GeneralInfo:
                    m_infoOnly = true;
                    break;
                case InfoType_t.CalInfo:
                    m_infoOnly = true;
                    break;
                case InfoType_t.CalVerifyInfo:
                    m_infoOnly = true;
                    break;
                case InfoType_t.MDScalInfo:
                    m_infoOnly = true;
                    break;
            }

            Point primLoc = m_EZPstatus.GetPrimaryScreenLocation();
            Size primSz = m_EZPstatus.GetPrimaryScreenSize();
            Location = new Point(primLoc.X + (primSz.Width - this.Width) / 2, primLoc.Y + (primSz.Height - this.Height) / 2);
        }

        /// <summary>
        /// Layout is suspended across the whole setup so the moved and hidden controls are laid out
        /// once at ResumeLayout.
        /// </summary>
        private void PrintheadInfo_Form_Load(object sender, EventArgs e) {
            SuspendLayout();

            // Loads the pictures only once per instance; a woken hibernated form keeps its cache.
            if (m_images == null) {
                m_images = new Image[c_imageCount];
                m_images[c_JetStatusUnknown] = Properties.Resources.Printhead_Unknown_158X96;
                m_images[c_AllIsWellBld] = Properties.Resources.Printhead_BluOK_158X96;
                m_images[c_AllIsWellSpt] = Properties.Resources.Printhead_Red_OK_158X96;
                m_images[c_JetBusy] = Properties.Resources.Printhead_Busy_158X96;
                m_images[c_JetTestActiveBld] = Properties.Resources.Printhead_Busy_158X96;
                m_images[c_JetTestActiveSpt] = Properties.Resources.Printhead_Busy_158X96;
                m_images[c_JetTestPassedBld] = Properties.Resources.Printhead_TestPassBlu_158X96;
                m_images[c_JetTestPassedSpt] = Properties.Resources.Printhead_TestPassRed_158X96;
                m_images[c_JetTestFailedBld] = Properties.Resources.Printhead_TestFailBlu_158X96;
                m_images[c_JetTestFailedSpt] = Properties.Resources.Printhead_TestFailRed_158X96;
                m_images[c_JetQuickRecoverBld] = Properties.Resources.Printhead_BluRecoverFull_158X96;
                m_images[c_JetQuickRecoverSpt] = Properties.Resources.Printhead_Red_RecoverQck_158X96;
                m_images[c_JetFullRecoverBld] = Properties.Resources.Printhead_BluRecoverFull_158X96;
                m_images[c_JetFullRecoverSpt] = Properties.Resources.Printhead_Red_RecoverFull_158X96;
                m_images[c_UserReplaceCap] = Properties.Resources.Printhead_ReplaceCap_158X96;
                m_images[c_UserFixCapStuck] = Properties.Resources.Printhead_CapStuck_158x96;
                m_images[c_JetFaultBld] = Properties.Resources.Printhead_Blue_CallForService_158x96;
                m_images[c_JetFaultSpt] = Properties.Resources.Printhead_Red_CallForService_158x96;
                m_images[c_UserReplaceJet] = Properties.Resources.Printhead_ReplaceJet_158X96;
                m_images[c_JetCalFailedBld] = Properties.Resources.Printhead_BluCalibrateFail_158X96;
                m_images[c_JetCalFailedSpt] = Properties.Resources.Printhead_RedCalibrateFail_158X96;
            }

            // m_jetDevices must be set here before SetFormForSelectedJet and UpdateAllData, which
            // both call into it.
            m_jetDevices = m_EZPstatus.GetJetDevices();

            PrintheadStatusInfo_panel.Visible = false;

            // Puts the Stop icon over the Open icon and on top of the z-order, so that when
            // visible it covers Open.
            JetActionStop_iconClickable_UC.Location = OpenCover_iconClickable_UC.Location;
            JetActionStop_iconClickable_UC.BringToFront();
            JetActionStop_iconClickable_UC.Visible = false;

            JetRecoverBuild_panel.Location = JetRecoverSupport_panel.Location;
            // Final layout: Stop sits 10 px above the Open icon position, and the build recovery
            // panel sits 10 px above the support panel position, so the two recovery panels share
            // one place and only one is shown at a time.
            JetActionStop_iconClickable_UC.Location = new Point(OpenCover_iconClickable_UC.Location.X, OpenCover_iconClickable_UC.Location.Y-10);
            JetRecoverBuild_panel.Location = new Point(JetRecoverSupport_panel.Location.X, JetRecoverSupport_panel.Location.Y-10);

            // The More icon opens the maintenance form, so it is offered only outside info-only
            // mode.
            MoreInfo_iconClickable_UC.Visible = !m_infoOnly;

            switch (m_infoType) {
                case InfoType_t.GeneralInfo:
                    break;
                case InfoType_t.CalInfo:
                    break;
                case InfoType_t.CalVerifyInfo:
                    break;
                case InfoType_t.MDScalInfo:
                    break;
            }

            // Sets both ends of the color key range to the same color, so only that exact color
            // becomes transparent.
            imAttrib.SetColorKey(c_transparentColor, c_transparentColor);

            // Must run before UpdateAllData so the jet choice and visible panel are set before the
            // first status read.
            SetFormForSelectedJet(m_whichJet);
            UpdateAllData();

            ResumeLayout();
            // The timer starts only after the first full update, so the first tick never sees an
            // unset m_imageIndex.
            UpdatePrintheadInfo_timer.Enabled = true;
        }

        /// <summary>
        /// Cached images are disposed on every Dispose call, not only when disposing is true,
        /// before the designer components and the base form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (m_images != null) {
                foreach (Image defunctImage in m_images) {
                    if (defunctImage != null)
                        defunctImage.Dispose();
                }
            }
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region properties
        /// <summary>
        /// Flag kept for callers; the code shown here only stores and returns it.
        /// </summary>
        public bool OwnedBySystemStateForm {
            get {
                return m_ownedBySystemStateForm;
            }
            set {
                m_ownedBySystemStateForm = value;
            }
        }
        #endregion

        /// <summary>
        /// True while the form is hidden by SetHibernate; the maintenance form is checked the same
        /// way through its own GetHibernate.
        /// </summary>
        bool m_hibernating = false;
        public bool GetHibernate() {
            return m_hibernating;
        }
        /// <summary>
        /// Hides the form and stops its timer instead of closing it, so the same instance can be
        /// shown again. Waking it re-applies the info-only mode and the jet selection and brings it
        /// to the front.
        /// </summary>
        public void SetHibernate(bool hibernate, JetKind_t whichJet, bool infoOnly) {
            // Visibility and timer both follow the flag, so a hidden form does no polling.
            m_hibernating = hibernate;
            Visible = !m_hibernating;
            UpdatePrintheadInfo_timer.Enabled = !m_hibernating;

            // On hibernate the small status icon is reset to unknown, not blinking and no
            // material, so a later wake does not briefly show stale state before the next update.
            if (m_hibernating) {
                jet_PrintheadStatusIcon48x48_UC.SetPrintheadStatus(JetDevices.JetState_t.JetUnknown, JetDevices.JetTestResult_t.JetTestUnknown);
                jet_PrintheadStatusIcon48x48_UC.BlinkActive = false;
                jet_PrintheadStatusIcon48x48_UC.MaterialKind = MaterialKind_t.UnspecifiedMaterial;
            } else {
                // The info-only flag and jet are taken again on wake because the same instance may
                // be reused for a different request.
                m_infoOnly = infoOnly;
                MoreInfo_iconClickable_UC.Visible = !m_infoOnly;
                SetFormForSelectedJet(whichJet);
                SendToBack();   // Mono raises an MDI child only when its place in the list changes
                BringToFront();
            }
        }

        /// <summary>
        /// Shows the support setup icon only for contact or piezo support jets and the support
        /// full-recover icon only for piezo ones, whatever jet is selected. For JetBld or JetSpt it
        /// stores the jet, reports it to m_jetDevices as the user selection, sets the icon material
        /// and shows the matching recovery panel unless info-only; any other jet value changes none
        /// of these.
        /// </summary>
        private void SetFormForSelectedJet(JetKind_t whichJet) {
            PrintheadSetupSpt_iconClickable_UC.Visible = (m_jetDevices.SupportJet.GetContactTypeJet()  ||  m_jetDevices.SupportJet.GetPiezoTypeJet());
            FullRecoverSptJet_iconClickable_UC.Visible = (m_jetDevices.SupportJet.GetPiezoTypeJet());
            switch (whichJet) {
                case JetKind_t.JetBld:
                    m_whichJet = whichJet;
                    m_jetDevices.SetUserSelectedJet(m_whichJet);
                    jet_PrintheadStatusIcon48x48_UC.MaterialKind = MaterialKind_t.BuildMaterial;
                    JetRecoverBuild_panel.Visible = !m_infoOnly;
                    JetRecoverSupport_panel.Visible = false;
                    break;
                case JetKind_t.JetSpt:
                    m_whichJet = whichJet;
                    m_jetDevices.SetUserSelectedJet(m_whichJet);
                    jet_PrintheadStatusIcon48x48_UC.MaterialKind = MaterialKind_t.SupportMaterial;
                    JetRecoverBuild_panel.Visible = false;
                    JetRecoverSupport_panel.Visible = !m_infoOnly;
                    break;
            }
        }

        /// <summary>
        /// Called by the Done icon; with hibernation it also hides the detail panel, so the next
        /// wake starts with it closed.
        /// </summary>
        public void CloseOutForm() {

            if (m_formUsingHibernate) {
                SetHibernate(true, JetKind_t.JetNone, false);
                PrintheadStatusInfo_panel.Visible = false;
            } else {
                UpdatePrintheadInfo_timer.Enabled = false;
                Close();
                base.Dispose();
            }
        }

        /// <summary>
        /// Writes Enabled only when it differs, so the 500 ms updates do not re-set unchanged
        /// controls.
        /// </summary>
        private void CheckEnabledSetting(UserControl UC, bool enabled) {
            if (UC.Enabled != enabled)
                UC.Enabled = enabled;
        }
        private void CheckEnabledSetting(Panel panel, bool enabled) {
            if (panel.Enabled != enabled)
                panel.Enabled = enabled;
        }

        /// <summary>
        /// Called from Load, each timer tick and by other code. It syncs the Stop icon, then the
        /// other command icons when the countdown allows, reads state and test for m_whichJet,
        /// fills the detail labels, picks m_imageIndex, updates the explanation text and finally
        /// invalidates if the picture changed.
        /// </summary>
        public void UpdateAllData() {

            SuspendLayout();

            m_EZPstatus.GetPrinterStatus().GetCoverClosed();
            m_engMode = m_EZPstatus.GetPrinterStatus().GetEngineeringMode();

            bool value;
            String text;
            
            // Stop visibility and Enabled follow the system flag on every call, ignoring the
            // countdown, so the Enabled values set by the click handlers last only until the next
            // update.
            bool allowStop =  m_EZPstatus.GetSystemStopJetActivityAllowed();
            if (JetActionStop_iconClickable_UC.Visible != allowStop)
                JetActionStop_iconClickable_UC.Visible = allowStop;
            CheckEnabledSetting(JetActionStop_iconClickable_UC, allowStop);

            // Skipped while a recent click's countdown is still above zero; with m_reenableTimer =
            // 2 the first tick takes it to 1 and skips, the second takes it to 0 and re-syncs,
            // about one second later.
            if ((m_reenableTimer <= 0)) {
                value = m_EZPstatus.GetSystemCoverOpenAllowed();
                CheckEnabledSetting(OpenCover_iconClickable_UC, value);

                // The quick-recover flag controls both quick and full recover icons for both jets.
                value = m_EZPstatus.GetSystemJetRecoverQuickAllowed();
                CheckEnabledSetting(QuickRecoverBldJet_iconClickable_UC, value);
                CheckEnabledSetting(FullRecoverBldJet_iconClickable_UC, value);
                CheckEnabledSetting(QuickRecoverSptJet_iconClickable_UC, value);
                CheckEnabledSetting(FullRecoverSptJet_iconClickable_UC, value);

                value = m_EZPstatus.GetSystemJetReplaceAllowed();
                CheckEnabledSetting(ReplaceSptJet_iconClickable_UC, value);
                CheckEnabledSetting(ReplaceBldJet_iconClickable_UC, value);

                value = m_EZPstatus.GetSystemJetSetupAllowed();
                CheckEnabledSetting(PrintheadSetupSpt_iconClickable_UC, value);
                CheckEnabledSetting(PrintheadSetupBld_iconClickable_UC, value);
            }

            // State and test are read once and used for the icon, blink flag and picture choice
            // below.
            JetDevices.JetState_t jetState = m_jetDevices.GetJetState(m_whichJet);
            JetDevices.JetTestResult_t jetTest = m_jetDevices.GetJetTest(m_whichJet);
            jet_PrintheadStatusIcon48x48_UC.SetPrintheadStatus(jetState, jetTest);

            // The icon blinks for every state except JetOK and JetUnknown.
            jet_PrintheadStatusIcon48x48_UC.BlinkActive = ((jetState != JetDevices.JetState_t.JetOK) && (jetState != JetDevices.JetState_t.JetUnknown));

            // Label texts are rebuilt on every update whether or not the panel is visible.
            JetSerialNumber_label.Text = String.Format("SN: {0}", m_jetDevices.GetJetSerialNumber(m_whichJet));
            JetHours_label.Text = String.Format("Hours: {0}", m_jetDevices.GetJetOperatingHours(m_whichJet));
            JetModelType_label.Text = String.Format("Type: {0}", m_jetDevices.GetJetModelType(m_whichJet));
            JetFirstUse_label.Text = String.Format("First Use: {0}", m_jetDevices.GetJetFirstUseData(m_whichJet));
            JetFailureCounts_label.Text = String.Format("Failures - Recoverable:{0}  Unrecoverable:{1}", m_jetDevices.GetJetRecoveryCount(m_whichJet), m_jetDevices.GetJetFailureCount(m_whichJet));

            CalAttempts_label.Text = String.Format("Calibration attempts - high vol: {0}  low vol: {1}", m_jetDevices.GetCalAttemptsHighVol(m_whichJet), m_jetDevices.GetCalAttemptsLowVol(m_whichJet));

            // A recover state of quick or full takes priority over the jet state switch below,
            // choosing the recover picture for the selected jet, or unknown for any other jet
            // value.
            JetDevices.JetRecoverState_t recoverState = m_jetDevices.GetJetRecoverState(m_whichJet);
            if ((recoverState == JetDevices.JetRecoverState_t.JetRecoverQuick) ||
                (recoverState == JetDevices.JetRecoverState_t.JetRecoverFull)) {
                switch (m_whichJet) {
                    case JetKind_t.JetBld:
                        m_imageIndex = (recoverState == JetDevices.JetRecoverState_t.JetRecoverFull) ? c_JetFullRecoverBld : c_JetQuickRecoverBld;
                        break;
                    case JetKind_t.JetSpt:
                        m_imageIndex = (recoverState == JetDevices.JetRecoverState_t.JetRecoverFull) ? c_JetFullRecoverSpt : c_JetQuickRecoverSpt;
                        break;
                    default:
                        m_imageIndex = c_JetStatusUnknown;
                        break;
                }
            } else
                switch (jetState) {
                    case JetDevices.JetState_t.JetUnknown:
                    case JetDevices.JetState_t.JetSetupNeeded:  // used when the supplies printhead was just removed.
                        m_imageIndex = c_JetStatusUnknown;
                        break;
                    case JetDevices.JetState_t.JetOK:
                        switch (m_whichJet) {
                            case JetKind_t.JetBld:
                                switch (jetTest) {
                                    case JetDevices.JetTestResult_t.JetTestOK:
                                        // A JetOK with a passed test shows "test passed" only when
                                        // the last non-OK state recorded for this jet was JetTest,
                                        // otherwise the plain all-well picture.
                                        m_imageIndex = (m_jetStateLastBld == JetDevices.JetState_t.JetTest) ? c_JetTestPassedBld : c_AllIsWellBld;
                                        break;
                                    case JetDevices.JetTestResult_t.JetTestFail:
                                        m_imageIndex = c_JetTestFailedBld;
                                        break;
                                    case JetDevices.JetTestResult_t.JetTestUnknown:
                                    default:
                                        m_imageIndex = c_JetStatusUnknown;
                                        break;
                                }
                                break;
                            case JetKind_t.JetSpt:
                                switch (jetTest) {
                                    case JetDevices.JetTestResult_t.JetTestOK:
                                        m_imageIndex = (m_jetStateLastSpt == JetDevices.JetState_t.JetTest) ? c_JetTestPassedSpt : c_AllIsWellSpt;
                                        break;
                                    case JetDevices.JetTestResult_t.JetTestFail:
                                        m_imageIndex = c_JetTestFailedSpt;
                                        break;
                                    case JetDevices.JetTestResult_t.JetTestUnknown:
                                    default:
                                        m_imageIndex = c_JetStatusUnknown;
                                        break;
                                }
                                break;
                            case JetKind_t.JetNone:
                            case JetKind_t.JetBldSpt:
                            default:
                                m_imageIndex = c_JetStatusUnknown;
                                break;
                        }
                        break;
                    // Range markers are mapped like real states and all give the unknown picture.
                    case JetDevices.JetState_t.Range_JetPrep_Lower:
                        m_imageIndex = c_JetStatusUnknown;
                        break;
                    // Activity states share the busy picture whichever jet is selected.
                    case JetDevices.JetState_t.JetFire:
                    case JetDevices.JetState_t.JetPurge:
                    case JetDevices.JetState_t.JetFirePurge:
                    case JetDevices.JetState_t.JetWipe:
                        m_imageIndex = c_JetBusy;
                        break;
                    case JetDevices.JetState_t.JetTest:
                        switch (m_whichJet) {
                            case JetKind_t.JetBld:
                                m_imageIndex = c_JetTestActiveBld;
                                break;
                            case JetKind_t.JetSpt:
                                m_imageIndex = c_JetTestActiveSpt;
                                break;
                            default:
                                m_imageIndex = c_JetStatusUnknown;
                                break;
                        }
                        break;
                    // Multi-jet tests use the shared busy picture rather than a per-jet test
                    // picture.
                    case JetDevices.JetState_t.JetMultiTest:

                        m_imageIndex = c_JetBusy;
                        break;
                    case JetDevices.JetState_t.JetInCalibration:
                    case JetDevices.JetState_t.JetCalLowVol:
                    case JetDevices.JetState_t.JetCalHighVol:
                    case JetDevices.JetState_t.JetCalManualChipLow:
                    case JetDevices.JetState_t.JetCalManualChipHigh:
                    case JetDevices.JetState_t.JetCalManualE5:
                        m_imageIndex = c_JetBusy;
                        break;
                    case JetDevices.JetState_t.JetCalOffset:
                        m_imageIndex = c_JetStatusUnknown;
                        break;
                    case JetDevices.JetState_t.JetQuickRecovery:
                        switch (m_whichJet) {
                            case JetKind_t.JetBld:
                                m_imageIndex = c_JetQuickRecoverBld;
                                break;
                            case JetKind_t.JetSpt:
                                m_imageIndex = c_JetQuickRecoverSpt;
                                break;
                            default:
                                m_imageIndex = c_JetStatusUnknown;
                                break;
                        }
                        break;
                    case JetDevices.JetState_t.JetFullRecovery:
                        switch (m_whichJet) {
                            case JetKind_t.JetBld:
                                m_imageIndex = c_JetFullRecoverBld;
                                break;
                            case JetKind_t.JetSpt:
                                m_imageIndex = c_JetFullRecoverSpt;
                                break;
                            default:
                                m_imageIndex = c_JetStatusUnknown;
                                break;
                        }
                        break;
                    case JetDevices.JetState_t.Range_JetPrep_Upper:
                        m_imageIndex = c_JetStatusUnknown;
                        break;
                    case JetDevices.JetState_t.Range_JetFault_Lower:
                        m_imageIndex = c_JetStatusUnknown;
                        break;
                    case JetDevices.JetState_t.JetCapDislodged:
                        m_imageIndex = c_UserReplaceCap;
                        break;
                    case JetDevices.JetState_t.JetCapStuck:
                        m_imageIndex = c_UserFixCapStuck;
                        break;
                    case JetDevices.JetState_t.JetUserReplace:
                        m_imageIndex = c_UserReplaceJet;
                        break;
                    case JetDevices.JetState_t.JetCalFailed:
                        switch (m_whichJet) {
                            case JetKind_t.JetBld:
                                m_imageIndex = c_JetCalFailedBld;
                                break;
                            case JetKind_t.JetSpt:
                                m_imageIndex = c_JetCalFailedSpt;
                                break;
                            default:
                                m_imageIndex = c_JetStatusUnknown;
                                break;
                        }
                        break;
                    case JetDevices.JetState_t.JetTestFailed:
                    case JetDevices.JetState_t.JetFaulted:
                        switch (m_whichJet) {
                            case JetKind_t.JetBld:
                                m_imageIndex = c_JetFaultBld;
                                break;
                            case JetKind_t.JetSpt:
                                m_imageIndex = c_JetFaultSpt;
                                break;
                            default:
                                m_imageIndex = c_JetStatusUnknown;
                                break;
                        }
                        break;
                    // Wrong type and wrong location both lead to the replace-jet picture.
                    case JetDevices.JetState_t.JetWrongType:
                        m_imageIndex = c_UserReplaceJet;
                        break;
                    case JetDevices.JetState_t.JetWrongLocation:
                        m_imageIndex = c_UserReplaceJet;
                        break;
                    case JetDevices.JetState_t.JetWrongFormat:
                        m_imageIndex = c_JetStatusUnknown;
                        break;
                    case JetDevices.JetState_t.JetAborted:
                        m_imageIndex = c_JetStatusUnknown;
                        break;
                    case JetDevices.JetState_t.JetMultiFailRecover:
                        m_imageIndex = c_JetStatusUnknown;
                        break;
                    case JetDevices.JetState_t.JetRecoverFailed:
                        m_imageIndex = c_UserReplaceJet;
                        break;
                    default:
                        m_imageIndex = c_JetStatusUnknown;
                        break;
                }

            // Explanation text and color change only when the text differs from the last one
            // shown.
            text = m_jetDevices.GetJetText(m_whichJet, true);
            if (m_explanationText != text) {
                JetExplanation_label.Text = m_explanationText = text;
                // During fire-purge with a positive timing value, each new text flips the label
                // between yellow and ivory; in any other state a text change sets it back to
                // ivory.
                if ((m_jetDevices.GetJetState(m_whichJet) == JetDevices.JetState_t.JetFirePurge) && (m_jetDevices.GetJetStateTiming(m_whichJet) > 0)) {
                    if (JetExplanation_label.BackColor == Color.Yellow)
                        JetExplanation_label.BackColor = Color.Ivory;
                    else
                        JetExplanation_label.BackColor = Color.Yellow;
                } else {
                    JetExplanation_label.BackColor = Color.Ivory;
                }
            }

            // Only non-OK states are recorded, so the value stays put while the jet is OK; e.g.
            // JetTest then JetOK keeps showing "test passed" until another non-OK state is seen.
            if (jetState != JetDevices.JetState_t.JetOK) {
                switch (m_whichJet) {
                    case JetKind_t.JetBld:
                        m_jetStateLastBld = jetState;
                        break;
                    case JetKind_t.JetSpt:
                        m_jetStateLastSpt = jetState;
                        break;
                }
            }

            // Repainting only on a changed index avoids redrawing the picture every 500 ms.
            if (m_imageIndexLast != m_imageIndex) {
                m_imageIndexLast = m_imageIndex;
                Invalidate();   // cause an OnPaint
            }

            ResumeLayout();
        }

        // custom paint handling.
        protected override void OnPaint(PaintEventArgs e) {
            // protect against external display data change...
            if (m_imageIndex > c_NoImage) {
                // Any drawing failure is caught and its text kept, so a bad image does not stop
                // painting the rest of the form.
                try {
                    if (m_images[m_imageIndex] != null) {
                        // Draws into a copy of the picture so the color-keyed image can be
                        // composed over the fill color before it reaches the screen.
                        Bitmap bitmap = new Bitmap(m_images[m_imageIndex]);
                        Graphics graphics = Graphics.FromImage(bitmap);
                        // Centers the picture in the footprint panel; a 158x96 picture in the
                        // 158x96 panel lands at (0,0), while a 150x90 one would land at (4,3).
                        Rectangle destRect = new Rectangle((bigPictureFootprint_panel.Width - m_images[m_imageIndex].Width) / 2, (bigPictureFootprint_panel.Height - m_images[m_imageIndex].Height) / 2,
                                                            m_images[m_imageIndex].Width, m_images[m_imageIndex].Height);
                        Color rectFillColor = BackColor;
                        SolidBrush fillBrush = new SolidBrush(rectFillColor);
                        // Fills the bitmap with the form background so the keyed-out color shows
                        // as the form color; the fill is clipped to the bitmap size.
                        graphics.FillRectangle(fillBrush, 0, 0, bigPictureFootprint_panel.Width, bigPictureFootprint_panel.Height);
                        graphics.DrawImage(m_images[m_imageIndex], destRect, 0, 0, m_images[m_imageIndex].Width, m_images[m_imageIndex].Height, GraphicsUnit.Pixel, imAttrib);
                        // The footprint panel is never shown; only its Left and Top place the
                        // picture on the form surface.
                        e.Graphics.DrawImage(bitmap, bigPictureFootprint_panel.Left, bigPictureFootprint_panel.Top);

                        fillBrush.Dispose();
                        bitmap.Dispose();
                        graphics.Dispose();
                    }
                } catch (Exception unknownException) {
                    m_exceptionMessage = unknownException.ToString();
                }
            }
        }

        /// <summary>
        /// A tick after disposal only stops the timer and does nothing else.
        /// </summary>
        private void UpdatePrintheadInfo_timer_Tick(object sender, EventArgs e) {
            if (IsDisposed) {
                UpdatePrintheadInfo_timer.Enabled = false;
            } else {
                if (m_timerTickActive == false) {   
                    m_timerTickActive = true;

                    // Counts down to -1 at the lowest, so an idle form settles at -1 and
                    // UpdateAllData keeps re-syncing the icons.
                    if (m_reenableTimer >= 0)
                        m_reenableTimer--;

                    // When no real jet is set, for example after a hibernate and wake with
                    // JetNone, each tick asks m_jetDevices for the user-selected jet and sets up
                    // the form once that is build or support.
                    if ((m_whichJet != JetKind_t.JetBld) && (m_whichJet != JetKind_t.JetSpt)) {
                        m_whichJet = m_jetDevices.GetUserSelectedJet();
                        if ((m_whichJet == JetKind_t.JetBld) || (m_whichJet == JetKind_t.JetSpt)) {
                            SetFormForSelectedJet(m_whichJet);
                        }
                    }

                    // Still runs when no jet is resolved, with m_whichJet passed as is to the jet
                    // queries.
                    UpdateAllData();

                    m_timerTickActive = false;
                } else {
                    // Reached only if a tick fires while the guard is set.
                    m_updateTimerMultipleHitCount++;
                }
            }
        }

        /// <summary>
        /// Keeps one maintenance form on m_EZPstatus: it is created if absent or disposed, woken
        /// with the selected jet if hibernating, and left alone if already shown. A new one becomes
        /// an MDI child centered over this form and 15 px lower.
        /// </summary>
        public void ShowPrintheadMaintenanceForm(JetKind_t selectedJet) {
            SuspendLayout();

            if ((m_EZPstatus.m_printheadMaint_Form == null) || m_EZPstatus.m_printheadMaint_Form.IsDisposed) {
                m_EZPstatus.m_printheadMaint_Form = new PrintheadMaintenance_Form(m_EZPstatus, selectedJet);
                m_EZPstatus.m_printheadMaint_Form.TopMost = false;
                m_EZPstatus.m_printheadMaint_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_printheadMaint_Form.StartPosition = FormStartPosition.Manual;
                m_EZPstatus.m_printheadMaint_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                // E.g. this form at (100,50) sized 450x260 with a 400x200 child gives (125, 95).
                m_EZPstatus.m_printheadMaint_Form.Location = new Point(Location.X + (Size.Width - m_EZPstatus.m_printheadMaint_Form.Size.Width) / 2, Location.Y + (Size.Height - m_EZPstatus.m_printheadMaint_Form.Size.Height) / 2 + 15);
                m_EZPstatus.m_printheadMaint_Form.Show();
                m_EZPstatus.m_printheadMaint_Form.Focus();
            } else {
                if (m_EZPstatus.m_printheadMaint_Form.GetHibernate()) {
                    m_EZPstatus.m_printheadMaint_Form.SetHibernate(false, selectedJet);
                    m_EZPstatus.m_printheadMaint_Form.UpdateAllData();
                    m_EZPstatus.m_printheadMaint_Form.Focus();
                }
            }
            ResumeLayout();
        }

        /// <summary>
        /// Goes through CloseOutForm so hibernation or closing is chosen in one place.
        /// </summary>
        private void Done_iconClickable_UC_Click(object sender, EventArgs e) {
            CloseOutForm();
        }

        /// <summary>
        /// The icon is disabled before the command is sent and kept disabled for two ticks by the
        /// countdown.
        /// </summary>
        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e) {
            OpenCover_iconClickable_UC.Enabled = false;
            m_reenableTimer = 2;
            m_EZPstatus.CmdCoverOpen();
        }

        private void JetActionStop_iconClickable_UC_Click(object sender, EventArgs e) {
            // Ten ticks is about five seconds before the other command icons are re-synced.
            m_reenableTimer = 10;
            JetActionStop_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdJetStop();
        }

        /// <summary>
        /// Sends the command first, then disables the icon and holds the icons for two ticks; Stop
        /// is enabled here, but UpdateAllData sets it from the system flag on the next tick.
        /// </summary>
        private void QuickRecoverSptJet_iconClickable_UC_Click(object sender, EventArgs e) {
            m_EZPstatus.CmdJetQuickRecoverSupport();
            QuickRecoverSptJet_iconClickable_UC.Enabled = false;  // background process is going to take a while.
            m_reenableTimer = 2;
            JetActionStop_iconClickable_UC.Enabled = true;

        }

        private void FullRecoverSptJet_iconClickable_UC_Click(object sender, EventArgs e) {
            m_EZPstatus.CmdJetFullRecoverSupport();
            FullRecoverSptJet_iconClickable_UC.Enabled = false;  // background process is going to take a while.
            m_reenableTimer = 2;
            JetActionStop_iconClickable_UC.Enabled = true;

        }

        private void QuickRecoverBldJet_iconClickable_UC_Click(object sender, EventArgs e) {
            m_EZPstatus.CmdJetQuickRecoverBuild();
            QuickRecoverBldJet_iconClickable_UC.Enabled = false;  // background process is going to take a while.
            m_reenableTimer = 2;
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void FullRecoverBldJet_iconClickable_UC_Click(object sender, EventArgs e) {
            m_EZPstatus.CmdJetFullRecoverBuild();
            FullRecoverBldJet_iconClickable_UC.Enabled = false;  // background process is going to take a while.
            m_reenableTimer = 2;
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        /// <summary>
        /// Sends the replace command, holds the icons three ticks, then opens the replace form for
        /// the build jet.
        /// </summary>
        private void ReplaceBldJet_iconClickable_UC_Click(object sender, EventArgs e) {
            m_EZPstatus.CmdJetReplaceBuild(true);
            ReplaceBldJet_iconClickable_UC.Enabled = false;  // background process is going to take a while.
            m_reenableTimer = 3;

            SuspendLayout();
            // AiO printers use their own replace form; each kind is a single instance held on
            // m_EZPstatus, created only if absent or disposed and then centered over this form 15
            // px lower.
            if (m_EZPstatus.GetMachineSpecs().IsThisPrinterAnAIO()) {
                if ((m_EZPstatus.m_printheadReplaceAiO_Form == null) || m_EZPstatus.m_printheadReplaceAiO_Form.IsDisposed) {
                    m_EZPstatus.m_printheadReplaceAiO_Form = new PrintheadReplaceAiO_Form(m_EZPstatus, JetKind_t.JetBld);
                    m_EZPstatus.m_printheadReplaceAiO_Form.TopMost = false;
                    m_EZPstatus.m_printheadReplaceAiO_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                    m_EZPstatus.m_printheadReplaceAiO_Form.StartPosition = FormStartPosition.Manual;
                    m_EZPstatus.m_printheadReplaceAiO_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                    m_EZPstatus.m_printheadReplaceAiO_Form.Location = new Point(Location.X + (Size.Width - m_EZPstatus.m_printheadReplaceAiO_Form.Size.Width) / 2, Location.Y + (Size.Height - m_EZPstatus.m_printheadReplaceAiO_Form.Size.Height) / 2 + 15);
                    m_EZPstatus.m_printheadReplaceAiO_Form.Show();
                    m_EZPstatus.m_printheadReplaceAiO_Form.Focus();
                }
            } else {
                if ((m_EZPstatus.m_printheadReplace_Form == null) || m_EZPstatus.m_printheadReplace_Form.IsDisposed) {
                    m_EZPstatus.m_printheadReplace_Form = new PrintheadReplace_Form(m_EZPstatus, JetKind_t.JetBld);
                    m_EZPstatus.m_printheadReplace_Form.TopMost = false;
                    m_EZPstatus.m_printheadReplace_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                    m_EZPstatus.m_printheadReplace_Form.StartPosition = FormStartPosition.Manual;
                    m_EZPstatus.m_printheadReplace_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                    m_EZPstatus.m_printheadReplace_Form.Location = new Point(Location.X + (Size.Width - m_EZPstatus.m_printheadReplace_Form.Size.Width) / 2, Location.Y + (Size.Height - m_EZPstatus.m_printheadReplace_Form.Size.Height) / 2 + 15);
                    m_EZPstatus.m_printheadReplace_Form.Show();
                    m_EZPstatus.m_printheadReplace_Form.Focus();
                }
            }
            ResumeLayout();
        }

        /// <summary>
        /// Same flow as the build replace click but for the support jet.
        /// </summary>
        private void ReplaceSptJet_iconClickable_UC_Click(object sender, EventArgs e) {
            m_EZPstatus.CmdJetReplaceSupport(true);
            ReplaceSptJet_iconClickable_UC.Enabled = false;  // background process is going to take a while.
            m_reenableTimer = 3;

            SuspendLayout();
            if (m_EZPstatus.GetMachineSpecs().IsThisPrinterAnAIO()) {
                if ((m_EZPstatus.m_printheadReplaceAiO_Form == null) || m_EZPstatus.m_printheadReplaceAiO_Form.IsDisposed) {
                    m_EZPstatus.m_printheadReplaceAiO_Form = new PrintheadReplaceAiO_Form(m_EZPstatus, JetKind_t.JetSpt);
                    m_EZPstatus.m_printheadReplaceAiO_Form.TopMost = false;
                    m_EZPstatus.m_printheadReplaceAiO_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                    m_EZPstatus.m_printheadReplaceAiO_Form.StartPosition = FormStartPosition.Manual;
                    m_EZPstatus.m_printheadReplaceAiO_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                    m_EZPstatus.m_printheadReplaceAiO_Form.Location = new Point(Location.X + (Size.Width - m_EZPstatus.m_printheadReplaceAiO_Form.Size.Width) / 2, Location.Y + (Size.Height - m_EZPstatus.m_printheadReplaceAiO_Form.Size.Height) / 2 + 15);
                    m_EZPstatus.m_printheadReplaceAiO_Form.Show();
                    m_EZPstatus.m_printheadReplaceAiO_Form.Focus();
                }
            } else {
                if ((m_EZPstatus.m_printheadReplace_Form == null) || m_EZPstatus.m_printheadReplace_Form.IsDisposed) {
                    m_EZPstatus.m_printheadReplace_Form = new PrintheadReplace_Form(m_EZPstatus, JetKind_t.JetSpt);
                    m_EZPstatus.m_printheadReplace_Form.TopMost = false;
                    m_EZPstatus.m_printheadReplace_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                    m_EZPstatus.m_printheadReplace_Form.StartPosition = FormStartPosition.Manual;
                    m_EZPstatus.m_printheadReplace_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                    m_EZPstatus.m_printheadReplace_Form.Location = new Point(Location.X + (Size.Width - m_EZPstatus.m_printheadReplace_Form.Size.Width) / 2, Location.Y + (Size.Height - m_EZPstatus.m_printheadReplace_Form.Size.Height) / 2 + 15);
                    m_EZPstatus.m_printheadReplace_Form.Show();
                }
                // In this branch Focus is called whether the replace form was just created or
                // already existed.
                m_EZPstatus.m_printheadReplace_Form.Focus();
            }
            ResumeLayout();

        }

        /// <summary>
        /// Opens or wakes the maintenance form for the jet this form is showing.
        /// </summary>
        private void MoreInfo_iconClickable_UC_Click(object sender, EventArgs e) {
            ShowPrintheadMaintenanceForm(m_whichJet);
        }

        /// <summary>
        /// The status icon toggles the detail label panel, bringing it to the front first so it
        /// covers the picture area.
        /// </summary>
        private void jet_PrintheadStatusIcon48x48_UC_Click(object sender, EventArgs e) {
            PrintheadStatusInfo_panel.BringToFront();
            PrintheadStatusInfo_panel.Visible = ! PrintheadStatusInfo_panel.Visible;
        }

        /// <summary>
        /// Five ticks (about 2.5 s) pass before the setup icon's Enabled state is re-synced; the
        /// command is sent after the icons change.
        /// </summary>
        private void PrintheadSetupSpt_iconClickable_UC_Click(object sender, EventArgs e) {
            PrintheadSetupSpt_iconClickable_UC.Enabled = false;
            m_reenableTimer = 5;
            JetActionStop_iconClickable_UC.Enabled = true;

            m_EZPstatus.CmdJetSetupSupport();
        }

        private void PrintheadSetupBld_iconClickable_UC_Click(object sender, EventArgs e) {
            PrintheadSetupBld_iconClickable_UC.Enabled = false;
            m_reenableTimer = 5;
            JetActionStop_iconClickable_UC.Enabled = true;

            m_EZPstatus.CmdJetSetupBuild();
        }

    }
}
