/*
 * Two Windows Forms classes for the printer UI. RegRestore_Form is a dialog that lists backup
 * timestamps taken from the list that EZPstatus reports. It polls that list every 200 ms and
 * rebuilds its contents only when the list's transaction id changes. Its restore buttons send
 * restore commands back through EZPstatus. CarriageStatusIcon48x48_UC is a 48x48 icon that maps
 * carriage states to shared images and animates the homing frames using the blink timer inherited
 * from MiniStatus_UC. It paints through an off-screen bitmap with a small status badge in the
 * corner.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// Restore dialog driven entirely by EZPstatus. The constructor requests a list, a timer
    /// started in Load polls for the reply, and the button handlers issue restore commands whose
    /// outcome shows up in a later poll.
    /// </summary>
    public class RegRestore_Form : Form
    {
        /// <summary>
        /// Item bound into registryListBox. Its property names must match the DisplayMember and
        /// ValueMember strings set in the form's constructor, or the binding cannot find them.
        /// </summary>
        private class DateTimePair
        {
            /// <summary>
            /// Keeps the display text separate from the DateTime, so the list shows the text while
            /// the restore command receives the exact DateTime value.
            /// </summary>
            public DateTimePair(string sDateTime, DateTime dateTime)
            {
                m_sDateTime = sDateTime;
                m_dateTime = dateTime;
            }

            public string dateTimeAsString
            {
                get
                {
                    return m_sDateTime;
                }
            }
            public DateTime dateTime
            {
                get
                {
                    return m_dateTime;
                }
            }

            //-------------------------- private/protected -----------

            private string m_sDateTime;
            private DateTime m_dateTime;
        }

        //-------------------------- public ----------------------------

        public RegRestore_Form(EZPstatus EZPstatus)
        {
            // The current transaction id is recorded before the list request is sent.
            // UpdateAllData then rebuilds the view only once GetRegList reports a different
            // transactionId. Until that happens, both restore buttons keep the disabled state set
            // in InitializeComponent.
            m_EZPstatus = EZPstatus;
            m_printerStatus = m_EZPstatus.GetPrinterStatus();
            RegList regList = m_EZPstatus.GetRegList();
            m_previousTransactionId = regList.regList.transactionId;

            // Asks for a fresh backup list; the reply is picked up by the timer-driven
            // UpdateAllData, not here.
            m_EZPstatus.CmdRegGetList();

            // Must run before registryListBox is touched below, because the controls are created
            // here.
            InitializeComponent();

            // Binding is by property name, so renaming DateTimePair's properties breaks these two
            // lines silently.
            registryListBox.DisplayMember = "dateTimeAsString";
            registryListBox.ValueMember = "dateTime";

            // center the window on the primary screen
            Point primaryScreenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size primaryScreenSize = m_EZPstatus.GetPrimaryScreenSize();
            // Uses the form's Width and Height as set by InitializeComponent, with integer
            // division. For example, with the screen at (0,0) sized 800x480 and a form 466x262,
            // the location is ((800-466)/2, (480-262)/2) = (167, 109). The point is only stored
            // here and applied in Load.
            m_screenLocation = new Point(primaryScreenLocation.X + (primaryScreenSize.Width - Width) / 2, primaryScreenLocation.Y + (primaryScreenSize.Height - Height) / 2);
        }

        /// <summary>
        /// Applies the precomputed centre location and starts polling. The timer is not enabled
        /// until this point, so no tick runs before the form has loaded.
        /// </summary>
        private void RegRestore_Form_Load(object sender, EventArgs e)
        {
            SuspendLayout();

            Location = m_screenLocation;

            UpdateFunctionalTest_timer.Enabled = true;
            ResumeLayout();
        }

        /// <summary>
        /// Stored and returned only; nothing in this class reads it.
        /// </summary>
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

        /// <summary>
        /// The timer is stopped first so that a pending tick does not call UpdateAllData on
        /// controls that Close and Dispose are about to release.
        /// </summary>
        public void CloseOutForm()
        {
            UpdateFunctionalTest_timer.Enabled = false;

            // this is the member function from the base class (Form)
            // which actually closes the window.
            Close();
            Dispose();
        }

        //-------------------------- private/protected ---------------

        private ArrayList m_dateTimeArrayList = new ArrayList();
        /// <summary>
        /// Sentinel compared against the reported target time. A target equal to this FILETIME-zero
        /// value, converted to local time, is labelled as a factory defaults restore in the result
        /// text.
        /// </summary>
        private DateTime m_factoryDefaultDateTime = DateTime.FromFileTime (0);
        /// <summary>
        /// Cutoff for the list: only backup times strictly later than this are shown, so an entry
        /// equal to it is hidden too.
        /// </summary>
        private DateTime tooOldDateTime = new DateTime (2000, 1, 1);

        protected static readonly Logger Log = Logger.GetLogger();

        /// <summary>
        /// Called on every timer tick. It does nothing unless the transaction id differs from the
        /// last one seen. On a change it sets both restore buttons from GetRegRestoreAllowed,
        /// rebuilds the bound list and writes a status message.
        /// </summary>
        private void UpdateAllData()
        {
            RegList regList = m_EZPstatus.GetRegList();
            if (m_previousTransactionId != regList.regList.transactionId)
            {
                // The new id is stored before the try block. If the rebuild throws, the same data
                // is not retried on later ticks; only the next id change triggers another attempt.
                m_previousTransactionId = regList.regList.transactionId;

                // disable and enable these buttons at the same time
                RegRestore_iconClickable_UC.Enabled = FactoryRestore_iconClickable_UC.Enabled = m_EZPstatus.GetRegRestoreAllowed();

                // Any failure while rebuilding is caught so that the timer keeps running.
                try
                {
                    // A new ArrayList is built rather than clearing the old one, and the new
                    // object is then assigned as the list box's DataSource.
                    m_dateTimeArrayList = new ArrayList();
                    foreach (DateTime dateTime in regList.regList.availableDateTime)
                    {
                        // don't display the really old backups that are actually highly suspect
                        if (dateTime > tooOldDateTime)
                        {
                            // The display text comes from DateTime.ToString(), so its format
                            // follows the current culture.
                            m_dateTimeArrayList.Add(new DateTimePair(dateTime.ToString(), dateTime));
                        }
                    }
                    // If every reported time is at or before the cutoff, the list box is bound to
                    // an empty list and has nothing to select, so Restore selected does nothing.
                    registryListBox.DataSource = m_dateTimeArrayList;

                    // update the text result for the completed operation
                    string resultText = "";
                    string targetName;
                    // Exact equality with the FILETIME-zero sentinel picks the wording. Any other
                    // target is shown as its own ToString() text.
                    if (regList.regList.targetDateTime == m_factoryDefaultDateTime)
                    {
                        targetName = "factory defaults";
                    }
                    else
                    {
                        targetName = regList.regList.targetDateTime.ToString();
                    }
                    // Status values not listed fall into default and leave resultsTextBox
                    // unchanged, so the instructions set in InitializeComponent stay visible.
                    switch (regList.regList.status)
                    {
                        default:
                            break;
                        case EZPDatastore.RegListStatus_t.RegListRestoreInProgress:
                            resultText = "Restoring registry. Please wait.";
                            resultsTextBox.Text = resultText;
                            break;
                        case EZPDatastore.RegListStatus_t.RegListRestoreSucess:
                            resultText = "Registry restored.";
                            resultsTextBox.Text = resultText;
                            break;
                        case EZPDatastore.RegListStatus_t.RegListRestoreFail:
                            // For a factory restore that failed this reads "Unable to restore
                            // registry to factory defaults. Error: " followed by the reported
                            // error value.
                            resultText = "Unable to restore registry to " + targetName + ". Error: " + regList.regList.error;
                            resultsTextBox.Text = resultText;
                            break;
                    }
                }
                catch (Exception e)
                {
                    // The exception text is only stored; nothing in this form displays it.
                    m_exceptionMessage = e.ToString();
                }
            }
        }

        /// <summary>
        /// Fires every 200 ms (Interval in InitializeComponent) once Load has enabled the timer.
        /// </summary>
        private void UpdateFunctionalTest_timer_Tick(object sender, EventArgs e)
        {
            UpdateAllData();
        }

        /// <summary>
        /// The dialog has no control box, so this button is the form's only way to close itself.
        /// </summary>
        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }

        /// <summary>
        /// Sends a restore for the selected backup time. Both buttons stay disabled after the
        /// command until a later transaction id change makes UpdateAllData set them from
        /// GetRegRestoreAllowed again.
        /// </summary>
        private void RegRestore_iconClickable_UC_Click(object sender, EventArgs e)
        {
            DateTimePair pair = (DateTimePair) registryListBox.SelectedItem;
            // SelectedItem is null when nothing is selected; returning here leaves the buttons
            // enabled and sends no command.
            if (pair == null)
            {
                return;
            }
            // disable and enable these buttons at the same time
            RegRestore_iconClickable_UC.Enabled = FactoryRestore_iconClickable_UC.Enabled = false;
            // Passes the DateTime half of the pair, not the displayed string.
            m_EZPstatus.CmdRegRestore (pair.dateTime);
        }

        /// <summary>
        /// Needs no selection. Like the other restore button, both buttons stay disabled until
        /// UpdateAllData sees a new transaction id.
        /// </summary>
        private void FactoryRestore_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // disable and enable these buttons at the same time
            RegRestore_iconClickable_UC.Enabled = FactoryRestore_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdRegRestoreDefault();
        }

        private EZPstatus m_EZPstatus;
        private PrinterStatus m_printerStatus;
        /// <summary>
        /// Last transaction id that UpdateAllData acted on; this is the only change-detection state
        /// for the polling.
        /// </summary>
        uint m_previousTransactionId;
        private Point m_screenLocation;
        /// <summary>
        /// Holds the text of the last exception caught in UpdateAllData.
        /// </summary>
        private string m_exceptionMessage;

        bool m_ownedBySystemStateForm;

        #region

        private System.ComponentModel.IContainer components;
        private IconClickable_UC Done_iconClickable_UC;
        private System.Windows.Forms.Timer UpdateFunctionalTest_timer;
        private IconClickable_UC RegRestore_iconClickable_UC;
        private ListBox registryListBox;
        private TextBox resultsTextBox;
        private IconClickable_UC FactoryRestore_iconClickable_UC;

        // dispose of components used in this form
        protected override void Dispose (bool disposing)
        {
            // Disposes the designer container when one exists, then lets Form release the controls
            // and the window.
            if (disposing && ( components != null))
            {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }

        // standard designer-generated code
        private void InitializeComponent ()
        {
            // The resource manager supplies the Done image and the form icon. The two restore
            // buttons use the project's Resources class and start disabled.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (RegRestore_Form));
            this.UpdateFunctionalTest_timer = new System.Windows.Forms.Timer();
            this.Done_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.RegRestore_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.registryListBox = new System.Windows.Forms.ListBox();
            this.resultsTextBox = new System.Windows.Forms.TextBox();
            this.FactoryRestore_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.SuspendLayout();
            //
            // UpdateFunctionalTest_timer
            //
            this.UpdateFunctionalTest_timer.Interval = 200;
            // Only the handler is attached here; the timer stays disabled until
            // RegRestore_Form_Load turns it on.
            this.UpdateFunctionalTest_timer.Tick += new System.EventHandler (this.UpdateFunctionalTest_timer_Tick);
            //
            // Done_iconClickable_UC
            //
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.EnabledImage = (( System.Drawing.Image) (resources.GetObject ("Done_iconClickable_UC.EnabledImage")));
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point (5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size (64, 64);
            this.Done_iconClickable_UC.TabIndex = 1;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler (this.Done_iconClickable_UC_Click);
            //
            // RegRestore_iconClickable_UC
            //
            this.RegRestore_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            // Stays disabled until UpdateAllData sees a new transaction id and
            // GetRegRestoreAllowed returns true.
            this.RegRestore_iconClickable_UC.Enabled = false;
            this.RegRestore_iconClickable_UC.EnabledImage = EZPrinterCE.Properties.Resources.restore_48X48;
            this.RegRestore_iconClickable_UC.IconName = "Restore selected";
            this.RegRestore_iconClickable_UC.IconNameVisible = true;
            this.RegRestore_iconClickable_UC.Location = new System.Drawing.Point (227, 18);
            this.RegRestore_iconClickable_UC.Name = "RegRestore_iconClickable_UC";
            this.RegRestore_iconClickable_UC.Size = new System.Drawing.Size (92, 64);
            this.RegRestore_iconClickable_UC.TabIndex = 7;
            this.RegRestore_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.RegRestore_iconClickable_UC.Click += new System.EventHandler (this.RegRestore_iconClickable_UC_Click);
            //
            // registryListBox
            //
            this.registryListBox.Location = new System.Drawing.Point (76, 18);
            this.registryListBox.Name = "registryListBox";
            this.registryListBox.Size = new System.Drawing.Size (144, 56);
            this.registryListBox.TabIndex = 8;
            //
            // resultsTextBox
            //
            this.resultsTextBox.BackColor = System.Drawing.Color.Ivory;
            this.resultsTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.resultsTextBox.Location = new System.Drawing.Point (76, 98);
            this.resultsTextBox.Multiline = true;
            this.resultsTextBox.Name = "resultsTextBox";
            this.resultsTextBox.ReadOnly = true;
            this.resultsTextBox.Size = new System.Drawing.Size (342, 76);
            this.resultsTextBox.TabIndex = 9;
            // Shown until a restore status replaces it; the status text overwrites these
            // instructions.
            this.resultsTextBox.Text =
                "To restore the registry using a backup, select a date from the above list " +
                "of backups and click on \"Restore selected\"." +
                "\r\n" +
                "\r\n" +
                "Click on \"Factory default\" to restore the registry to the original settings.";
            //
            // FactoryRestore_iconClickable_UC
            //
            this.FactoryRestore_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.FactoryRestore_iconClickable_UC.Enabled = false;
            this.FactoryRestore_iconClickable_UC.EnabledImage = EZPrinterCE.Properties.Resources.restore_48X48;
            this.FactoryRestore_iconClickable_UC.IconName = "Factory default";
            this.FactoryRestore_iconClickable_UC.IconNameVisible = true;
            this.FactoryRestore_iconClickable_UC.Location = new System.Drawing.Point (353, 18);
            this.FactoryRestore_iconClickable_UC.Name = "FactoryRestore_iconClickable_UC";
            this.FactoryRestore_iconClickable_UC.Size = new System.Drawing.Size (92, 64);
            this.FactoryRestore_iconClickable_UC.TabIndex = 10;
            this.FactoryRestore_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.FactoryRestore_iconClickable_UC.Click += new System.EventHandler (this.FactoryRestore_iconClickable_UC_Click);
            //
            // RegRestore_Form
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size (458, 230);
            // With the control box, minimize and maximize buttons all off, the Done button is the
            // form's only close action.
            this.ControlBox = false;
            this.Controls.Add (this.FactoryRestore_iconClickable_UC);
            this.Controls.Add (this.resultsTextBox);
            this.Controls.Add (this.registryListBox);
            this.Controls.Add (this.RegRestore_iconClickable_UC);
            this.Controls.Add (this.Done_iconClickable_UC);
            this.Icon = (( System.Drawing.Icon) (resources.GetObject ("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegRestore_Form";
            this.Text = "Restore registry";
            this.Load += new System.EventHandler (this.RegRestore_Form_Load);
            this.ResumeLayout (false);

        }

        #endregion
    }

    /// <summary>
    /// Carriage icon for the status display. CarriageStatus chooses an image, SetImageIndex starts
    /// or stops the homing animation, OnIconBlink advances frames or toggles blinking, and OnPaint
    /// draws the result with a mini-status badge.
    /// </summary>
    public class CarriageStatusIcon48x48_UC : MiniStatus_UC
    {
        /// <summary>
        /// Logical carriage states. Several of them share an image, as the switch in CarriageStatus
        /// shows.
        /// </summary>
        public enum CarriageStatus_t : int
        { CarriageUnknown, CarriageOK, CarriageDisabled, CarriageFault, CarriageHome, CarriageHoming1, CarriageHoming2, CarriageHoming3, CarriageHoming4};

        /// <summary>
        /// InitializeComponent must run first because it sizes the control and the text label used
        /// in the next lines.
        /// </summary>
        public CarriageStatusIcon48x48_UC()
        {
            InitializeComponent();

            // only 1 line - position at the bottom of the control
            m_text.Location = new Point(0, Height - m_text.Height);
            m_text.Size = new Size(Width, 15);

            // m_carriageStatus starts at its zero value, CarriageUnknown. Assigning
            // CarriageUnknown before any other status therefore changes nothing, and this OK image
            // stays shown.
            m_imageIndex = (int) Images.CarriageOK;

            // Captures the Ivory colour from InitializeComponent; OnPaint fills with it whenever
            // no warning colour is being shown.
            m_BGcolor = BackColor;

            // The image table is static, so the first control created fills it and every later
            // instance shares the same Image objects.
            if (s_images == null)
            {
                s_images = new Image[(int) Images.Count];

                s_images[(int) Images.CarriageGrey] = Properties.Resources.Carriage1_Gray_48X48;  
                s_images[(int) Images.CarriageOK] = Properties.Resources.Carriage1_48X48; // Carriage1
                s_images[(int) Images.CarriageFault] = Properties.Resources.Carriage_MotionError_48X48;
                s_images[(int) Images.CarriageHome] = Properties.Resources.Carriage1_48X48;
                s_images[(int) Images.CarriageHoming1] = Properties.Resources.Carriage1_Home_48X48;
                s_images[(int) Images.CarriageHoming2] = Properties.Resources.Carriage2_48X48;
                s_images[(int) Images.CarriageHoming3] = Properties.Resources.Carriage3_48X48;
                s_images[(int) Images.CarriageHoming4] = Properties.Resources.Carriage4_48X48;
            }
        }

        // clean up any resources used, including graphics since we created our own
        protected override void Dispose (bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        public CarriageStatus_t CarriageStatus
        {
            // Acts only when the status actually changes. It clears blink and warning state and
            // stops the blink timer before choosing an image, so only SetImageIndex can restart
            // the timer, for the homing animation.
            set
            {
                if (m_carriageStatus != value)
                {
                    m_carriageStatus = value;

                    m_blinkActive = false;
                    m_warningActive = false;

                    // Must come before SetImageIndex, because switching to the first homing frame
                    // turns the timer back on.
                    IconBlinkEnable = false;

                    switch (value)
                    {
                        // Unlisted values are shown as unknown with the grey image.
                        // CarriageDisabled uses the same grey image, since Images has no separate
                        // disabled entry.
                        default:
                        case CarriageStatus_t.CarriageUnknown:
                            SetImageIndex((int)Images.CarriageGrey);
                            break;
                        case CarriageStatus_t.CarriageOK:
                            SetImageIndex((int)Images.CarriageOK);
                            break;
                        case CarriageStatus_t.CarriageDisabled:
                            SetImageIndex((int)Images.CarriageGrey);
                            break;
                        case CarriageStatus_t.CarriageFault:
                            SetImageIndex((int)Images.CarriageFault);
                            break;
                        case CarriageStatus_t.CarriageHome:
                            SetImageIndex((int)Images.CarriageHome);
                            break;
                        case CarriageStatus_t.CarriageHoming1:
                            SetImageIndex((int)Images.CarriageHoming1);
                            break;
                        case CarriageStatus_t.CarriageHoming2:
                            SetImageIndex((int)Images.CarriageHoming2);
                            break;
                        case CarriageStatus_t.CarriageHoming3:
                            SetImageIndex((int)Images.CarriageHoming3);
                            break;
                        case CarriageStatus_t.CarriageHoming4:
                            SetImageIndex((int)Images.CarriageHoming4);
                            break;
                    }
                }
            }
            get
            {
                return m_carriageStatus;
            }
        }

        /// <summary>
        /// Maps the device's carriage state onto the icon's status. CarriageHoming maps to the
        /// static CarriageHome image, not to the animated homing frames. A failure on either axis
        /// or on both is shown the same way, as a fault, and unlisted states are shown as unknown.
        /// </summary>
        public void SetCarriageStatus(CarriageDevice.CarriageState_t carriageState)
        {
            switch (carriageState)
            {
                case CarriageDevice.CarriageState_t.AxesUnknown:
                default:
                    CarriageStatus = CarriageStatus_t.CarriageUnknown;
                    break;

                case CarriageDevice.CarriageState_t.CarriageHoming:
                    CarriageStatus = CarriageStatus_t.CarriageHome;
                    break;

                case CarriageDevice.CarriageState_t.BothAxesReady:
                    CarriageStatus = CarriageStatus_t.CarriageOK;
                    break;

                case CarriageDevice.CarriageState_t.XAxisFail:
                    CarriageStatus = CarriageStatus_t.CarriageFault;
                    break;

                case CarriageDevice.CarriageState_t.YAxisFail:
                    CarriageStatus = CarriageStatus_t.CarriageFault;
                    break;

                case CarriageDevice.CarriageState_t.BothAxesFail:
                    CarriageStatus = CarriageStatus_t.CarriageFault;
                    break;
            }
        }

        /// <summary>
        /// Indexes into s_images. CarriageHoming1 to CarriageHoming4 must stay consecutive because
        /// the animation steps through them by adding one. Count (8) sizes the array, so any new
        /// image goes before it.
        /// </summary>
        public enum Images : int
        {
            CarriageGrey = 0,
            CarriageOK,
            CarriageFault,
            CarriageHome,
            CarriageHoming1,
            CarriageHoming2,
            CarriageHoming3,
            CarriageHoming4,
            Count
        }

        #region protected

        CarriageStatus_t m_carriageStatus;

        /// <summary>
        /// Ignores repeats and indexes outside 0 to Count-1. Otherwise it also runs the homing
        /// animation state: first reaching Homing1 starts the animation, another homing frame keeps
        /// it running, and any non-homing image ends it.
        /// </summary>
        private void SetImageIndex(int index)
        {
            if(m_imageIndex != index && index >= 0 && index < (int) Images.Count)
            {
                m_imageIndex = index;

                // enable or disable the carriage motion
                if (! m_motionActive && index == (int) Images.CarriageHoming1)
                {
                    // Starts the animation from Homing1 and turns the timer on. OnIconBlink then
                    // advances the frames, and m_blinkActive is cleared so blink-off phases do not
                    // hide the frames.
                    m_motionActive = true;
                    m_motionBaseIconIndex = index;
                    IconBlinkEnable = true;

                    m_blinkActive = false;
                }
                else if (m_motionActive)
                {
                    // Leaving the Homing1 to Homing4 range ends the animation. The timer is
                    // restored to the plain blink setting, which is off when called from
                    // CarriageStatus because that setter has just cleared m_blinkActive.
                    if (index < (int)Images.CarriageHoming1 || index > (int)Images.CarriageHoming4)
                    {
                        m_motionActive = false;
                        m_motionBaseIconIndex = 0;

                        IconBlinkEnable = m_blinkActive;
                    }
                    else
                    {
                        // new index
                        IconBlinkEnable = true;

                        // A homing frame set from outside becomes the new point the animation
                        // wraps back to. For example, with a base of Homing3 (6) the frames cycle
                        // 6, 7, 6.
                        if (m_motionBaseIconIndex != index)
                        {
                            m_motionBaseIconIndex = index;
                        }
                    }
                }
                else
                {
                    m_motionActive = false;
                 }

                // Requests a repaint so OnPaint picks up the new m_imageIndex.
                Invalidate();
            }
        }

        /// <summary>
        /// When true, OnPaint leaves out the image (and its badge) whenever m_blinkCycleOff is set.
        /// </summary>
        private bool m_blinkActive;
        /// <summary>
        /// Counts timer ticks; OnIconBlink resets it at the end of each frame step or blink cycle.
        /// </summary>
        private int m_blinkCounter;
        /// <summary>
        /// Toggled by OnIconBlink for plain blinking. During the off phase the warning colour and
        /// the image are both left out.
        /// </summary>
        private bool m_blinkCycleOff;

        private int m_imageIndex;
        private static Image[] s_images;

        /// <summary>
        /// Frame the homing animation returns to after Homing4. It is 0 while no animation is
        /// running.
        /// </summary>
        private int m_motionBaseIconIndex;

        /// <summary>
        /// OnPaint fills the whole off-screen bitmap itself, so skipping the base background erase
        /// avoids a visible clear between frames.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // to avoid flashing use our own background: do nothing
        }// member OnPaintBackground

        // The Paint event is raised when the control and its controls are redrawn.
        protected override void OnPaint(PaintEventArgs e)
        {
            // m_imageIndex is kept between 0 and Count-1 by SetImageIndex and by the frame
            // stepping in OnIconBlink. A null table entry skips painting entirely.
            Image image = s_images[m_imageIndex];
            if (image != null)
            {
                // The off-screen bitmap is created once, copied from the first image painted, so
                // it takes that image's size (48x48 for these resources). Later paints reuse it.
                if (m_memoryBitmap == null)
                {
                    m_memoryBitmap = new Bitmap(image);
                    m_memoryGraphics = Graphics.FromImage(m_memoryBitmap);
                }

                // Centres the image horizontally at the top. For example, a 60-pixel-wide control
                // with a 48-pixel image starts drawing at X = (60-48)/2 = 6.
                Rectangle rectZoom = new Rectangle((Width - image.Width) / 2, 0, image.Width, image.Height);

                // The warning colour is used only while a warning is active and the blink is in
                // its on phase; otherwise the normal background colour is used.
                Color color = m_warningActive && !m_blinkCycleOff ? m_warningColor : m_BGcolor;
                // One brush is created lazily and recoloured on every paint instead of a new brush
                // being allocated each time.
                if (m_brush == null)
                {
                    m_brush = new SolidBrush(color);
                }
                m_brush.Color = color;
                m_memoryGraphics.FillRectangle(m_brush, ClientRectangle);

                // The colour key makes pixels of the transparent colour leave the background fill
                // showing through, for both the main image and the badge.
                m_imageAttributes.SetColorKey(m_transparentColor, m_transparentColor);
                // During a blink-off phase only the background fill reaches the screen, which
                // gives the blinking effect.
                if (!m_blinkActive || !m_blinkCycleOff)
                {
                    m_memoryGraphics.DrawImage(image, rectZoom, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, m_imageAttributes);

                    MiniStatus_UC.MiniStatusImages miniStatusImageIndex = MiniStatus_UC.MiniStatusImages.None;
                    switch (m_miniStatus)
                    {
                        default:
                        case MiniStatus_t.StatusUnknown:
                            miniStatusImageIndex = MiniStatus_UC.MiniStatusImages.QuestionMark;
                            break;
                        case MiniStatus_t.StatusNone:
                            miniStatusImageIndex = MiniStatus_UC.MiniStatusImages.None;
                            break;
                        case MiniStatus_t.StatusOK:
                            miniStatusImageIndex = MiniStatus_UC.MiniStatusImages.GreenChk;
                            break;
                        case MiniStatus_t.StatusCaution:
                            miniStatusImageIndex = MiniStatus_UC.MiniStatusImages.YellowChk;
                            break;
                        case MiniStatus_t.StatusFault:
                            miniStatusImageIndex = MiniStatus_UC.MiniStatusImages.RedX;
                            break;
                        // Automatic derives the badge from the carriage status. CarriageHoming1 to
                        // CarriageHoming4 are not listed, so they fall to default and get the
                        // question mark.
                        case MiniStatus_t.Automatic:
                            switch (m_carriageStatus)
                            {
                                default:
                                case CarriageStatus_t.CarriageUnknown:
                                    miniStatusImageIndex = MiniStatus_UC.MiniStatusImages.QuestionMark;
                                    break;
                                case CarriageStatus_t.CarriageOK:
                                case CarriageStatus_t.CarriageHome:
                                    miniStatusImageIndex = MiniStatus_UC.MiniStatusImages.GreenChk;
                                    break;
                                case CarriageStatus_t.CarriageDisabled:
                                case CarriageStatus_t.CarriageFault:
                                    miniStatusImageIndex = MiniStatus_UC.MiniStatusImages.RedX;
                                    break;
                            }
                            break;
                    }

                    // Only non-negative MiniStatusImages values are passed to GetMiniStatusImage.
                    if ((int) miniStatusImageIndex > -1)
                    {
                        Image miniStatusImage = GetMiniStatusImage(miniStatusImageIndex);
                        if (miniStatusImage != null)
                        {
                            // The badge sits in the main image's bottom-right corner, in bitmap
                            // coordinates. For example, a 48x48 image with a 16x16 badge gives the
                            // rectangle (32, 32, 16, 16).
                            Rectangle rectMiniStatus = new Rectangle(image.Width - miniStatusImage.Width,
                                image.Height - miniStatusImage.Height,
                                miniStatusImage.Width,
                                miniStatusImage.Height);
                            m_memoryGraphics.DrawImage(miniStatusImage, rectMiniStatus, 0, 0, miniStatusImage.Width, miniStatusImage.Height, GraphicsUnit.Pixel, m_imageAttributes);
                        }
                    }
                }
                // Copies the composed bitmap to the screen in one draw at the centred position, so
                // the background, image and badge never show on screen half-drawn.
                e.Graphics.DrawImage(m_memoryBitmap, rectZoom, 0, 0, Width, Height, GraphicsUnit.Pixel, m_imageAttributes);
            }
        }// member OnPaint

        // overload the timer event
        protected override void OnIconBlink(EventArgs e)
        {
            // A tick that arrives after disposal only stops the timer and touches no other state.
            if(this.IsDisposed == true)
            {
                IconBlinkEnable = false;
            }
            else
            {
                // One count per timer tick. The animation and plain blinking share this counter,
                // and which one uses it depends on m_motionActive.
                m_blinkCounter++;
                if(m_motionActive)
                {
                    // Advances one frame every sixth tick.
                    if(m_blinkCounter > 5)
                    {
                        m_blinkCounter = 0;
                        // Wraps from Homing4 back to the base frame. For example, with the base at
                        // Homing1 the indexes run 4, 5, 6, 7, 4.
                        m_imageIndex = m_imageIndex >= (int) Images.CarriageHoming4 ? m_motionBaseIconIndex : m_imageIndex + 1; // increment the image and loop back to the starting position
                        Invalidate();
                    }
                }
                else
                {
                    // Plain blinking runs on an 11-tick cycle. At counts 5 to 10 the image is
                    // hidden; at 11 the counter resets to 0 and the image shows again.
                    if(m_blinkCounter > 10)
                    {
                        m_blinkCounter = 0;
                        m_blinkCycleOff = false;
                        Invalidate();
                    }
                    else if(m_blinkCounter == 5)
                    {
                        m_blinkCycleOff = true;
                        Invalidate();
                    }
                }
                // Processes pending window messages inside the tick, so the repaint requested by
                // Invalidate can be handled before the next tick.
                Application.DoEvents();
            }
        }// member OnIconBlink

        /// <summary>
        /// Designer setup: a 48x48 control with DPI scaling and an Ivory background. The base-class
        /// text label starts hidden, and the constructor then moves and resizes it.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // m_text
            // 
            m_text.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            m_text.Location = new System.Drawing.Point(0, 26);
            m_text.Size = new System.Drawing.Size(48, 22);
            m_text.Visible = false;
            // 
            // CarriageStatusIcon48x48_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Ivory;
            this.Name = "CarriageStatusIcon48x48_UC";
            this.Size = new System.Drawing.Size(48, 48);
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;

        #endregion
    }
}
