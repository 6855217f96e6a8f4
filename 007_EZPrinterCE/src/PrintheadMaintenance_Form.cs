/*
 * Shows the status of one printhead, build or support, and offers maintenance actions for it,
 * switching between two overlaid sets of panels. The constructor centres the form on the primary
 * screen. Load fills the image table, settles which jet is selected, stacks the build and support
 * panels on one spot, then refreshes once and starts the designer's 250 ms timer. Each tick calls
 * UpdateAllData, which reads permissions from m_EZPstatus and jet data from m_jetDevices,
 * rewriting labels only when the dirty counters report a change. While m_formUsingHibernate is
 * true, closing only hides the form, and SetHibernate(false, ...) brings it back; the action icons
 * send commands through m_EZPstatus.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EZPrinterCE
{
    public partial class PrintheadMaintenance_Form : System.Windows.Forms.Form
    {
        /// <summary>
        /// Indices into m_images, with c_imageCount sizing the array. Load fills slots 0 to 7 only,
        /// so the c_UserReplaceCap slot stays null, and Dispose skips null entries.
        /// </summary>
        private const int c_NoImage = -1;
        private const int c_JetStatusUnknown = 0;
        private const int c_AllIsWell = 1;
        private const int c_JetTestPassedBld = 2;
        private const int c_JetTestPassedSpt = 3;
        private const int c_JetTestFailedBld = 4;
        private const int c_JetTestFailedSpt = 5;
        private const int c_JetRecoverBld = 6;
        private const int c_JetRecoverSpt = 7;
        private const int c_UserReplaceCap = 8;
        private const int c_imageCount = 9;

        /// <summary>
        /// These share the value -1 with c_NoImage instead of having slots in m_images, whose valid
        /// indices run from 0 to 8.
        /// </summary>
        private const int c_JetFault = -1;
        private const int c_UserReplaceJet = -1;
        private const int c_JetPurgeActive = -1;
        private const int c_JetFirePurgeActive = -1;
        private const int c_JetWipeActive = -1;
        private const int c_JetTestActive = -1;

        /// <summary>
        /// While true, CloseOutForm hides the form and stops its timer instead of closing and
        /// disposing it. Nothing in this class assigns it after initialisation.
        /// </summary>
        private bool m_formUsingHibernate = true;

        private EZPstatus m_EZPstatus = null;

        /// <summary>
        /// Mirrors the form's visibility and the timer state: SetHibernate sets all three together.
        /// </summary>
        private bool m_hibernating = false;
        /// <summary>
        /// Stays null until Load runs. SetFormForSelectedJet and UpdateAllData dereference it, so
        /// neither may be called before Load.
        /// </summary>
        private JetDevices m_jetDevices = null;

        /// <summary>
        /// JetUnknown means no jet was chosen by the caller, and Load then takes the selection
        /// stored in m_jetDevices.
        /// </summary>
        private JetKind_t m_selectedJet = JetKind_t.JetUnknown;

        /// <summary>
        /// Guards the timer tick against re-entry. m_updateTimerMultipleHitCount counts the ticks
        /// that found an update still running and so did nothing.
        /// </summary>
        private bool m_timerTickActive = false;
        private uint m_updateTimerMultipleHitCount = 0;
        private Image[] m_images = null;
        private Color c_transparentColor = Color.White;
        private ImageAttributes imAttrib = new ImageAttributes();
        /// <summary>
        /// These hold the last change counts seen. The GetDirtyData calls update them by ref and
        /// return whether data changed since. Load, SetHibernate and CloseOutForm zero them so that
        /// the next UpdateAllData repaints the labels.
        /// </summary>
        private uint m_jetDirtyDataCount;
        private uint m_jetCalJetMemoryDirtyDataCount;
        /// <summary>
        /// Only stored and returned through OwnedBySystemStateForm; no logic in this class reads
        /// it.
        /// </summary>
        private bool m_ownedBySystemStateForm = false;

        // --------------------------------------------------------------------
        public PrintheadMaintenance_Form(EZPstatus EZPstatus, JetKind_t whichJet)
        {
            // EZPstatus must not be null, because the constructor and every later method
            // dereference it.
            m_EZPstatus = EZPstatus;

            m_selectedJet = whichJet;

            InitializeComponent();

             // Centres the outer form on the primary screen using integer division. Example: a
             // screen at (0,0) sized 800x600 and a form of 451x265 gives X = (800-451)/2 = 174 and
             // Y = (600-265)/2 = 167. The form's size is only known after InitializeComponent,
             // which is why this step follows it.
             System.Drawing.Point PrimLocation = m_EZPstatus.GetPrimaryScreenLocation();
             System.Drawing.Size  PrimSize     = m_EZPstatus.GetPrimaryScreenSize();

             Location = new Point(PrimLocation.X + (PrimSize.Width  - this.Width) / 2,
                                  PrimLocation.Y + (PrimSize.Height - this.Height) / 2); 
        }

        // --------------------------------------------------------------------
        private void PrintheadMaintenance_Form_Load(object sender, System.EventArgs e)
        {
            // Paired with the ResumeLayout call further down, so that moving and hiding the panels
            // triggers a single layout pass.
            this.SuspendLayout();

            // Add the printhead images to the icons, but before the icons are added

            if (m_images == null)
            {
                // Built only when m_images is still null, so the resource images are loaded once
                // per form instance. Dispose releases them.
                m_images = new Image[c_imageCount];

                m_images[c_JetStatusUnknown] = Properties.Resources.Printhead_Unknown_158X96;
                m_images[c_AllIsWell] = Properties.Resources.Printhead_OK_158x96;
                m_images[c_JetTestPassedBld] = Properties.Resources.Printhead_TestPassBlu_158X96;
                m_images[c_JetTestPassedSpt] = Properties.Resources.Printhead_TestPassRed_158X96;
                m_images[c_JetTestFailedBld] = Properties.Resources.Printhead_TestFailBlu_158X96;
                m_images[c_JetTestFailedSpt] = Properties.Resources.Printhead_TestFailRed_158X96;
                m_images[c_JetRecoverBld] = Properties.Resources.Printhead_BluRecoverFull_158X96;
                m_images[c_JetRecoverSpt] = Properties.Resources.Printhead_Red_RecoverFull_158X96;
            }

            // Fetched here rather than in the constructor. This is the first point at which the
            // jet data source becomes available.
            m_jetDevices = m_EZPstatus.GetJetDevices();
           
            JetExplanation_label.Text = "";
            m_jetDirtyDataCount = 0;
            m_jetCalJetMemoryDirtyDataCount = 0;

            // Set which form panel is displayed for Build or Support Actions
            if (m_selectedJet == JetKind_t.JetUnknown)
            {
                // With no jet passed in, the form follows the selection already held by
                // m_jetDevices. Otherwise the jet passed to the constructor is recorded there as
                // the user's selection.
                m_selectedJet = m_jetDevices.GetUserSelectedJet();
            }
            else
            {
                m_jetDevices.SetUserSelectedJet(m_selectedJet);
            }

            // Arrange JetInfo 
            JetInfoBuild_panel.Location = JetInfoSupport_panel.Location;

            // Arrange JetActions
            JetActionsBuild_panel.Location = JetActionsSupport_panel.Location;

            // JetActionStop_iconClickable_UC
            JetActionStop_iconClickable_UC.Location = OpenCover_iconClickable_UC.Location;
            // The Stop icon takes the Open icon's position and is raised above it, so when
            // UpdateAllData shows Stop, it covers Open.
            JetActionStop_iconClickable_UC.BringToFront();
            JetActionStop_iconClickable_UC.Visible = false;

            // Set up Build verses Support
            SetFormForSelectedJet(m_selectedJet);

            // Layout resumes before the first data refresh, so the refresh works on the final
            // panel arrangement.
            this.ResumeLayout();

            // Now update all data
            UpdateAllData();

            // The timer starts only after the first synchronous refresh, so the form is populated
            // before the first tick.
            UpdatePrintheadMaintenance_timer.Enabled = true;
        }

        // --------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // The images are released whether or not disposing is true, and null slots such as
            // c_UserReplaceCap are skipped. The designer's components container is then disposed
            // only on the disposing path.
            if (m_images != null)
            {
                foreach (Image image in m_images)
                {
                    if (image != null)
                    {
                        image.Dispose();
                    }
                }
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // --------------------------------------------------------------------
        public bool OwnedBySystemStateForm
        {
            set
            {
                m_ownedBySystemStateForm = value;
            }
            get
            {
                return m_ownedBySystemStateForm;
            }
        }

        // --------------------------------------------------------------------
        public bool GetHibernate()
        {
            // Reports the flag set by SetHibernate, which callers check before deciding to wake
            // this form or create a new one.
            return m_hibernating;
        }

        // --------------------------------------------------------------------
        public void SetHibernate(bool hibernate,
                                 JetKind_t   whichJet)
        {
            // Hiding the form and stopping the timer happen together, so a hibernating form does
            // no polling.
            m_hibernating = hibernate;

            this.Visible = !m_hibernating;
            UpdatePrintheadMaintenance_timer.Enabled = !m_hibernating;

            if (!m_hibernating)
            {
                // On wake, the panels are switched to the requested jet, and the dirty counters
                // are cleared so that the next tick repaints everything. Passing JetUnknown keeps
                // the previously shown jet.
                SetFormForSelectedJet(whichJet);

                this.BringToFront();
                JetExplanation_label.Text = "";
                m_jetDirtyDataCount = 0;
                m_jetCalJetMemoryDirtyDataCount = 0;
            }
        }

        //---------------------------------------------------------------------
        private void SetFormForSelectedJet(JetKind_t whichJet)
        {
           
            // Tests and Wipe are only for Inkjet delivery printheads
            BuildJetTest_iconClickable_UC.Visible                    =
            BuildJetMultiTest_iconClickable_UC.Visible               = 
            BuildJetPurge_iconClickable_UC.Visible                   =
            BuildJetWipe_iconClickable_UC.Visible                    = (m_jetDevices.GetJetDeliveryType(JetKind_t.JetBld) == JetDevices.JetDeliveryType_t.DeliveryTypeInkJet) ||
                                                                       (m_jetDevices.GetJetDeliveryType(JetKind_t.JetBld) == JetDevices.JetDeliveryType_t.DeliveryTypeUnknown);

            // As with the build icons assigned just above, Test, Multi-Test, Purge and Wipe are
            // shown when the jet's delivery type is InkJet or Unknown, and hidden for other
            // delivery types. Fire and Fire/Purge are not touched here, so Fire keeps the
            // designer's hidden state.
            SupportJetTest_iconClickable_UC.Visible                  =
            SupportJetMultiTest_iconClickable_UC.Visible             =
            SupportJetPurge_iconClickable_UC.Visible                 = 
            SupportJetWipe_iconClickable_UC.Visible                  = (m_jetDevices.GetJetDeliveryType(JetKind_t.JetSpt) == JetDevices.JetDeliveryType_t.DeliveryTypeInkJet) ||
                                                                       (m_jetDevices.GetJetDeliveryType(JetKind_t.JetSpt) == JetDevices.JetDeliveryType_t.DeliveryTypeUnknown);

            // Values other than JetBld and JetSpt leave m_selectedJet and the panel visibility
            // unchanged.
            if ((whichJet == JetKind_t.JetBld) ||
                (whichJet == JetKind_t.JetSpt))
            {
                // Setup BUILD or SUPPORT Maintenance Action Panels
                m_selectedJet = whichJet;

                if (m_selectedJet == JetKind_t.JetBld)
                {
                    // Tells the shared status icon which material to draw. The build info and
                    // action panels are shown and the support ones hidden, so only one set is
                    // visible in the overlaid spot.
                    Jet_PrintheadStatusIcon48x48_UC.MaterialKind = MaterialKind_t.BuildMaterial;
                    JetInfoBuild_panel.Visible = true;
                    JetActionsBuild_panel.Visible = true;

                    JetInfoSupport_panel.Visible = false;
                    JetActionsSupport_panel.Visible = false;
                }
                else if (m_selectedJet == JetKind_t.JetSpt)
                {
                    // The mirror case of the build branch: the status icon switches to support
                    // material and only the support panels are shown.
                    Jet_PrintheadStatusIcon48x48_UC.MaterialKind = MaterialKind_t.SupportMaterial;
                    JetInfoSupport_panel.Visible = true;

                    JetActionsSupport_panel.Visible = true;

                    JetInfoBuild_panel.Visible = false;
                    JetActionsBuild_panel.Visible = false;
                }
            }
        }

        // --------------------------------------------------------------------
        public void CloseOutForm()
        {
            // The hibernate path keeps this instance alive for reuse. The other path stops the
            // timer before Close, so a tick cannot run against a closing form.
            if (m_formUsingHibernate)
            {
                SetHibernate(true, m_selectedJet);
                m_jetDirtyDataCount = 0; // Force UpdateAllData next time
            }
            else
            {
                UpdatePrintheadMaintenance_timer.Enabled = false;
                Close(); // System.Windows.Forms.Form close, not CloseOutForm
                base.Dispose();
            }

            // The calibration and secondary info forms held in m_EZPstatus are closed through
            // their own CloseOutForm on both paths, so they do not outlive this form on screen.
            if (m_EZPstatus.m_printheadCalibration_Form != null)
            {
                m_EZPstatus.m_printheadCalibration_Form.CloseOutForm();
            }

            if (m_EZPstatus.m_printheadInfoSecondary_Form != null)
            {
                m_EZPstatus.m_printheadInfoSecondary_Form.CloseOutForm();
            }
        }

        // --------------------------------------------------------------------
        public void UpdateAllData()
        {
            // Printer Status related device information
            bool EnableEngineering = m_EZPstatus.GetPrinterStatus().GetEngineeringMode();

            // Primary serial port related data
            bool CoverClosed = m_EZPstatus.GetPrinterStatus().GetCoverClosed();

            // Printhead Items related data

            this.SuspendLayout();

            // The serial, voltage and pressure labels change only when m_jetDevices reports new
            // calibration or memory data since the count stored in
            // m_jetCalJetMemoryDirtyDataCount.
            if (m_jetDevices.GetDirtyDataJetCalJetMemory(ref m_jetCalJetMemoryDirtyDataCount))
            {
                // Build jet
                if (m_jetDevices.BuildJet.GetContactTypeJet())
                {
                    // Contact-type jets show pressure and table height delta in place of voltages.
                    // The build pressure is formatted to one decimal place and the support
                    // pressure to three.
                    float bldJetPressure = m_jetDevices.BuildJet.GetCurrentPressure_PSI();
                    float bldJetSurface = m_jetDevices.BuildJet.GetTableHeightDelta();
                   
                    BldJetHighVolVoltages_label.Text = String.Format("Pressure {0:F1}(PSI)", bldJetPressure);
                    BldJetLowVolVoltages_label.Text = String.Format("Height Delta {0:F3} ", bldJetSurface);
                }
                else
                {
                    JetDevices.JetVoltage_s bldJetVoltages = m_jetDevices.BuildJet.GetCurrentVoltages();

                    // The first figure is hold minus fire. Example: a hold voltage of 30.0 and a
                    // fire voltage of 22.5 display as "H 7.5v (30.0/22.5)".
                    BldJetHighVolVoltages_label.Text = String.Format("H {0:F1}v ({1:F1}/{2:F1})", (bldJetVoltages.highVolHoldVoltage - bldJetVoltages.highVolFireVoltage),
                                                                                                    bldJetVoltages.highVolHoldVoltage,
                                                                                                    bldJetVoltages.highVolFireVoltage);

                    BldJetLowVolVoltages_label.Text = String.Format("L {0:F1}v ({1:F1}/{2:F1})", (bldJetVoltages.lowVolHoldVoltage - bldJetVoltages.lowVolFireVoltage),
                                                                                                   bldJetVoltages.lowVolHoldVoltage,
                                                                                                   bldJetVoltages.lowVolFireVoltage);
                }

                // Support jet
                if (m_jetDevices.SupportJet.GetContactTypeJet())
                {
                    // The same contact-type substitution as for the build jet, read from
                    // SupportJet.
                    float sptJetPressure = m_jetDevices.SupportJet.GetCurrentPressure_PSI();
                    float sptJetSurface = m_jetDevices.SupportJet.GetTableHeightDelta();

                    SptJetHighVolVoltages_label.Text = String.Format("Pressure {0:F3} (PSI)", sptJetPressure);
                    SptJetLowVolVoltages_label.Text = String.Format("Height Delta {0:F3} ", sptJetSurface);
                }
                else
                {
                    // The same hold-minus-fire layout as the build labels. Example: a low-voltage
                    // hold of 12.0 and fire of 10.4 display as "L 1.6v (12.0/10.4)".
                    JetDevices.JetVoltage_s sptJetVoltages = m_jetDevices.SupportJet.GetCurrentVoltages();

                    SptJetHighVolVoltages_label.Text = String.Format("H {0:F1}v ({1:F1}/{2:F1})", (sptJetVoltages.highVolHoldVoltage - sptJetVoltages.highVolFireVoltage),
                                                                                                    sptJetVoltages.highVolHoldVoltage,
                                                                                                    sptJetVoltages.highVolFireVoltage);

                    SptJetLowVolVoltages_label.Text = String.Format("L {0:F1}v ({1:F1}/{2:F1})", (sptJetVoltages.lowVolHoldVoltage - sptJetVoltages.lowVolFireVoltage),
                                                                                                   sptJetVoltages.lowVolHoldVoltage,
                                                                                                   sptJetVoltages.lowVolFireVoltage);
                }

                // Build jet
                BldJetSN_label.Text = m_jetDevices.BuildJet.GetJetSerialNumber();

                // Support jet
                SptJetSN_label.Text = m_jetDevices.SupportJet.GetJetSerialNumber();
            }

            //
            // More info is always available to user
            //
            MoreInfo_iconClickable_UC.Visible = true;

            //
            // Printhead Action buttons Disabled/Enabled
            //
            OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();

            // Only the selected jet's action panel is gated. A disabled panel also disables its
            // child icons, so the individual icon permissions are refreshed only while the panel
            // is enabled, and otherwise keep their last values.
            if (m_selectedJet == JetKind_t.JetBld)
            {
                 JetActionsBuild_panel.Enabled = m_EZPstatus.GetSystemJetMaintBldAllowed();

                if (JetActionsBuild_panel.Enabled)
                {
                    BuildJetTest_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetTestSingleAllowed();
                    BuildJetMultiTest_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetTestMultiAllowed();
                    BuildJetFire_iconClickable_UC.Enabled      = m_EZPstatus.GetSystemJetFireAllowed();
                    BuildJetPurge_iconClickable_UC.Enabled     = m_EZPstatus.GetSystemJetPurgeAllowed();
                    BuildJetFirePurge_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetFirePurgeAllowed();
                    BuildJetWipe_iconClickable_UC.Enabled      = m_EZPstatus.GetSystemJetWipeAllowed();
                }
            }
            else if (m_selectedJet == JetKind_t.JetSpt)
            {
                JetActionsSupport_panel.Enabled = m_EZPstatus.GetSystemJetMaintSptAllowed();

                if (JetActionsSupport_panel.Enabled)
                {
                    SupportJetTest_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetTestSingleAllowed();
                    SupportJetMultiTest_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetTestMultiAllowed();
                    SupportJetFire_iconClickable_UC.Enabled      = m_EZPstatus.GetSystemJetFireAllowed();
                    SupportJetPurge_iconClickable_UC.Enabled     = m_EZPstatus.GetSystemJetPurgeAllowed();
                    SupportJetFirePurge_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetFirePurgeAllowed();
                    SupportJetWipe_iconClickable_UC.Enabled      = m_EZPstatus.GetSystemJetWipeAllowed();
                }
            }

            // Stop's visibility and enabled state both follow this one permission. Each property
            // is compared before it is written, so unchanged values cause no redundant control
            // updates on every tick.
            bool StopJetActivityAllowed = m_EZPstatus.GetSystemStopJetActivityAllowed();
            if (JetActionStop_iconClickable_UC.Visible != StopJetActivityAllowed)
            {
                JetActionStop_iconClickable_UC.Visible = StopJetActivityAllowed;
            }

            if (JetActionStop_iconClickable_UC.Enabled != StopJetActivityAllowed)
            {
                JetActionStop_iconClickable_UC.Enabled = StopJetActivityAllowed;
            }

            // The status icon, the explanation text and both multi-test labels are refreshed only
            // when the jet state's change count has moved.
            if (m_jetDevices.GetDirtyData(ref m_jetDirtyDataCount))
            {
                JetDevices.JetState_t  whichJetState      = m_jetDevices.GetJetState(m_selectedJet);
                JetDevices.JetTestResult_t whichJetTestResult = m_jetDevices.GetJetTest(m_selectedJet);

                Jet_PrintheadStatusIcon48x48_UC.SetPrintheadStatus(whichJetState, whichJetTestResult);
                // Blinks for every state except JetOK and JetUnknown.
                Jet_PrintheadStatusIcon48x48_UC.BlinkActive = 
                    (whichJetState != JetDevices.JetState_t.JetOK) && 
                    (whichJetState != JetDevices.JetState_t.JetUnknown);
                
                JetExplanation_label.Text = m_jetDevices.GetJetText(m_selectedJet, false);

                // Both jets' multi-test labels are written even though only one info panel is
                // visible, so switching jets needs no extra refresh. Example: 3 passes out of 5
                // runs reads "Multi-test - passed 3 of 5".
                BldJetOpHours_label.Text = String.Format("Multi-test - passed {0} of {1}",
                                                         m_jetDevices.GetJetMultiCheckPasses(JetKind_t.JetBld),
                                                         m_jetDevices.GetJetMultiCheckCount(JetKind_t.JetBld));

                SptJetOpHours_label.Text = String.Format("Multi-test - passed {0} of {1}",
                                                         m_jetDevices.GetJetMultiCheckPasses(JetKind_t.JetSpt),
                                                         m_jetDevices.GetJetMultiCheckCount(JetKind_t.JetSpt));
            }

            this.ResumeLayout();
        }

        // --------------------------------------------------------------------
        private void UpdatePrintheadMaintenance_timer_Tick(object sender, System.EventArgs e)
        {
            // A tick may still arrive after disposal, and in that case the timer is stopped and no
            // control is touched.
            if (this.IsDisposed)
            {
                UpdatePrintheadMaintenance_timer.Enabled = false;
                return;
            }

            // While a previous update is still in progress, the tick is only counted and skipped,
            // so UpdateAllData never runs nested.
            if (!m_timerTickActive)
            {
                m_timerTickActive = true;

                UpdateAllData();

                m_timerTickActive = false;
            }
            else
            {
                m_updateTimerMultipleHitCount += 1;
            }
        }

        // --------------------------------------------------------------------
        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Done goes through CloseOutForm, so it follows the hibernate rules and closes the
            // child forms as well.
            CloseOutForm();
        }

        // --------------------------------------------------------------------
        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // The icon disables itself at once, so it cannot be clicked again until the next
            // UpdateAllData re-applies GetSystemCoverOpenAllowed.
            OpenCover_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdCoverOpen();
        }

        // --------------------------------------------------------------------
        private void JetActionStop_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Stop disables itself, and the next refresh restores it from
            // GetSystemStopJetActivityAllowed.
            JetActionStop_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdJetStop();
        }

        // --------------------------------------------------------------------
        private void Jet_PrintheadStatusIcon48x48_UC_Click(object sender, EventArgs e)
        {
            // The status icon opens printhead info. The More icon opens calibration instead.
            ShowPrintheadInfoForm();
        }

        // --------------------------------------------------------------------
        private void ShowPrintheadInfoForm()
        {
            this.SuspendLayout();

            // A new info form is created when none exists or the old one was disposed. It is
            // placed at the centre of this form and 15 pixels lower. Example: this form at
            // (174,167) sized 451x265 and a child sized 400x200 give (199,214). A hibernating form
            // is woken for the selected jet instead. An info form that is already visible is left
            // as it is.
            if ((m_EZPstatus.m_printheadInfoSecondary_Form == null) ||
                (m_EZPstatus.m_printheadInfoSecondary_Form.IsDisposed))
            {
                m_EZPstatus.m_printheadInfoSecondary_Form = new PrintheadInfo_Form(m_EZPstatus, m_selectedJet, true);
                m_EZPstatus.m_printheadInfoSecondary_Form.TopMost = false;
                m_EZPstatus.m_printheadInfoSecondary_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_printheadInfoSecondary_Form.StartPosition = FormStartPosition.Manual;
                m_EZPstatus.m_printheadInfoSecondary_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                m_EZPstatus.m_printheadInfoSecondary_Form.Location =
                    new Point(this.Location.X + (this.Size.Width - m_EZPstatus.m_printheadInfoSecondary_Form.Size.Width) / 2,
                              this.Location.Y + (this.Size.Height - m_EZPstatus.m_printheadInfoSecondary_Form.Size.Height) / 2 + 15);
                m_EZPstatus.m_printheadInfoSecondary_Form.Show();
                m_EZPstatus.m_printheadInfoSecondary_Form.Focus();
            }
            else if (m_EZPstatus.m_printheadInfoSecondary_Form.GetHibernate())
            {
                m_EZPstatus.m_printheadInfoSecondary_Form.SetHibernate(false, m_selectedJet, true);
                m_EZPstatus.m_printheadInfoSecondary_Form.UpdateAllData();
                m_EZPstatus.m_printheadInfoSecondary_Form.Focus();
            }

            this.ResumeLayout();
        }

        // --------------------------------------------------------------------
        private void BuildJetTest_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Every action icon sends its command and enables Stop, in one order or the other.
            // Stop's visibility is set only in UpdateAllData, and the next refresh overwrites its
            // enabled state from GetSystemStopJetActivityAllowed.
            m_EZPstatus.CmdJetTestBuild();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void BuildJetMultiTest_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetMultiTestBuild();
            JetActionStop_iconClickable_UC.Enabled = true;
        }


        // --------------------------------------------------------------------
        private void BuildJetFire_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetFireBuild();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        // --------------------------------------------------------------------
        private void BuildJetFirePurge_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetFirePurgeBuild();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        // --------------------------------------------------------------------
        private void BuildJetPurge_iconClickable_UC_Click(object sender, EventArgs e)
        {
            JetActionStop_iconClickable_UC.Enabled = true;
            m_EZPstatus.CmdJetPurgeBuild();
        }

        // --------------------------------------------------------------------
        private void BuildJetWipe_iconClickable_UC_Click(object sender, EventArgs e)
        {
            JetActionStop_iconClickable_UC.Enabled = true;
            m_EZPstatus.CmdJetWipeBuild();
        }

        // --------------------------------------------------------------------
        private void SupportJetTest_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetTestSupport();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void SupportJetMultiTest_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetMultiTestSupport();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        // --------------------------------------------------------------------
        private void SupportJetFire_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetFireSupport();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        // --------------------------------------------------------------------
        private void SupportJetFirePurge_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetFirePurgeSupport();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        // --------------------------------------------------------------------
        private void SupportJetPurge_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetPurgeSupport();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        // --------------------------------------------------------------------
        private void SupportJetWipe_iconClickable_UC_click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetWipeSupport();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        // --------------------------------------------------------------------
        private void ShowPrintheadCalibrationForm(JetKind_t whichJet)
        {
            this.SuspendLayout();

            // Follows the same create, wake or leave pattern as ShowPrintheadInfoForm, using the
            // same 15 pixel downward offset. The form is handed the jet passed in rather than
            // m_selectedJet.
            if ((m_EZPstatus.m_printheadCalibration_Form == null) ||
                (m_EZPstatus.m_printheadCalibration_Form.IsDisposed))
            {
                m_EZPstatus.m_printheadCalibration_Form = new PrintheadCalibration_Form(m_EZPstatus, whichJet);
                m_EZPstatus.m_printheadCalibration_Form.TopMost = false;
                m_EZPstatus.m_printheadCalibration_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_printheadCalibration_Form.StartPosition = FormStartPosition.Manual;
                m_EZPstatus.m_printheadCalibration_Form.FormBorderStyle = FormBorderStyle.FixedDialog;

                m_EZPstatus.m_printheadCalibration_Form.Location =
                    new Point(this.Location.X + (this.Size.Width - m_EZPstatus.m_printheadCalibration_Form.Size.Width) / 2,
                              this.Location.Y + (this.Size.Height - m_EZPstatus.m_printheadCalibration_Form.Size.Height) / 2 + 15);
                m_EZPstatus.m_printheadCalibration_Form.Show();
                m_EZPstatus.m_printheadCalibration_Form.Focus();
            }
            else if (m_EZPstatus.m_printheadCalibration_Form.GetHibernate())
            {
                m_EZPstatus.m_printheadCalibration_Form.SetHibernate(false, whichJet);
                m_EZPstatus.m_printheadCalibration_Form.Focus();
            }

            // Runs on every path, so an already visible calibration form is also brought into
            // focus. It relies on the form reference being set by one of the branches above.
            m_EZPstatus.m_printheadCalibration_Form.Focus();

            this.ResumeLayout();
        }

        // --------------------------------------------------------------------
        private void MoreInfo_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // More always opens calibration for the jet currently shown on this form.
            ShowPrintheadCalibrationForm(m_selectedJet);
        }
    }
}
