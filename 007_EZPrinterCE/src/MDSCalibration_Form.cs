/*
 * Drives a step-by-step MDS calibration screen by polling, not by events from the device. A form
 * timer calls UpdateAllData on every tick. UpdateAllData reads the device's sequence step, MDS
 * state, cover state and active jet through m_EZPstatus. From these it decides which buttons show
 * or are enabled, which status icon and intervention LED state apply, and which picture index
 * OnPaint draws. Within the two waiting steps the form keeps its own sub-steps, moved by Next,
 * Back and Apply, and only Proceed, Apply, Stop and Abort send commands. The constructor must fill
 * the image table after InitializeComponent, and Load must set m_jetDevices and m_calibrationStep
 * before the first UpdateAllData and before the timer is enabled.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace EZPrinterCE
{
    public partial class MDSCalibration_Form : System.Windows.Forms.Form
    {

        /// <summary>
        /// Has the same value as c_numberOfImages, which is the constant that actually sizes and
        /// bounds the image table.
        /// </summary>
        private const int ImageCount = 13;

        /// <summary>
        /// Shared status object: the source of the MDS device, the jet devices and printer status,
        /// and the target of every command this screen sends.
        /// </summary>
        private EZPstatus m_EZPstatus;
        
        /// <summary>
        /// Fetched once in the constructor. Each update reads the sequence step, MDS state, active
        /// jet, jet volume kind and process data from it.
        /// </summary>
        private MDSDevice m_MDSDevice;
        /// <summary>
        /// Fetched in Load rather than the constructor. The engineering-mode voltage readout in
        /// UpdateAllData reads it, so it must be set before the first update.
        /// </summary>
        private JetDevices m_jetDevices;

        /// <summary>
        /// Local sub-steps shown while the device waits at WaitingUserChipWeightSetup. Next moves
        /// one forward, Back moves one back, and UpdateAllData resets it to UserPreweighCard in the
        /// start, running and default branches. The last member counts the members; the image
        /// switch sends any unlisted value to the pre-weigh picture.
        /// </summary>
        private enum UserChipWeightSetupStep_t
        {
            UserPreweighCard,
            UserPlaceCard,
            UserCloseCoverPressProceed,

            UserChipWeightSetupMaxSteps
        }
        UserChipWeightSetupStep_t m_userChipWeightSetupStep;

        /// <summary>
        /// Local sub-steps shown while the device waits at WaitingUserChipWeightEntry. Next goes
        /// from weighing to entering, Apply goes from entering to close-cover, and Back steps down.
        /// </summary>
        private enum UserChipWeightEntryStep_t
        {
            UserWeighPrintedCard,
            UserEnterChipWeight,
            UserCloseCoverPressProceed
        }
        UserChipWeightEntryStep_t m_userChipWeightEntryStep;

        /// <summary>
        /// Chosen from the two jet checkboxes when Proceed is pressed at CalInit, then passed to
        /// CmdMDScalStart.
        /// </summary>
        EZPDatastore.CommandIdSubType m_MDScalKind;
        /// <summary>
        /// The step the screen shows. It is normally copied from the device on each update, but it
        /// is latched to a completion value when the device step drops back to CalInit or below
        /// after the screen has passed CalInit. The Stop click also sets it provisionally.
        /// </summary>
        MDSDevice.MDScalSequence_t m_calibrationStep;
        /// <summary>
        /// Holds the raw device step seen when the completion latch in UpdateAllData fired.
        /// </summary>
        MDSDevice.MDScalSequence_t m_calibrationStepDebug;
        
        /// <summary>
        /// Chip weight in milligrams. It is seeded from cardTartget_mg during the chip runs and
        /// whenever it is 0 at the entry step. The arrows keep it between 0 and 1000, and Apply
        /// accepts only 50 to 500.
        /// </summary>
        private int m_userEnteredChipWeight_mg;

        /// <summary>
        /// Counts consecutive timer ticks with an arrow held. It sets the autorepeat speed and goes
        /// back to 0 on a tick with neither arrow held.
        /// </summary>
        private int m_iconPressCounter;

        /// <summary>
        /// Set on MouseDown and cleared on MouseUp. Only the timer tick acts on them, and if both
        /// are set the increase arrow wins.
        /// </summary>
        private bool m_Increase_UpDownArrow_UC_MouseDown;
        private bool m_Decrease_UpDownArrow_UC_MouseDown;

        /// <summary>
        /// Guards the tick handler. A tick that arrives while a previous one is still inside
        /// UpdateAllData is skipped and counted in m_updateTimerMultipleHitCount.
        /// </summary>
        private bool m_timerTickActive = false;
        private uint m_updateTimerMultipleHitCount;

        // For "dynamic" graphics.
        private Image m_iconImage;
        /// <summary>
        /// OnPaint creates a new bitmap and brush on each paint. Dispose releases whichever ones
        /// are held at the time.
        /// </summary>
        private Bitmap m_imageBitmap;
        private SolidBrush m_brush;
        /// <summary>
        /// Keeps the text of the last exception caught in OnPaint, so a drawing error does not
        /// escape the paint call.
        /// </summary>
        private string m_exceptionMessage;

        /// <summary>
        /// Pictures for the footprint area, indexed by the c_ constants below and filled in the
        /// constructor.
        /// </summary>
        System.Drawing.Image[] m_images;
       
        Color c_transparentColor = System.Drawing.Color.White;
        /// <summary>
        /// Given a color key in Load, so that white pixels in each picture are not copied when
        /// OnPaint draws through it.
        /// </summary>
        ImageAttributes m_imAttrib = new ImageAttributes();
        /// <summary>
        /// Chosen by UpdateAllData and read by OnPaint. c_NoImage (-1) means OnPaint draws nothing.
        /// </summary>
        int m_imageIndex = c_NoImage;  // no image
        /// <summary>
        /// The last index that triggered a repaint. Invalidate is called only when the index
        /// differs from this value.
        /// </summary>
        int m_imageIndexLast = c_NoImage;
        bool m_ownedBySystemStateForm;
        /// <summary>
        /// Indexes into m_images. c_numberOfImages is the array length, so a new picture needs its
        /// own constant below it, a larger length and an entry in the constructor.
        /// </summary>
        const int c_NoImage = -1;
        const int c_MDSStatusUnknown = 0;
        const int c_AllIsWell = 1;
        const int c_MDSBusy1 = 2;
        const int c_UserPreWeighCard = 3;
        const int c_UserInsertCard = 4;
        const int c_UserCloseCoverToProceed = 5;
        const int c_UserPressProceed = 6;
        const int c_UserWeighCardBuild = 7;
        const int c_UserWeighCardSupport = 8;
        const int c_UserCalcChipWeightBlue = 9;
        const int c_UserCalcChipWeightRed = 10;
        const int c_MDScalSuccess = 11;
        const int c_MDScalFailed = 12;
        const int c_numberOfImages = 13;
        
        /// <summary>
        /// Kept so that a second Abort tap brings the existing confirmation to the front instead of
        /// opening another one.
        /// </summary>
        UserConfirm_Form m_confirmAbortMDSProcess = null;


        /// <summary>
        /// Fills the image table and centres the form on the primary screen. For example, a screen
        /// at X 0 that is 800 wide and a form 440 wide give X = 0 + (800 - 440) / 2 = 180.
        /// </summary>
        public MDSCalibration_Form(EZPstatus EZPstatus)
        {
            m_EZPstatus = EZPstatus;
            m_MDSDevice = m_EZPstatus.GetMDSDevice();
            InitializeComponent();

            // Images for icons.
            // use m_images to select the correct image.
            m_images = new System.Drawing.Image[c_numberOfImages];
            m_images[c_MDSStatusUnknown] = Properties.Resources.Cover_Unknown_158x96;
            m_images[c_AllIsWell] = Properties.Resources.AllIsWell_158x96;
            m_images[c_MDSBusy1] = Properties.Resources.Printer_StatusBusy1_158X96;
            m_images[c_UserPreWeighCard] = Properties.Resources.MDS_ScaleCardBlank_158X96;
            m_images[c_UserInsertCard] = Properties.Resources.MDS_ScalePlaceCard_158X96;
            m_images[c_UserCloseCoverToProceed] = Properties.Resources.Cover_UserClose_158x96;
            m_images[c_UserPressProceed] = Properties.Resources.Printer_PressStart_158X96;
            m_images[c_UserWeighCardBuild] = Properties.Resources.MDS_ScaleCardChipBlu_158X96;
            m_images[c_UserWeighCardSupport] = Properties.Resources.MDS_ScaleCardChipRed_158X96;
            m_images[c_UserCalcChipWeightBlue] = Properties.Resources.MDS_ScaleCalcWtBlu_158x96;
            m_images[c_UserCalcChipWeightRed] = Properties.Resources.MDS_ScaleCalcWtRed_158x96;
            m_images[c_MDScalSuccess] = Properties.Resources.MDS_CalOK_158X96;
            m_images[c_MDScalFailed] = Properties.Resources.MDS_CalFail_158X96;

            System.Drawing.Point screenLocn_ = m_EZPstatus.GetPrimaryScreenLocation(); // virtual coordinates of Primary screen
            System.Drawing.Size screenSize_ = m_EZPstatus.GetPrimaryScreenSize(); // dimensions of Primary screen

            Location = new Point(
            screenLocn_.X + (screenSize_.Width - this.Width) / 2,
            screenLocn_.Y + (screenSize_.Height - this.Height) / 2);

        }

        /// <summary>
        /// Sets up the layout and jet choice once, shows the first state, and only then enables the
        /// timer.
        /// </summary>
        void MDSCalibration_Form_Load(object sender, System.EventArgs e)
        {
            this.SuspendLayout(); // Avoid flash when __Visible property is changed.

            m_jetDevices = m_EZPstatus.GetJetDevices();

            // One chained assignment gives all six buttons the same name-visibility setting.
            Done_iconClickable_UC.IconNameVisible = ProceedMDScalibration_iconClickable_UC.IconNameVisible =
                NextInstruction_iconClickable_UC.IconNameVisible = AbortMDScalibration_iconClickable_UC.IconNameVisible = OpenCover_iconClickable_UC.IconNameVisible =
                CalActionStop_iconClickable_UC.IconNameVisible = m_EZPstatus.GetShowIconNames();

            // Next takes Proceed's position, moved up 10 pixels and brought to the front. Wherever
            // both are visible, Next covers Proceed. In the designer layout Proceed is at
            // (239,157), so Next ends up at (239,147).
            NextInstruction_iconClickable_UC.Location = ProceedMDScalibration_iconClickable_UC.Location;
            NextInstruction_iconClickable_UC.Location = new Point(NextInstruction_iconClickable_UC.Location.X, NextInstruction_iconClickable_UC.Location.Y - 10);
            NextInstruction_iconClickable_UC.BringToFront();

            // The chip weight panel (206,147, 215x80) overlaps the Proceed and Next area, so it is
            // brought to the front as well.
            ChipWeightEntry_panel.BringToFront();
            // The busy icon shows until the first update picks the real one.
            MDS_readyStatus_48x48_UC.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.BusyIcon;

            MDScalibrationInfo_label.Text = "";

            // Cover-open icon and CalActionStop icon occupy same space, exclusively.
            CalActionStop_iconClickable_UC.Location = OpenCover_iconClickable_UC.Location; // reuse footprint
            CalActionStop_iconClickable_UC.BringToFront();
            CalActionStop_iconClickable_UC.Visible = false; // (not otherwise managed)

            // Each jet's checkbox and picture are checked, enabled and shown only for a piezo jet.
            // With no piezo jet both stay unchecked, and Proceed then sends MDSCalTerminate.
            SupportJetSelect_checkBox.Checked = SupportJetSelect_checkBox.Enabled = SupportJetSelect_checkBox.Visible =
                SupportJetSelect_pictureBox.Enabled = SupportJetSelect_pictureBox.Visible =
                m_jetDevices.SupportJet.GetPiezoTypeJet();

            // Same rule for the build jet as for the support jet above.
            BuildJetSelect_checkBox.Checked = BuildJetSelect_checkBox.Enabled = BuildJetSelect_checkBox.Visible =
                BuildJetSelect_pictureBox.Enabled = BuildJetSelect_pictureBox.Visible =
                m_jetDevices.BuildJet.GetPiezoTypeJet();

            // The debug labels show only in engineering mode. UpdateAllData also switches the
            // counts label on or off on every tick.
            userInstructionDebug_label.Visible = HWcountsDebug_label.Visible = m_EZPstatus.GetPrinterStatus().GetEngineeringMode();
            
            // The low and high bounds are both white, so only exact white is keyed out.
            m_imAttrib.SetColorKey(c_transparentColor, c_transparentColor);

            // Starting at CalInit means the completion latch in UpdateAllData, which needs a step
            // above CalInit, cannot fire on the first update even if the device already reports
            // CalInit or below.
            m_calibrationStep = MDSDevice.MDScalSequence_t.CalInit;

            // Runs one update before the timer starts, so the controls match the device state when
            // the form first appears.
            UpdateAllData();

            this.ResumeLayout();
            UpdateMDScalibration_timer.Enabled = true;
        }

        /// <summary>
        /// Releases the GDI+ objects this form creates and every picture in the image table, then
        /// lets the base class finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Run my stuff...
            if (m_imAttrib != null) { m_imAttrib.Dispose(); }
            if (m_imageBitmap != null) { m_imageBitmap.Dispose(); }
            if (m_brush != null) { m_brush.Dispose(); }
            if (disposing && components != null) {
                components.Dispose(); 
            }

            // Dispose bitmaps.
            if (m_images != null) {
                foreach(System.Drawing.Image image in m_images) {
                    if (image != null) {
                        image.Dispose();
                    }
                }
            }
            base.Dispose(disposing);
        }

        public bool OwnedBySystemStateForm { get { return m_ownedBySystemStateForm; } set { m_ownedBySystemStateForm = value; } }


        /// <summary>
        /// Stops the timer first, so no tick runs UpdateAllData against a form that is closing. The
        /// tick handler also checks IsDisposed.
        /// </summary>
        public void CloseOutForm()
        {
            UpdateMDScalibration_timer.Enabled = false;
            this.Hide();
            this.Close();
            base.Dispose(); // does not Dispose() but does RemoveParent(this) i.e. RemoveOwnedForm(this), which is most of what I need, after the m_confirmAbortMDSProcess call.
        }

        /// <summary>
        /// Formats the weight as, for example, 120 giving "120 mg". It is called on every update
        /// and after each arrow step.
        /// </summary>
        private void ShowUserEnteredChipWeight()
        {
            this.ManualCalChipWeightEntry_textBox.Text = string.Format("{0} mg", m_userEnteredChipWeight_mg);
        }

        /// <summary>
        /// Called by Load and on every timer tick. It reads the cover, active jet, MDS state and
        /// sequence step, then works out the step to show. One switch then sets the controls,
        /// picture index, status icon and sub-step resets for that step. After the switch come a
        /// fault override of the icon, a repaint only when the picture changed, the engineering
        /// readouts, and the intervention LED. Layout is suspended for the whole pass.
        /// </summary>
        private void UpdateAllData()
        {
            PrinterStatus.CarriageStatus_t carriageState_;

            JetDevices.JetVoltage_s jetCurrentVoltages;

            float jetVoltageDelta;

            this.SuspendLayout(); // Avoid flash when __Visible property is changed.

            bool engineeringMode_ = m_EZPstatus.GetPrinterStatus().GetEngineeringMode();
            bool coverClosed_ = m_EZPstatus.GetPrinterStatus().GetCoverClosed();

            JetKind_t activeJet_ = m_MDSDevice.GetActiveJet();

            MDSDevice.MDSState_t mdsState_ = m_MDSDevice.GetMDSState();
            MDSDevice.MDScalSequence_t mdScalSequenceStep_ = m_MDSDevice.GetMDScalSequenceStep();
            // Latches the result. The test uses the order of MDScalSequence_t, with the run steps
            // placed above CalInit. For example, if the screen showed DoingBigChip and the device
            // now reports CalInit, an MDSDeviceOK state gives CalCompleteSuccess and any other
            // state gives CalCompleteFail.
            if (m_calibrationStep > MDSDevice.MDScalSequence_t.CalInit && mdScalSequenceStep_ <= MDSDevice.MDScalSequence_t.CalInit)
            {
                m_calibrationStepDebug = mdScalSequenceStep_;
                m_calibrationStep = (mdsState_ == MDSDevice.MDSState_t.MDSDeviceOK) ? MDSDevice.MDScalSequence_t.CalCompleteSuccess : MDSDevice.MDScalSequence_t.CalCompleteFail;

            }
            else
            {
                m_calibrationStep = mdScalSequenceStep_;
            }

            // The branches below overwrite this; it stays NoIcon only where a branch does not set
            // it.
            ReadyStatus_48x48_UC.ReadyStatus_t icon48readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.NoIcon;   // (initial state, usually replaced)

            // Read on every update. Its cardTartget_mg seeds the chip weight during the runs and
            // at the entry step.
            MDSDevice.MDSCalProcessDataDescriptor_t t_mdsCalProcessData = m_MDSDevice.GetCalProcessData();

            switch (m_calibrationStep)
            {

                // Any step not listed: unknown picture, not-ready icon and start-screen controls,
                // but Proceed stays disabled. Both sub-steps go back to their first value.
                default:
                    this.userInstructionDebug_label.Text = "(" + m_calibrationStep.ToString() + ")";
                    m_imageIndex = c_MDSStatusUnknown;
                    icon48readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.NotReadyIcon;
                    CalActionStop_iconClickable_UC.Visible = false;
                    OpenCover_iconClickable_UC.Visible = true;
                    // Open is usable only while the cover is closed and the system allows opening.
                    OpenCover_iconClickable_UC.Enabled = coverClosed_ && m_EZPstatus.GetSystemCoverOpenAllowed();
                    JetSelect_panel.Visible = true;
                    JetSelect_panel.Enabled = true;
                    ProceedMDScalibration_iconClickable_UC.Visible = true;
                    ProceedMDScalibration_iconClickable_UC.Enabled = false;
                    NextInstruction_iconClickable_UC.Visible = false;
                    AbortMDScalibration_iconClickable_UC.Visible = false;
                    ChipWeightEntry_panel.Visible = false;
                    m_userChipWeightSetupStep = UserChipWeightSetupStep_t.UserPreweighCard;
                    m_userChipWeightEntryStep = UserChipWeightEntryStep_t.UserWeighPrintedCard;
                    break;


                // Start screen. The picture depends on the MDS state and the cover, and the jet
                // choice and Proceed are offered.
                case MDSDevice.MDScalSequence_t.CalInit:

                    this.userInstructionDebug_label.Text = "(" + m_calibrationStep.ToString() + ")";
                    this.MDScalibrationInfo_label.Text = "";

                    switch (mdsState_)
                    {
                        default:
                        case MDSDevice.MDSState_t.MDSDeviceUnknown:
                            m_imageIndex = coverClosed_ ? c_AllIsWell : c_UserCloseCoverToProceed;
                            break;

                        case MDSDevice.MDSState_t.MDSDeviceOK:
                            m_imageIndex = coverClosed_ ? c_AllIsWell : c_UserCloseCoverToProceed;
                            break;
                        case MDSDevice.MDSState_t.MDSDeviceInUse:
                            m_imageIndex = c_MDSBusy1;
                            break;
                        case MDSDevice.MDSState_t.MDSDeviceCalibrating:
                            m_imageIndex = c_MDSBusy1;
                            break;
                        case MDSDevice.MDSState_t.MDSDeviceNotCalibrated:
                            m_imageIndex = coverClosed_ ? c_AllIsWell : c_UserCloseCoverToProceed;
                            break;
                        case MDSDevice.MDSState_t.MDSDeviceCalibrationFailed:
                            m_imageIndex = c_MDScalFailed;
                            break;
                        case MDSDevice.MDSState_t.MDSDeviceFaulted:
                            m_imageIndex = c_MDScalFailed;
                            break;
                    }
                    // Interaction-required while the cover is closed, otherwise not-ready.
                    icon48readyStatus = coverClosed_ ? ReadyStatus_48x48_UC.ReadyStatus_t.UserInteractionRequiredIcon : ReadyStatus_48x48_UC.ReadyStatus_t.NotReadyIcon;
                    CalActionStop_iconClickable_UC.Visible = false;
                    OpenCover_iconClickable_UC.Visible = true;
                    OpenCover_iconClickable_UC.Enabled = coverClosed_ && m_EZPstatus.GetSystemCoverOpenAllowed();
                    carriageState_ = m_EZPstatus.GetPrinterStatus().GetCarriageState();
                    // Proceed is usable at the start only when the carriage is stopped and the
                    // cover is closed.
                    ProceedMDScalibration_iconClickable_UC.Enabled = (carriageState_ == PrinterStatus.CarriageStatus_t.Stopped) ? coverClosed_ : false;
                    JetSelect_panel.Visible = true;
                    JetSelect_panel.Enabled = true;
                    ProceedMDScalibration_iconClickable_UC.Visible = true;
                    NextInstruction_iconClickable_UC.Visible = false;
                    AbortMDScalibration_iconClickable_UC.Visible = false;
                    ChipWeightEntry_panel.Visible = false;
                    m_userChipWeightSetupStep = UserChipWeightSetupStep_t.UserPreweighCard;
                    m_userChipWeightEntryStep = UserChipWeightEntryStep_t.UserWeighPrintedCard;
                    break;


                // While the cover is open this branch exits early. It changes only the icon and
                // the picture, and leaves the buttons as the previous update set them.
                case MDSDevice.MDScalSequence_t.DoingCalChips:

                    if (!coverClosed_)
                    {
                        icon48readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.CloseCoverIcon;
                        m_imageIndex = c_UserCloseCoverToProceed;
                        break;
                    }
                    this.userInstructionDebug_label.Text = "(" + m_calibrationStep.ToString() + ")";
                    // The text is compared first so the label is not rewritten on every tick.
                    if (this.MDScalibrationInfo_label.Text != m_MDSDevice.GetJetVolumeKindText())
                    {
                        this.MDScalibrationInfo_label.Text = m_MDSDevice.GetJetVolumeKindText();
                    }
                    m_imageIndex = c_MDSBusy1;
                    icon48readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.BusyIcon;
                    OpenCover_iconClickable_UC.Visible = false;
                    OpenCover_iconClickable_UC.Enabled = false;
                    JetSelect_panel.Visible = false;
                    JetSelect_panel.Enabled = false;
                    ProceedMDScalibration_iconClickable_UC.Visible = false;
                    NextInstruction_iconClickable_UC.Visible = false;
                    AbortMDScalibration_iconClickable_UC.Visible = true;
                    AbortMDScalibration_iconClickable_UC.Enabled = true;
                    ChipWeightEntry_panel.Visible = false;
                    m_userChipWeightSetupStep = UserChipWeightSetupStep_t.UserPreweighCard;
                    m_userChipWeightEntryStep = UserChipWeightEntryStep_t.UserWeighPrintedCard;
                    // Rewritten on every tick of the run, so the entry step starts at the target
                    // weight.
                    m_userEnteredChipWeight_mg = t_mdsCalProcessData.cardTartget_mg;
                    ShowUserEnteredChipWeight();
                    break;


                // The same layout as DoingCalChips, but without the cover check.
                case MDSDevice.MDScalSequence_t.DoingBigChip:

                    this.userInstructionDebug_label.Text = "(" + m_calibrationStep.ToString() + ")";
                    if (this.MDScalibrationInfo_label.Text != m_MDSDevice.GetJetVolumeKindText())
                    {
                        this.MDScalibrationInfo_label.Text = m_MDSDevice.GetJetVolumeKindText();
                    }
                    m_imageIndex = c_MDSBusy1;
                    icon48readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.BusyIcon;
                    OpenCover_iconClickable_UC.Visible = false;
                    OpenCover_iconClickable_UC.Enabled = false;
                    JetSelect_panel.Visible = false;
                    JetSelect_panel.Enabled = false;
                    ProceedMDScalibration_iconClickable_UC.Visible = false;
                    NextInstruction_iconClickable_UC.Visible = false;
                    AbortMDScalibration_iconClickable_UC.Visible = true;
                    AbortMDScalibration_iconClickable_UC.Enabled = true;
                    ChipWeightEntry_panel.Visible = false;
                    m_userChipWeightSetupStep = UserChipWeightSetupStep_t.UserPreweighCard;
                    m_userChipWeightEntryStep = UserChipWeightEntryStep_t.UserWeighPrintedCard;
                    m_userEnteredChipWeight_mg = t_mdsCalProcessData.cardTartget_mg;
                    ShowUserEnteredChipWeight();
                    break;


                // Here the ternary's condition is false, so the text shows the setup sub-step, for
                // example "(WaitingUserChipWeightSetup - UserPlaceCard)".
                case MDSDevice.MDScalSequence_t.WaitingUserChipWeightSetup:

                    this.userInstructionDebug_label.Text = "(" + (m_calibrationStep != MDSDevice.MDScalSequence_t.WaitingUserChipWeightSetup ? m_calibrationStep.ToString() + " - " + m_userChipWeightEntryStep.ToString() : m_calibrationStep.ToString() + " - " + m_userChipWeightSetupStep.ToString()) + ")";
                    icon48readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.UserInteractionRequiredIcon;
                    switch (m_userChipWeightSetupStep)
                    {
                        default:
                        case UserChipWeightSetupStep_t.UserPreweighCard:
                            m_imageIndex = c_UserPreWeighCard;
                            break;
                        case UserChipWeightSetupStep_t.UserPlaceCard:
                            m_imageIndex = c_UserInsertCard;
                            break;
                        case UserChipWeightSetupStep_t.UserCloseCoverPressProceed:
                            // At the last sub-step the picture asks to close the cover until it is
                            // closed, and then asks to press Proceed.
                            m_imageIndex = coverClosed_ ? c_UserPressProceed : c_UserCloseCoverToProceed;
                            icon48readyStatus = coverClosed_ ? ReadyStatus_48x48_UC.ReadyStatus_t.UserInteractionRequiredIcon : ReadyStatus_48x48_UC.ReadyStatus_t.NotReadyIcon;
                            break;
                    }
                    CalActionStop_iconClickable_UC.Visible = false;
                    OpenCover_iconClickable_UC.Visible = true;
                    OpenCover_iconClickable_UC.Enabled = coverClosed_ && m_EZPstatus.GetSystemCoverOpenAllowed();
                    JetSelect_panel.Visible = false;
                    JetSelect_panel.Enabled = false;
                    ProceedMDScalibration_iconClickable_UC.Visible = true;
                    // Proceed is enabled at every sub-step while the cover is closed. During the
                    // first two sub-steps, Next sits on top of it.
                    ProceedMDScalibration_iconClickable_UC.Enabled = coverClosed_;
                    // Next is shown only for the pre-weigh and place-card sub-steps. Next moves
                    // forward; Back moves back or closes the form.
                    NextInstruction_iconClickable_UC.Visible = ((m_userChipWeightSetupStep == UserChipWeightSetupStep_t.UserPreweighCard) || (m_userChipWeightSetupStep == UserChipWeightSetupStep_t.UserPlaceCard));
                    AbortMDScalibration_iconClickable_UC.Visible = true;
                    AbortMDScalibration_iconClickable_UC.Enabled = true;
                    ChipWeightEntry_panel.Visible = false;
                    break;


                case MDSDevice.MDScalSequence_t.WaitingUserChipWeightEntry:

                    // A weight of 0 counts as not yet seeded, so a weight arrowed down to 0 is
                    // also reset to the target on the next update.
                    if (m_userEnteredChipWeight_mg == 0)
                    {
                        m_userEnteredChipWeight_mg = t_mdsCalProcessData.cardTartget_mg;
                        ShowUserEnteredChipWeight();
                    }

                    // Here the condition is true, so the text shows the entry sub-step, for
                    // example "(WaitingUserChipWeightEntry - UserEnterChipWeight)".
                    this.userInstructionDebug_label.Text = "(" + (m_calibrationStep != MDSDevice.MDScalSequence_t.WaitingUserChipWeightSetup ? m_calibrationStep.ToString() + " - " + m_userChipWeightEntryStep.ToString() : m_calibrationStep.ToString() + " - " + m_userChipWeightSetupStep.ToString()) + ")";
                    icon48readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.UserInteractionRequiredIcon;
                    switch (m_userChipWeightEntryStep)
                    {
                        default:
                        case UserChipWeightEntryStep_t.UserWeighPrintedCard:
                            // The active jet picks the build or the support picture for both the
                            // weighing and the calculation sub-steps.
                            m_imageIndex = (activeJet_ == JetKind_t.JetBld) ? c_UserWeighCardBuild : c_UserWeighCardSupport;
                            break;
                        case UserChipWeightEntryStep_t.UserEnterChipWeight:
                            m_imageIndex = (activeJet_ == JetKind_t.JetBld) ? c_UserCalcChipWeightBlue : c_UserCalcChipWeightRed;
                            break;
                        case UserChipWeightEntryStep_t.UserCloseCoverPressProceed:
                            m_imageIndex = coverClosed_ ? c_UserPressProceed : c_UserCloseCoverToProceed;
                            icon48readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.UserInteractionRequiredIcon;
                            break;
                    }
                    CalActionStop_iconClickable_UC.Visible = false;
                    OpenCover_iconClickable_UC.Visible = true;
                    OpenCover_iconClickable_UC.Enabled = coverClosed_ && m_EZPstatus.GetSystemCoverOpenAllowed();
                    JetSelect_panel.Visible = false;
                    JetSelect_panel.Enabled = false;
                    ProceedMDScalibration_iconClickable_UC.Visible = true;
                    ProceedMDScalibration_iconClickable_UC.Enabled = coverClosed_;
                    // Next only moves from weighing to entering. The step after entering is
                    // reached through Apply.
                    NextInstruction_iconClickable_UC.Visible = (m_userChipWeightEntryStep == UserChipWeightEntryStep_t.UserWeighPrintedCard);
                    AbortMDScalibration_iconClickable_UC.Visible = true;
                    AbortMDScalibration_iconClickable_UC.Enabled = true;
                    // The weight panel appears only at the entering sub-step, so its up, down and
                    // Apply controls work only there.
                    ChipWeightEntry_panel.Visible = (m_userChipWeightEntryStep == UserChipWeightEntryStep_t.UserEnterChipWeight);
                    break;


                // Completion screen. It shows the result text and picture, and leaves only Open
                // and Back usable.
                case MDSDevice.MDScalSequence_t.CalCompleteSuccess:
                case MDSDevice.MDScalSequence_t.CalCompleteFail:

                    this.userInstructionDebug_label.Text = "(" + m_calibrationStep.ToString() + ")";
                    this.MDScalibrationInfo_label.Text = (m_calibrationStep == MDSDevice.MDScalSequence_t.CalCompleteSuccess ? "MDS calibration complete." : "MDS calibration failed/terminated.");

                    // In simulation the result is written into the simulated device state and read
                    // back, so the state switch below sees it.
                    if (m_EZPstatus.GetSimulationMode())
                    {
                        m_MDSDevice.SetMDSState_sim(m_calibrationStep == MDSDevice.MDScalSequence_t.CalCompleteFail ? MDSDevice.MDSState_t.MDSDeviceCalibrationFailed : MDSDevice.MDSState_t.MDSDeviceOK);
                        mdsState_ = m_MDSDevice.GetMDSState();
                    }

                    // A failed result always shows the fail picture. A success still depends on
                    // the MDS state; for example, MDSDeviceNotCalibrated after a success shows the
                    // fail picture.
                    if (m_calibrationStep == MDSDevice.MDScalSequence_t.CalCompleteFail)
                    {
                        m_imageIndex = c_MDScalFailed;
                    }
                    else
                    {
                        switch (mdsState_)
                        {
                            default:
                            case MDSDevice.MDSState_t.MDSDeviceUnknown:
                                m_imageIndex = c_MDSStatusUnknown;
                                break;
                            case MDSDevice.MDSState_t.MDSDeviceOK:
                                m_imageIndex = c_MDScalSuccess;
                                break;
                            case MDSDevice.MDSState_t.MDSDeviceInUse:
                                m_imageIndex = c_MDSBusy1;
                                break;
                            case MDSDevice.MDSState_t.MDSDeviceCalibrating:
                                m_imageIndex = c_MDSBusy1;
                                break;
                            case MDSDevice.MDSState_t.MDSDeviceNotCalibrated:
                                m_imageIndex = c_MDScalFailed;
                                break;
                            case MDSDevice.MDSState_t.MDSDeviceCalibrationFailed:
                                m_imageIndex = c_MDScalFailed;
                                break;
                            case MDSDevice.MDSState_t.MDSDeviceFaulted:
                                m_imageIndex = c_MDScalFailed;
                                break;
                        }
                    }
                    // No status icon on the completion screen, unless the fault check below
                    // replaces it.
                    icon48readyStatus = (m_calibrationStep == MDSDevice.MDScalSequence_t.CalCompleteFail) ? ReadyStatus_48x48_UC.ReadyStatus_t.NoIcon : ReadyStatus_48x48_UC.ReadyStatus_t.NoIcon;
                    CalActionStop_iconClickable_UC.Visible = false;
                    OpenCover_iconClickable_UC.Visible = true;
                    OpenCover_iconClickable_UC.Enabled = coverClosed_ && m_EZPstatus.GetSystemCoverOpenAllowed();
                    JetSelect_panel.Visible = false;
                    JetSelect_panel.Enabled = false;
                    ProceedMDScalibration_iconClickable_UC.Visible = false;
                    NextInstruction_iconClickable_UC.Visible = false;
                    AbortMDScalibration_iconClickable_UC.Visible = false;
                    ChipWeightEntry_panel.Visible = false;
                    break;

            }

            // An active system fault turns any icon into not-ready. This also turns the
            // intervention LED off below.
            if (m_EZPstatus.GetSystemAnyFaultActive())
            {
                icon48readyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.NotReadyIcon;
            }
            MDS_readyStatus_48x48_UC.ReadyStatus = icon48readyStatus;
            // Ticks that keep the same picture index do not invalidate, so the footprint is
            // redrawn only when the picture changes.
            if (m_imageIndexLast != m_imageIndex)
            {
                m_imageIndexLast = m_imageIndex;
                this.Invalidate(); // causes repaint
            }
            // Refreshed on every update, whatever the branch, so the text box always shows the
            // current weight.
            ShowUserEnteredChipWeight();

            // Engineering mode for this screen:
            if (engineeringMode_) {
                // Hold voltage minus fire voltage for the jet and volume now being calibrated;
                // other volume kinds leave 0. For example, hold 30.0 and fire 22.5 show "(volts
                // 7.5)".
                jetVoltageDelta = 0;

                // This display only available for PIEZO jets, so keep it simple.
                switch(m_MDSDevice.GetJetVolumeKind()) {
                    case JetVolume_t.JetVolLowBld:
                        jetCurrentVoltages = m_jetDevices.BuildJet.GetCurrentVoltages();
                        jetVoltageDelta = jetCurrentVoltages.lowVolHoldVoltage - jetCurrentVoltages.lowVolFireVoltage;
                        break;
                    case JetVolume_t.JetVolHighBld:
                        jetCurrentVoltages = m_jetDevices.BuildJet.GetCurrentVoltages();
                        jetVoltageDelta = jetCurrentVoltages.highVolHoldVoltage - jetCurrentVoltages.highVolFireVoltage;
                        break;
                    case JetVolume_t.JetVolLowSpt:
                        jetCurrentVoltages = m_jetDevices.SupportJet.GetCurrentVoltages();
                        jetVoltageDelta = jetCurrentVoltages.lowVolHoldVoltage - jetCurrentVoltages.lowVolFireVoltage;
                        break;
                    case JetVolume_t.JetVolHighSpt:
                        jetCurrentVoltages = m_jetDevices.SupportJet.GetCurrentVoltages();
                        jetVoltageDelta = jetCurrentVoltages.highVolHoldVoltage - jetCurrentVoltages.highVolFireVoltage;
                        break;
                }
                // This is for engineering mode only. Just do a fresh fetch every cycle.
                if(!this.jetVoltageDebug_label.Visible) {
                    // Visible is changed only when it differs, so each tick does not reset the
                    // property.
                    this.jetVoltageDebug_label.Visible = true;
                }
                this.jetVoltageDebug_label.Text = string.Format("(volts {0:F1})", jetVoltageDelta);
                

                if(!this.HWcountsDebug_label.Visible) {
                    this.HWcountsDebug_label.Visible = true;
                }
                // The MDS count value, fetched fresh on each tick while engineering mode is on.
                this.HWcountsDebug_label.Text = string.Format("(cnts: {0})", m_MDSDevice.GetCounts().ToString());
            }
            else
            {
                if(this.jetVoltageDebug_label.Visible) { this.jetVoltageDebug_label.Visible = false; }
                if(this.HWcountsDebug_label.Visible) { this.HWcountsDebug_label.Visible = false; }
            }

            // LED graphics.
            if (icon48readyStatus == ReadyStatus_48x48_UC.ReadyStatus_t.UserInteractionRequiredIcon)
            {
                // The LED is on exactly when the interaction-required icon survives the fault
                // override.
                m_EZPstatus.CmdSetLEDIntervention(LEDDevices.LEDState_t.LED_On);
            }
            else
            {
                m_EZPstatus.CmdSetLEDIntervention(LEDDevices.LEDState_t.LED_Off);
            }

            // Pairs with the SuspendLayout at the start of this method.
            this.ResumeLayout();
        }


        /// <summary>
        /// Copies the chosen picture into a new bitmap and fills a panel-sized area with the form's
        /// back color. It then draws the picture on top through the white color key, so white
        /// pixels become the back color. Finally it draws the result at the hidden footprint
        /// panel's position. The panel is never shown; only its position and size are used. With a
        /// 158x96 picture and the 158x96 panel, the centring offsets are (0,0).
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (m_imageIndex >= 0)
            {
                try
                {
                    // An index at or above c_numberOfImages throws. The exception is caught below,
                    // and nothing is drawn on that paint.
                    if (m_imageIndex < c_numberOfImages)
                    {
                        m_iconImage = m_images[m_imageIndex];
                        if (m_iconImage != null)
                        {
                            m_imageBitmap = new System.Drawing.Bitmap(m_iconImage); // clone
                            Graphics g = Graphics.FromImage(m_imageBitmap);

                            Rectangle destRect = new Rectangle(
                                (this.imageFootprint_panel.Width - m_iconImage.Width) / 2,
                                (this.imageFootprint_panel.Height - m_iconImage.Height) / 2, m_iconImage.Width, m_iconImage.Height);

                            // https://msdn.microsoft.com/en-us/library/system.drawing.graphicsunit.aspx
                            Color backColor = this.BackColor;
                            m_brush = new SolidBrush(backColor);
                            g.FillRectangle(m_brush, 0, 0, this.imageFootprint_panel.Width, this.imageFootprint_panel.Height);
                            g.DrawImage(m_iconImage, destRect, 0, 0, m_iconImage.Width, m_iconImage.Height, GraphicsUnit.Pixel, m_imAttrib);
                            e.Graphics.DrawImage(m_imageBitmap, this.imageFootprint_panel.Left, this.imageFootprint_panel.Top);
                            m_imageBitmap.Dispose(); // image clone
                            g.Dispose();
                        }
                    }
                    else
                    {
                        string exMessage_ = string.Format("MDSCalibration_Form, image index {0} out of range {1}", m_imageIndex, c_numberOfImages);
                        throw new System.Exception(exMessage_);
                    }

                }
                catch (System.Exception ex)
                {
                    // Only recorded; the paint returns with no picture drawn.
                    m_exceptionMessage = ex.ToString();
                }


            }
        }


        /// <summary>
        /// Runs one update and then the arrow autorepeat. If the form is already disposed, it stops
        /// the timer and does nothing else.
        /// </summary>
        void UpdateMDScalibration_timer_Tick(object sender, System.EventArgs e)
        {
            if (this.IsDisposed) {
                UpdateMDScalibration_timer.Enabled = false;
                return;
            }
            if (m_timerTickActive == false)
            {
                m_timerTickActive = true;

                UpdateAllData();

                // Runs after the update, so the weight text it writes is the last one written on
                // this tick.
                HandleUpDownKeyPress();  // provides autorepeat

                m_timerTickActive = false;
            }
            else
            {
                m_updateTimerMultipleHitCount++;
            }
        }

        /// <summary>
        /// Disabled at once so repeated taps send only one command. The next update sets Enabled
        /// again from the cover and system state.
        /// </summary>
        void OpenCover_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            OpenCover_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdCoverOpen();
        }


        /// <summary>
        /// Disabled at once to block repeat taps before the device answers.
        /// </summary>
        void CalActionStop_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            CalActionStop_iconClickable_UC.Enabled = false;
            m_calibrationStep = MDSDevice.MDScalSequence_t.CalCompleteFail; // provisional nudge, will be override by final stae.
            m_EZPstatus.CmdMDSStop();
        }
        /// <summary>
        /// This is the button labelled Back. It chooses its action from the device step, not from
        /// m_calibrationStep. In the two waiting steps it moves the local sub-step back one, for
        /// example UserPlaceCard to UserPreweighCard, and at the first sub-step it closes the form.
        /// In any other step it closes the form, and first resets the device sequence if a
        /// completion result is showing.
        /// </summary>
        void Done_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            MDSDevice.MDScalSequence_t mdScalSequenceStep = m_MDSDevice.GetMDScalSequenceStep();
            switch (mdScalSequenceStep)
            {
                case MDSDevice.MDScalSequence_t.WaitingUserChipWeightSetup:
                    if (m_userChipWeightSetupStep > 0)
                    {
                        m_userChipWeightSetupStep--; // welcome dec on enum type
                    }
                    else
                    {
                        CloseOutForm();
                    }
                    break;
                case MDSDevice.MDScalSequence_t.WaitingUserChipWeightEntry:
                    if (m_userChipWeightEntryStep > 0)
                    {
                        m_userChipWeightEntryStep -= 1;
                    }
                    else
                    {
                        CloseOutForm();
                    }
                    break;
                default:
                    if(m_calibrationStep == MDSDevice.MDScalSequence_t.CalCompleteSuccess ||
                        m_calibrationStep == MDSDevice.MDScalSequence_t.CalCompleteFail) {
                            if (m_EZPstatus.GetSimulationMode()) {
                                m_EZPstatus.SetMDSSequenceStepStop_sim();
                            }
                            else {
                                m_MDSDevice.ResetMDScalSequenceStep();
                            }
                    }
                    CloseOutForm();
                    break;
            }
        }

        void ProceedMDScalibration_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            // Disabled at once. The next update re-enables it if the state still allows it.
            this.ProceedMDScalibration_iconClickable_UC.Enabled = false;

            switch (m_calibrationStep)
            {
                case MDSDevice.MDScalSequence_t.CalInit:
                    // Jet selection maps to the start command: both jets give MDScalAll, build
                    // only gives MDScalBuild, support only gives MDScalSupport, and neither gives
                    // MDSCalTerminate.
                    if (this.BuildJetSelect_checkBox.Checked == true && this.SupportJetSelect_checkBox.Checked == true)
                    {
                        m_MDScalKind = EZPDatastore.CommandIdSubType.MDScalAll;
                    }
                    else if (this.BuildJetSelect_checkBox.Checked == true)
                    {
                        m_MDScalKind = EZPDatastore.CommandIdSubType.MDScalBuild;
                        // Only build is selected, so the support picture is disabled, and clicking
                        // it can no longer toggle the support checkbox.
                        this.SupportJetSelect_pictureBox.Enabled = false;
                    }
                    else if (this.SupportJetSelect_checkBox.Checked == true)
                    {
                        m_MDScalKind = EZPDatastore.CommandIdSubType.MDScalSupport;
                        this.BuildJetSelect_pictureBox.Enabled = false;
                    }
                    else
                    {
                        m_MDScalKind = EZPDatastore.CommandIdSubType.MDSCalTerminate;
                    }
                    m_EZPstatus.CmdMDScalStart(m_MDScalKind);
                    JetSelect_panel.Visible = false;
                    JetSelect_panel.Enabled = false;
                    break;

                case MDSDevice.MDScalSequence_t.WaitingUserChipWeightSetup:
                    // The setup step carries no weight, so 0 is sent.
                    m_EZPstatus.CmdMDScalProceed(MDSDevice.MDScalSequence_t.WaitingUserChipWeightSetup, 0);
                    
                    break;
                case MDSDevice.MDScalSequence_t.WaitingUserChipWeightEntry:
                    // Sends the weight as it stands at this moment.
                    m_EZPstatus.CmdMDScalProceed(MDSDevice.MDScalSequence_t.WaitingUserChipWeightEntry, m_userEnteredChipWeight_mg);
                    break;
                case MDSDevice.MDScalSequence_t.DoingCalChips:
                case MDSDevice.MDScalSequence_t.DoingBigChip:
                    // Nothing to do while MDS motions in progress.
                    break;
            }

        }
        /// <summary>
        /// Moves the local sub-step forward one, choosing by the device step. Next is visible only
        /// at sub-steps that have a following step, for example UserWeighPrintedCard to
        /// UserEnterChipWeight, which makes the weight panel appear.
        /// </summary>
        void NextInstruction_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            MDSDevice.MDScalSequence_t mdScalSequenceStep = m_MDSDevice.GetMDScalSequenceStep();


            switch (mdScalSequenceStep)
            {
                default:
                    // Should not be here. 
                    this.userInstructionDebug_label.Text = "(bad m_calibrationStep)";
                    break;

                case MDSDevice.MDScalSequence_t.WaitingUserChipWeightSetup:
                    // User has weighed empty card, and inserted it. Now close cover and press goAhead.
                    m_userChipWeightSetupStep = (UserChipWeightSetupStep_t)((int)m_userChipWeightSetupStep + 1); // increment, since waiting at CalChipWeights

                    break;


                case MDSDevice.MDScalSequence_t.WaitingUserChipWeightEntry:

                    m_userChipWeightEntryStep = (UserChipWeightEntryStep_t)((int)m_userChipWeightEntryStep + 1); // increment, since waiting at CalChipWeights

                    break;

            }

        }

        /// <summary>
        /// Called by the confirmation form. Only a confirmed answer sends the terminate command; a
        /// declined one does nothing.
        /// </summary>
        void AbortMDSProcessCallback(bool confirmed)
        {
            if (confirmed == true)
            {
                m_EZPstatus.CmdMDSSCalTerminate();
            }
        }
        /// <summary>
        /// Opens one confirmation form as a child of the MDI parent, centred on this form and 15
        /// pixels lower. For example, this form at (100,50) sized 440x260 and a 300x150 dialog give
        /// (170,120).
        /// </summary>
        void AbortMDScalibration_iconClickable_UC_Click(object sender, System.EventArgs e)
        {

            if (m_confirmAbortMDSProcess == null || m_confirmAbortMDSProcess.IsDisposed)
            {
                this.SuspendLayout(); // REQUIRED HERE TO AVOID VISUAL "FLASH" ON TOP-LEVEL FORM.
                m_confirmAbortMDSProcess = new UserConfirm_Form(
                                m_EZPstatus,
                                UserConfirm_Form.QueryKind_t.MDSAbort,
                                new UserConfirm_Form.ConfirmedCallback(AbortMDSProcessCallback));
                m_confirmAbortMDSProcess.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_confirmAbortMDSProcess.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                m_confirmAbortMDSProcess.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                m_confirmAbortMDSProcess.Location = new System.Drawing.Point(this.Location.X + (this.Size.Width - m_confirmAbortMDSProcess.Size.Width) / 2, this.Location.Y + (this.Size.Height - m_confirmAbortMDSProcess.Size.Height) / 2 + 15);
                m_confirmAbortMDSProcess.Show();
                this.ResumeLayout();
            }
            else
            {
                // Ignore double hits.
            }
            // Reached both for a new form and for a double tap, so the existing confirmation comes
            // to the front either way.
            m_confirmAbortMDSProcess.Focus();
        }

        /// <summary>
        /// Accepts only 50 to 500 mg. For example, 40 shows a try-again notice and disables
        /// Proceed, while 120 moves to the close-cover sub-step and sends the weight.
        /// </summary>
        void ChipWeightEnter_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            
            if (m_userEnteredChipWeight_mg < 50 || m_userEnteredChipWeight_mg > 500)
            {
                UserNotice_Form q = new UserNotice_Form(m_EZPstatus, UserNotice_Form.NoticeKind_t.BadValueTryAgain, "50...500 mg", 0);
                q.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                q.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                q.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                q.Location = new System.Drawing.Point(this.Location.X + (this.Size.Width - q.Size.Width) / 2, this.Location.Y + (this.Size.Height - q.Size.Height) / 2 + 15);
                q.Show();
                this.ProceedMDScalibration_iconClickable_UC.Enabled = false;
                return;
            }
                
            // Moves to UserCloseCoverPressProceed. On the next update this hides the weight panel
            // and shows the close-cover or press-Proceed picture.
            m_userChipWeightEntryStep += 1; // increment this, since waiting at CalChipWeights

            m_EZPstatus.CmdMDSchipWeightEntered(m_userEnteredChipWeight_mg);

        }

        /// <summary>
        /// Clicking the picture toggles its checkbox, giving a larger touch target.
        /// </summary>
        void BuildJetSelect_pictureBox_Click(object sender, System.EventArgs e)
        {
            this.BuildJetSelect_checkBox.Checked = !this.BuildJetSelect_checkBox.Checked;
        }

        void SupportJetSelect_pictureBox_Click(object sender, System.EventArgs e)
        {
            this.SupportJetSelect_checkBox.Checked = !this.SupportJetSelect_checkBox.Checked;
        }

        void Jet_PrintheadStatusIcon48x48_UC_Click(object sender, System.EventArgs e)
        {
            this.ShowPrintheadInfoForm();
        }
        /// <summary>
        /// The printhead info form is stored on m_EZPstatus, so only one instance exists. A
        /// disposed one is replaced, and either way it is focused. The active jet is passed in when
        /// the form is created.
        /// </summary>
        private void ShowPrintheadInfoForm()
        {

            this.SuspendLayout();
            if (m_EZPstatus.m_printheadInfoSecondary_Form == null || m_EZPstatus.m_printheadInfoSecondary_Form.IsDisposed)
            {

                m_EZPstatus.m_printheadInfoSecondary_Form = new PrintheadInfo_Form(m_EZPstatus, m_MDSDevice.GetActiveJet(), PrintheadInfo_Form.InfoType_t.MDScalInfo);
                m_EZPstatus.m_printheadInfoSecondary_Form.TopMost = false;
                m_EZPstatus.m_printheadInfoSecondary_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_printheadInfoSecondary_Form.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                m_EZPstatus.m_printheadInfoSecondary_Form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                m_EZPstatus.m_printheadInfoSecondary_Form.Location = new System.Drawing.Point(this.Location.X + (this.Size.Width - m_EZPstatus.m_printheadInfoSecondary_Form.Size.Width) / 2, this.Location.Y + (this.Size.Height - m_EZPstatus.m_printheadInfoSecondary_Form.Size.Height) / 2 + 15);
                m_EZPstatus.m_printheadInfoSecondary_Form.Show();

            }
            m_EZPstatus.m_printheadInfoSecondary_Form.Focus();
            this.ResumeLayout();
        }
        /// <summary>
        /// Does something only while the not-ready icon shows. It opens or focuses the single
        /// ready-status form stored on m_EZPstatus.
        /// </summary>
        void MDS_readyStatus_48x48_UC_Click(object sender, System.EventArgs e)
        {
            this.SuspendLayout();
            if (this.MDS_readyStatus_48x48_UC.ReadyStatus == ReadyStatus_48x48_UC.ReadyStatus_t.NotReadyIcon)
            {
                if (m_EZPstatus.m_readyStatus_Form == null || m_EZPstatus.m_readyStatus_Form.IsDisposed)
                {
                    m_EZPstatus.m_readyStatus_Form = new ReadyStatus_Form(m_EZPstatus);
                    m_EZPstatus.m_readyStatus_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                    m_EZPstatus.m_readyStatus_Form.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                    m_EZPstatus.m_readyStatus_Form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                    m_EZPstatus.m_readyStatus_Form.Location = new System.Drawing.Point(this.Location.X + (this.Size.Width - m_EZPstatus.m_readyStatus_Form.Size.Width) / 2, this.Location.Y + (this.Size.Height - m_EZPstatus.m_readyStatus_Form.Size.Height) / 2 + 15);
                    m_EZPstatus.m_readyStatus_Form.TopMost = false;
                    m_EZPstatus.m_readyStatus_Form.Show();

                }
                m_EZPstatus.m_readyStatus_Form.Focus();
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// Called once per timer tick. On the first held tick the weight steps by 1. Ticks 2 to 5
        /// pause, ticks 6 to 50 step by 1, and from tick 51 it steps by 4 up or 3 down per tick,
        /// clamped to 1000 or 0. For example, holding up from 100 gives 146 after tick 50. At a
        /// limit, or with neither arrow held, the method falls through and resets the counter.
        /// </summary>
        private void HandleUpDownKeyPress()
        {
            if (m_Increase_UpDownArrow_UC_MouseDown && m_userEnteredChipWeight_mg < 1000)
            {
                m_iconPressCounter++;
                if(m_iconPressCounter > 50) {
                    m_userEnteredChipWeight_mg += 4;
                    if (m_userEnteredChipWeight_mg > 1000)
                    {
                        m_userEnteredChipWeight_mg = 1000;
                    }
                }
                else if (m_iconPressCounter == 1 || m_iconPressCounter > 5)
                {
                    m_userEnteredChipWeight_mg += 1;
                    if (m_userEnteredChipWeight_mg > 1000)
                    {
                        m_userEnteredChipWeight_mg = 1000;
                    }
                }
                ShowUserEnteredChipWeight();
                return;
            }
            if (m_Decrease_UpDownArrow_UC_MouseDown && m_userEnteredChipWeight_mg > 0)
            {
                m_iconPressCounter++;
                if(m_iconPressCounter > 50) {
                    m_userEnteredChipWeight_mg -= 3;
                    if (m_userEnteredChipWeight_mg < 0)
                    {
                        m_userEnteredChipWeight_mg = 0;
                    }
                }
                else if (m_iconPressCounter == 1 || m_iconPressCounter > 5)
                {
                    m_userEnteredChipWeight_mg -= 1;
                }
                ShowUserEnteredChipWeight();
                return;
            }
            m_iconPressCounter = 0;
        }

        /// <summary>
        /// The arrows only set or clear flags. The weight itself changes in HandleUpDownKeyPress on
        /// each tick while a flag is set.
        /// </summary>
        private void Increase_UpDownArrow_UC_MouseDown(object sender, MouseEventArgs e)
        {
            m_Increase_UpDownArrow_UC_MouseDown = true;
        }

        private void Increase_UpDownArrow_UC_MouseUp(object sender, MouseEventArgs e)
        {
            m_Increase_UpDownArrow_UC_MouseDown = false;
        }

        private void Decrease_UpDownArrow_UC_MouseDown(object sender, MouseEventArgs e)
        {
            m_Decrease_UpDownArrow_UC_MouseDown = true;
        }

        private void Decrease_UpDownArrow_UC_MouseUp(object sender, MouseEventArgs e)
        {
            m_Decrease_UpDownArrow_UC_MouseDown = false;
        }
    }
}
