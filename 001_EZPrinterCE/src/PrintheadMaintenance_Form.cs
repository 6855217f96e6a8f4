using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace EZPrinterCE
{
    public partial class PrintheadMaintenance_Form : Form
    {
        private const int c_NoImage = -1;

        //images for the printhead maintenance page
        private const int c_JetStatusUnknown = 0;   //jet status unknown
        private const int c_AllIsWell = 1;          //printhead tests out OK and requires no maintenance

        //the electrical test is good and jet firing looks normal also
        private const int c_JetTestPassedBld = 2;   //printhead is good, build is selected
        private const int c_JetTestPassedSpt = 3;   //printhead is good, support is selected

        //the electrical test failed and jet firing is adversely affected
        private const int c_JetTestFailedBld = 4;   //recover screwed up build jet
        private const int c_JetTestFailedSpt = 5;   //recover screwed up support jet
        private const int c_JetRecoverBld = 6;      //something is wrong with the build jet
        private const int c_JetRecoverSpt = 7;      //something is wrong with the support jet
        private const int c_UserReplaceCap = 8;     //something is wrong, cap is transparent
        private const int c_imageCount = 9;
        private const int c_JetFault = -1;
        private const int c_UserReplaceJet = -1;
        private const int c_JetPurgeActive = -1;
        private const int c_JetFirePurgeActive = -1;
        private const int c_JetWipeActive = -1;
        private const int c_JetTestActive = -1;

        Color c_transparentColor = Color.White;

        EZPstatus m_EZPstatus;
        JetDevices m_jetDevices;
        JetKind_t m_selectedJet;
        bool m_timerTickActive;
        uint m_updateTimerMultipleHitCount;
        Image[] m_images;
        uint m_jetDirtyDataCount;
        uint m_jetCalJetMemoryDirtyDataCount;
        ImageAttributes imAttrib = new System.Drawing.Imaging.ImageAttributes();

        bool m_ownedBySystemStateForm;



        #region Form Hibernate control section
        //to support the form hibernateion control section

        bool m_hibernating;             //true if the form is not visible and paused, false while the form is running
        bool m_formUsingHibernate = true;

        #endregion

        //-------------------------------------------------------------------------
        //
        //  Function:   PrintheadMaintenance_Form
        //
        //  Description:
        //      Creates the form for the given jet and centers it on the screen
        //
        //-------------------------------------------------------------------------
        public PrintheadMaintenance_Form(EZPstatus EZPstatus, JetKind_t whichJet)
        {
            m_EZPstatus = EZPstatus;

            m_selectedJet = whichJet;

            // InitializeComponent sets the form size, so it must run before Width and Height are
            // read below.
            InitializeComponent();

            //center this dialog form on the screen
            System.Drawing.Point pt = m_EZPstatus.GetPrimaryScreenLocation();
            System.Drawing.Size scrnSize = m_EZPstatus.GetPrimaryScreenSize();
            // Integer division centers the form on the primary screen. A screen at (0,0) that is
            // 800 wide and a form 450 wide give X = (800 - 450) / 2 = 175. An odd leftover rounds
            // down, and a form larger than the screen gets a negative offset.
            this.Location = new Point(pt.X + (scrnSize.Width - this.Width) / 2, pt.Y + (scrnSize.Height - this.Height) / 2);

        }	// end of PrintheadMaintenance_Form


        //-------------------------------------------------------------------------
        //
        //  Function:   PrintheadMaintenance_Form_Load
        //
        //  Description:
        //      Loads the images, lays out the jet panels and starts the update timer
        //
        //-------------------------------------------------------------------------
        private void PrintheadMaintenance_Form_Load(object sender, EventArgs e)
        {

            this.SuspendLayout();


            // The images are loaded only on the first Load, and later loads reuse them. Slot 8 is
            // never filled and stays null.
            if (m_images == null)
            {
                m_images = new Image[c_imageCount];

                // Indices match the image constants, from 0 for jet status unknown through 7 for
                // support recover.
                m_images[c_JetStatusUnknown] = global::EZPrinterCE.Properties.Resources.Printhead_Unknown_158X96;
                m_images[c_AllIsWell] = global::EZPrinterCE.Properties.Resources.Printhead_OK_158x96;
                m_images[c_JetTestPassedBld] = global::EZPrinterCE.Properties.Resources.Printhead_TestPassBlu_158X96;
                m_images[c_JetTestPassedSpt] = global::EZPrinterCE.Properties.Resources.Printhead_TestPassRed_158X96;
                m_images[c_JetTestFailedBld] = global::EZPrinterCE.Properties.Resources.Printhead_TestFailBlu_158X96;
                m_images[c_JetTestFailedSpt] = global::EZPrinterCE.Properties.Resources.Printhead_TestFailRed_158X96;
                m_images[c_JetRecoverBld] = global::EZPrinterCE.Properties.Resources.Printhead_BluRecoverFull_158X96;
                m_images[c_JetRecoverSpt] = global::EZPrinterCE.Properties.Resources.Printhead_Red_RecoverFull_158X96;
            }

            // m_jetDevices is set only here. SetFormForSelectedJet, UpdateAllData and
            // SetHibernate(false, ...) therefore need Load to have run first.
            m_jetDevices = m_EZPstatus.GetJetDevices();

            JetExplanation_label.Text = "";                //the text area for instructions for the user

            // Zero is the starting point for the dirty-data checks in UpdateAllData.
            m_jetDirtyDataCount = 0;
            m_jetCalJetMemoryDirtyDataCount = 0;


            //  if the form is opened without a jet, use the jet the user selected last
            if (m_selectedJet == JetKind_t.JetNone)
            {
                m_selectedJet = m_jetDevices.GetUserSelectedJet();
            }
            else
            {
                // A jet given to the constructor is stored as the user's choice, so a later open
                // with JetUnknown comes back to it.
                m_jetDevices.SetUserSelectedJet(m_selectedJet);
            }

            //  Move the jet panels to the middle top panel location
            JetInfoBuild_panel.Location = JetInfoSupport_panel.Location;
            // The build panels take the support panels' spots. SetFormForSelectedJet shows only
            // one pair, so the two never appear on top of each other.
            JetActionsBuild_panel.Location = JetActionsSupport_panel.Location;

            // Stop sits over Open Cover and is brought to front, so it covers the open icon
            // whenever stopping is allowed. It starts hidden until a tick finds stopping allowed.
            JetActionStop_iconClickable_UC.Location = OpenCover_iconClickable_UC.Location;
            JetActionStop_iconClickable_UC.BringToFront();
            JetActionStop_iconClickable_UC.Visible = false;

            //  Get the form ready
            SetFormForSelectedJet(m_selectedJet);

            //display the current data on the display update
            this.ResumeLayout();

            //  Update all the data and then enable the form update
            UpdateAllData();
            // The timer starts after the first full refresh, so the form shows current data at
            // once rather than after the first 250 ms interval.
            UpdatePrintheadMaintenance_timer.Enabled = true;

        }	//end of PrintheadMaintenance_Form_Load



        //-------------------------------------------------------------------------
        //
        //  Function:   Dispose
        //
        //  Description:
        //      Releases the images and the form's components
        //
        //-------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Null slots, such as the unfilled last one, are skipped.
            if (m_images != null)
            {
                foreach (Image image in m_images)
                    if (image != null)
                        image.Dispose();
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }	// end of Dispose


        //-------------------------------------------------------------------------
        //
        //  Function:   OwnedBySystemStateForm
        //
        //-------------------------------------------------------------------------
        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }	// end of OwnedBySystemStateForm

        //-------------------------------------------------------------------------
        //
        //  Function:   GetHibernate
        //
        //  Return:     true if the form is hibernating
        //
        //-------------------------------------------------------------------------
        public bool GetHibernate()
        {
            return (m_hibernating);
        }	// end of GetHibernate


        //-------------------------------------------------------------------------
        //
        //  Function:   SetHibernate
        //
        //  Description:
        //      This form visible state must be controlled for the EZPrinter GUI is
        //      to properly operate.  Starting and stopping using the Form Visible 
        //      option creates memory problems and won't work.  For this reason, the
        //      forms are put up and taken down using SetHibernate
        //
        //  Return:     N/A
        //
        //-------------------------------------------------------------------------
        public void SetHibernate(bool hibernate, JetKind_t whichJet)
        {
            // Hiding instead of closing keeps the controls, images and child form references
            // alive. The timer runs only while the form is visible, so nothing is polled while
            // hidden.
            m_hibernating = hibernate;

            //adjust the visible and timer status
            Visible = !m_hibernating;

            //start up the display's update timer.  If the display is being deactivated it 
            //starts with m_hibernating on, false = shut off the timer
            UpdatePrintheadMaintenance_timer.Enabled = !m_hibernating;

            // Waking clears the old explanation and zeroes both counts, so the next tick restarts
            // the dirty-data checks instead of keeping text from the last visit. whichJet may
            // differ from the jet shown before.
            if (!m_hibernating)
            {
                SetFormForSelectedJet(whichJet);

                SendToBack();       //  Mono raises an MDI child only when its place in the list changes
                BringToFront();     //  used to place the maintnenace page in front of the startup page
                JetExplanation_label.Text = "";
                m_jetDirtyDataCount = 0;
                m_jetCalJetMemoryDirtyDataCount = 0;
            }
        }	// end of SetHibernate


        //-------------------------------------------------------------------------
        //
        //  Function:   SetFormForSelectedJet
        //
        //  Description:
        //      Sets up the material icon and enable the applicable buttons
        //
        //  Return:     N/A
        //
        //-------------------------------------------------------------------------
        private void SetFormForSelectedJet(JetKind_t whichJet)
        {
            //  Make sure the Test and Purge options are only enabled for
            //  inkjet style printheads
            BuildJetTest_iconClickable_UC.Visible =
                BuildJetMultiTest_iconClickable_UC.Visible =
                BuildJetPurge_iconClickable_UC.Visible =
                BuildJetWipe_iconClickable_UC.Visible =
                (m_jetDevices.GetJetDeliveryType(JetKind_t.JetBld) == JetDevices.JetDeliveryType_t.DeliveryTypeInkJet ||
                m_jetDevices.GetJetDeliveryType(JetKind_t.JetBld) == JetDevices.JetDeliveryType_t.DeliveryTypeUnknown);

            // Delivery type is checked per jet, so one jet can show test, multi-test, purge and
            // wipe while the other hides them. An unknown delivery type is treated like inkjet.
            // Fire and Fire/Purge are not touched here.
            SupportJetTest_iconClickable_UC.Visible =
                SupportJetMultiTest_iconClickable_UC.Visible =
                SupportJetPurge_iconClickable_UC.Visible =
                SupportJetWipe_iconClickable_UC.Visible =
                (m_jetDevices.GetJetDeliveryType(JetKind_t.JetSpt) == JetDevices.JetDeliveryType_t.DeliveryTypeInkJet ||
                m_jetDevices.GetJetDeliveryType(JetKind_t.JetSpt) == JetDevices.JetDeliveryType_t.DeliveryTypeUnknown);

            //we need to change the form to support the selected jet
            if ((whichJet == JetKind_t.JetBld) || (whichJet == JetKind_t.JetSpt))
            {
                //adjust the visible controls on the form
                m_selectedJet = whichJet;

                // Only build or support reach this point. Any other jet leaves m_selectedJet and
                // the panels as they were, though the button visibility above is still applied.
                if (m_selectedJet == JetKind_t.JetBld)
                {
                    Jet_PrintheadStatusIcon48x48_UC.MaterialKind = MaterialKind_t.BuildMaterial;

                    JetInfoBuild_panel.Visible = true;
                    JetActionsBuild_panel.Visible = true;

                    JetInfoSupport_panel.Visible = false;
                    JetActionsSupport_panel.Visible = false;
                }
                else if (m_selectedJet == JetKind_t.JetSpt)
                {
                    Jet_PrintheadStatusIcon48x48_UC.MaterialKind = MaterialKind_t.SupportMaterial;

                    JetInfoSupport_panel.Visible = true;
                    JetActionsSupport_panel.Visible = true;

                    JetInfoBuild_panel.Visible = false;
                    JetActionsBuild_panel.Visible = false;
                }
            }
        }   //  end of SetFormForSelectedJet


        //-------------------------------------------------------------------------
        //
        //  Function:   CloseOutForm
        //
        //  Description:
        //      Hibernates (or closes) the form and closes out its child forms
        //
        //  Return:     N/A
        //
        //-------------------------------------------------------------------------
        public void CloseOutForm()
        {
            // In hibernate mode the form is only hidden and its timer stopped, so
            // SetHibernate(false, ...) can bring it back with its state intact.
            if (m_formUsingHibernate)
            {
                SetHibernate(true, m_selectedJet);
                m_jetDirtyDataCount = 0;
            }
            else
            {
                // The timer is stopped before Close and Dispose so no tick runs against a form
                // being torn down.
                UpdatePrintheadMaintenance_timer.Enabled = false;
                Close();
                Dispose();
            }

            // The calibration and info forms are closed out in both branches, whichever way this
            // form goes.
            if (m_EZPstatus.m_printheadCalibration_Form != null)
                m_EZPstatus.m_printheadCalibration_Form.CloseOutForm();

            if (m_EZPstatus.m_printheadInfoSecondary_Form != null)
                m_EZPstatus.m_printheadInfoSecondary_Form.CloseOutForm();

        }	// end of CloseOutForm


        //-------------------------------------------------------------------------
        //
        //  Function:   UpdateAllData
        //
        //  Description:
        //      Refreshes the jet information and the enabled state of the actions
        //
        //  Return:     N/A
        //
        //-------------------------------------------------------------------------
        public void UpdateAllData()
        {
            bool engineeringModeActive = m_EZPstatus.GetPrinterStatus().GetEngineeringMode();

            this.SuspendLayout();

            //  update the high and low voltages. set support at startup to the support jet
            if (m_jetDevices.GetDirtyDataJetCalJetMemory(ref m_jetCalJetMemoryDirtyDataCount) == true)
            {
                //  check the build jet - for a downward facing/contact style printhead display the pressure, for down facing/ink jet, display the voltages
                if (m_jetDevices.BuildJet.GetContactTypeJet() == true)
                {
                    float currentPressure = m_jetDevices.BuildJet.GetCurrentPressure_PSI();
                    float tableHeightDelta = m_jetDevices.BuildJet.GetTableHeightDelta();
                    // One decimal, so 12.34 PSI shows "Pressure 12.3(PSI)".
                    BldJetHighVolVoltages_label.Text = String.Format("Pressure {0:F1}(PSI)", currentPressure);
                    BldJetLowVolVoltages_label.Text = String.Format("Height Delta {0:F3} ", tableHeightDelta);
                }
                else
                {
                    JetDevices.JetVoltage_s builderVoltages = m_jetDevices.BuildJet.GetCurrentVoltages();
                    // The first figure is hold minus fire. A hold of 30.0 and a fire of 12.5 show
                    // "H 17.5v (30.0/12.5)". A fire above hold gives a negative first figure.
                    BldJetHighVolVoltages_label.Text = String.Format("H {0:F1}v ({1:F1}/{2:F1})", builderVoltages.highVolHoldVoltage - builderVoltages.highVolFireVoltage, builderVoltages.highVolHoldVoltage, builderVoltages.highVolFireVoltage);
                    BldJetLowVolVoltages_label.Text = String.Format("L {0:F1}v ({1:F1}/{2:F1})", builderVoltages.lowVolHoldVoltage - builderVoltages.lowVolFireVoltage, builderVoltages.lowVolHoldVoltage, builderVoltages.lowVolFireVoltage);
                }

                //  check the support jet - for a downward facing/contact style printhead display the pressure, for down facing/ink jet, display the voltages
                if (m_jetDevices.SupportJet.GetContactTypeJet() == true)
                {
                    float currentPressure = m_jetDevices.SupportJet.GetCurrentPressure_PSI();
                    float tableHeightDelta = m_jetDevices.SupportJet.GetTableHeightDelta();
                    // Three decimals here, so 12.345 PSI shows "Pressure 12.345 (PSI)".
                    SptJetHighVolVoltages_label.Text = String.Format("Pressure {0:F3} (PSI)", currentPressure);
                    SptJetLowVolVoltages_label.Text = String.Format("Height Delta {0:F3} ", tableHeightDelta);
                }
                else
                {
                    JetDevices.JetVoltage_s supportVoltages = m_jetDevices.SupportJet.GetCurrentVoltages();
                    SptJetHighVolVoltages_label.Text = String.Format("H {0:F1}v ({1:F1}/{2:F1})", supportVoltages.highVolHoldVoltage - supportVoltages.highVolFireVoltage, supportVoltages.highVolHoldVoltage, supportVoltages.highVolFireVoltage);
                    SptJetLowVolVoltages_label.Text = String.Format("L {0:F1}v ({1:F1}/{2:F1})", supportVoltages.lowVolHoldVoltage - supportVoltages.lowVolFireVoltage, supportVoltages.lowVolHoldVoltage, supportVoltages.lowVolFireVoltage);
                }

                //  Update the serial numbers
                BldJetSN_label.Text = m_jetDevices.BuildJet.GetJetSerialNumber();
                SptJetSN_label.Text = m_jetDevices.SupportJet.GetJetSerialNumber();
            }

            bool showMoreInfoButton = true;

            MoreInfo_iconClickable_UC.Visible = showMoreInfoButton;
            // Re-evaluated on every tick, which also undoes the disable done when Open is clicked.
            OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();


            //  Verify if the panels should be enabled
            if (m_selectedJet == JetKind_t.JetBld)
            {
                // When the panel is disabled, its buttons keep their last Enabled values, and the
                // disabled panel blocks them regardless. Only the selected jet's panel is
                // re-evaluated.
                JetActionsBuild_panel.Enabled = m_EZPstatus.GetSystemJetMaintBldAllowed();

                if (JetActionsBuild_panel.Enabled == true)
                {
                    BuildJetTest_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetTestSingleAllowed();
                    BuildJetMultiTest_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetTestMultiAllowed();
                    BuildJetFire_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetFireAllowed();
                    BuildJetPurge_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetPurgeAllowed();
                    BuildJetFirePurge_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetFirePurgeAllowed();
                    BuildJetWipe_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetWipeAllowed();
                }
            }
            else if (m_selectedJet == JetKind_t.JetSpt)
            {
                JetActionsSupport_panel.Enabled = m_EZPstatus.GetSystemJetMaintSptAllowed();

                if (JetActionsSupport_panel.Enabled == true)
                {
                    SupportJetTest_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetTestSingleAllowed();
                    SupportJetMultiTest_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetTestMultiAllowed();
                    SupportJetFire_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetFireAllowed();
                    SupportJetPurge_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetPurgeAllowed();
                    SupportJetFirePurge_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetFirePurgeAllowed();
                    SupportJetWipe_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetWipeAllowed();
                }

            }

            //  Display the stop icon when appropriate
            bool allowed = m_EZPstatus.GetSystemStopJetActivityAllowed();

            // Visible and Enabled are only written when they differ from the permission, so a tick
            // that changes nothing leaves the control alone. Every tick re-derives both from
            // GetSystemStopJetActivityAllowed. The enable done by an action click and the disable
            // done by the stop click therefore last only until the next tick, 250 ms at most.
            if (JetActionStop_iconClickable_UC.Visible != allowed)
                JetActionStop_iconClickable_UC.Visible = allowed;

            if (JetActionStop_iconClickable_UC.Enabled != allowed)
                JetActionStop_iconClickable_UC.Enabled = allowed;

            //  update the state of the jet cap and jet status
            if (m_jetDevices.GetDirtyData(ref m_jetDirtyDataCount) == true)
            {
                JetDevices.JetState_t jetState = m_jetDevices.GetJetState(m_selectedJet);
                JetDevices.JetTestResult_t jetTestState = m_jetDevices.GetJetTest(m_selectedJet);

                Jet_PrintheadStatusIcon48x48_UC.SetPrintheadStatus(jetState, jetTestState);
                // Blinks for any state other than JetOK and JetUnknown.
                Jet_PrintheadStatusIcon48x48_UC.BlinkActive = ((jetState != JetDevices.JetState_t.JetOK) && (jetState != JetDevices.JetState_t.JetUnknown)) ? true : false;

                JetExplanation_label.Text = m_jetDevices.GetJetText(m_selectedJet, false);

                //  "Multi-Test" results for the jet info boxes
                BldJetOpHours_label.Text = String.Format("Multi-test - passed {0} of {1}", m_jetDevices.GetJetMultiCheckPasses(JetKind_t.JetBld), m_jetDevices.GetJetMultiCheckCount(JetKind_t.JetBld));
                SptJetOpHours_label.Text = String.Format("Multi-test - passed {0} of {1}", m_jetDevices.GetJetMultiCheckPasses(JetKind_t.JetSpt), m_jetDevices.GetJetMultiCheckCount(JetKind_t.JetSpt));

            }   //  end of update from current printhead info


            this.ResumeLayout();

        }   //  end of UpdateAllData



        //-------------------------------------------------------------------------
        //
        //  Function:   UpdatePrintheadMaintenance_timer_Tick
        //
        //  Description:
        //      Periodic display update
        //
        //  Return:     N/A
        //
        //-------------------------------------------------------------------------
        private void UpdatePrintheadMaintenance_timer_Tick(object sender, EventArgs e)
        {
            // A Dispose done through CloseOutForm can leave a queued tick behind. This guard stops
            // the timer and touches no controls on a disposed form.
            if (this.IsDisposed)
            {
                UpdatePrintheadMaintenance_timer.Enabled = false;
                return;
            }

            //this timer should always interrupt - do a display update
            //but also we should always avoid a form hit while this form is hibernating
            //we should take advantage of this to avoid interrupts while the form is initializing
            //and while reentering a form.
            if (m_timerTickActive == false)
            {
                m_timerTickActive = true;
                UpdateAllData();

                m_timerTickActive = false;
            }
            else
                m_updateTimerMultipleHitCount++;

        }	// end of UpdatePrintheadMaintenance_timer_Tick


        //-------------------------------------------------------------------------
        //
        //  Function:   button response
        //
        //  Description:
        //      closes out the form
        //
        //-------------------------------------------------------------------------
        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();

        }	// end of Done_iconClickable_UC_Click

        //-------------------------------------------------------------------------
        //
        //  Function:   button response
        //
        //  Description:
        //      requests the printer cover to open
        //
        //-------------------------------------------------------------------------
        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Disabled at once so a second click cannot send a second cover-open command before
            // the next tick. The tick re-enables it if opening is still allowed.
            OpenCover_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdCoverOpen();

        }	// end of OpenCover_iconClickable_UC_Click

        private void JetActionStop_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Disabled at once so repeated clicks cannot send repeated stop commands. The next
            // tick re-enables it while stopping is still allowed.
            JetActionStop_iconClickable_UC.Enabled = false;

            m_EZPstatus.CmdJetStop();
        }

        //-------------------------------------------------------------------------
        //
        //  Function:   button response
        //
        //  Description:
        //      shows the printhead info form
        //
        //-------------------------------------------------------------------------
        private void Jet_PrintheadStatusIcon48x48_UC_Click(object sender, EventArgs e)
        {
            ShowPrintheadInfoForm();

        }	// end of Jet_PrintheadStatusIcon48x48_UC_Click

        //-------------------------------------------------------------------------
        //  Function:   Show Printhead Info Form
        //
        //  Description: Shows the printhead info form for the selected jet, creating
        //      it or taking it out of hibernation as needed.
        private void ShowPrintheadInfoForm()
        {
            this.SuspendLayout();

            //  check the Printhead Info form - if it is null or disposed - create it here
            if (m_EZPstatus.m_printheadInfoSecondary_Form == null || m_EZPstatus.m_printheadInfoSecondary_Form.IsDisposed == true)
            {
                // The form is kept on m_EZPstatus, so one instance is shared and reused after
                // hibernation, and a disposed one is replaced. Setting Owner to this keeps it in
                // front of this form and closes it along with this form.
                m_EZPstatus.m_printheadInfoSecondary_Form = new PrintheadInfo_Form(m_EZPstatus, m_selectedJet, true);
                m_EZPstatus.m_printheadInfoSecondary_Form.TopMost = false;
                m_EZPstatus.m_printheadInfoSecondary_Form.OwnedBySystemStateForm = true;

                m_EZPstatus.m_printheadInfoSecondary_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_printheadInfoSecondary_Form.Show();
                m_EZPstatus.m_printheadInfoSecondary_Form.Focus();
            }
            //  otherwise check to see if the Printhead Info form is hibernating, if so, take it out of hibernate and display it
            else if (m_EZPstatus.m_printheadInfoSecondary_Form.GetHibernate() == true)
            {
                // The form is woken for the jet selected here, and its data is refreshed at once
                // rather than on its own timer. If it is already shown and not hibernating,
                // nothing is done, not even focus.
                m_EZPstatus.m_printheadInfoSecondary_Form.SetHibernate(false, m_selectedJet, true);
                m_EZPstatus.m_printheadInfoSecondary_Form.UpdateAllData();

                m_EZPstatus.m_printheadInfoSecondary_Form.Focus();
            }

            this.ResumeLayout();
        }   //  end of ShowPrintheadInfoForm


        //-------------------------------------------------------------------------
        //
        //  Function:   button response
        //
        //  Description:
        //      starts a test of the build jet
        //
        //-------------------------------------------------------------------------
        private void BuildJetTest_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetTestBuild();
            // Enabling here lets the user stop the action before the next tick. The icon only
            // becomes visible once a tick finds stopping allowed, and that tick then resets
            // Enabled from the same permission. The other action clicks follow this pattern.
            JetActionStop_iconClickable_UC.Enabled = true;

        }	// end of BuildJetTest_iconClickable_UC_Click

        private void BuildJetMultiTest_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetMultiTestBuild();
            JetActionStop_iconClickable_UC.Enabled = true;
        }   //  end of BuildJetMultiTest_iconClickable_UC_Click

        private void BuildJetFire_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetFireBuild();
            JetActionStop_iconClickable_UC.Enabled = true;
        }   //  end of BuildJetFire_iconClickable_UC_Click

        private void BuildJetFirePurge_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetFirePurgeBuild();
            JetActionStop_iconClickable_UC.Enabled = true;
        }   //  end of BuildJetFirePurge_iconClickable_UC_Click

        //-------------------------------------------------------------------------
        //
        //  Function:   button response
        //
        //  Description:
        //      starts a purge of the build jet
        //
        //-------------------------------------------------------------------------
        private void BuildJetPurge_iconClickable_UC_Click(object sender, EventArgs e)
        {
            JetActionStop_iconClickable_UC.Enabled = true;
            m_EZPstatus.CmdJetPurgeBuild();
        }	// end of BuildJetPurge_iconClickable_UC_Click


        //-------------------------------------------------------------------------
        //
        //  Function:   button response
        //
        //  Description:
        //      starts a wipe of the build jet
        //
        //-------------------------------------------------------------------------
        private void BuildJetWipe_iconClickable_UC_Click(object sender, EventArgs e)
        {
            JetActionStop_iconClickable_UC.Enabled = true;
            m_EZPstatus.CmdJetWipeBuild();
        }	// end of BuildJetWipe_iconClickable_UC_Click


        //-------------------------------------------------------------------------
        //
        //  Function:   button response
        //
        //  Description:
        //      starts a test of the support jet
        //
        //-------------------------------------------------------------------------
        private void SupportJetTest_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetTestSupport();
            JetActionStop_iconClickable_UC.Enabled = true;

        }	// end of SupportJetTest_iconClickable_UC_Click

        private void SupportJetMultiTest_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetMultiTestSupport();
            JetActionStop_iconClickable_UC.Enabled = true;
        }   //  end of SupportJetMultiTest_iconClickable_UC_Click

        private void SupportJetFire_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetFireSupport();
            JetActionStop_iconClickable_UC.Enabled = true;
        }   //  end of SupportJetFire_iconClickable_UC_Click

        private void SupportJetFirePurge_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetFirePurgeSupport();
            JetActionStop_iconClickable_UC.Enabled = true;
        }   //  end of SupportJetFirePurge_iconClickable_UC_Click


        //-------------------------------------------------------------------------
        //
        //  Function:   button response
        //
        //  Description:
        //      starts a purge of the support jet
        //
        //-------------------------------------------------------------------------
        private void SupportJetPurge_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetPurgeSupport();
            JetActionStop_iconClickable_UC.Enabled = true;
        }	// end of SupportJetPurge_iconClickable_UC_Click



        //-------------------------------------------------------------------------
        //
        //  Function:   button response
        //
        //  Description:
        //      starts a wipe of the support jet
        //
        //-------------------------------------------------------------------------
        private void SupportJetWipe_iconClickable_UC_click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdJetWipeSupport();
            JetActionStop_iconClickable_UC.Enabled = true;
        }	// end of SupportJetWipe_iconClickable_UC_Click

        //-------------------------------------------------------------------------
        //
        //  Function:   Show Printhead Calibration Form
        //
        //  Description:
        //      Shows the printhead calibration form for the given jet, creating
        //      it or taking it out of hibernation as needed
        //
        //-------------------------------------------------------------------------
        private void ShowPrintheadCalibrationForm(JetKind_t whichJet)
        {
            this.SuspendLayout();

            //  check the status form - if it is null or disposed - create it here
            if (m_EZPstatus.m_printheadCalibration_Form == null || m_EZPstatus.m_printheadCalibration_Form.IsDisposed == true)
            {
                m_EZPstatus.m_printheadCalibration_Form = new PrintheadCalibration_Form(m_EZPstatus, whichJet);
                m_EZPstatus.m_printheadCalibration_Form.TopMost = false;
                m_EZPstatus.m_printheadCalibration_Form.OwnedBySystemStateForm = true;

                m_EZPstatus.m_printheadCalibration_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_printheadCalibration_Form.Show();
                m_EZPstatus.m_printheadCalibration_Form.Focus();
            }
            //  otherwise check to see if the status form is hibernating, if so, take it out of hibernate and display it
            else if (m_EZPstatus.m_printheadCalibration_Form.GetHibernate() == true)
            {
                m_EZPstatus.m_printheadCalibration_Form.SetHibernate(false, whichJet);
                m_EZPstatus.m_printheadCalibration_Form.Focus();
            }

            // Focus is given here in every case, including when the calibration form was already
            // shown and not hibernating.
            m_EZPstatus.m_printheadCalibration_Form.Focus();
            this.ResumeLayout();
        }   //  end of ShowPrintheadCalibrationForm


        //-------------------------------------------------------------------------
        //
        //  Function:   button response
        //
        //  Description:
        //      shows the printhead calibration form for the selected jet
        //
        //-------------------------------------------------------------------------
        private void MoreInfo_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // More opens the calibration form, while the status icon opens the info form.
            ShowPrintheadCalibrationForm(m_selectedJet);
        }	// end of MoreInfo_iconClickable_UC_Click

    }   //  end of class
}   //  end of namespace
