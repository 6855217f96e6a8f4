/*
 * Shows a centred, top-most notice window whose status icon and text are chosen by a NoticeKind_t
 * value plus an optional caller message. The constructor stores the kind and message and may start
 * a timeout. Load creates the status icon and calls ShowIconAndText to fill the labels, and
 * callers can later switch the notice with ChangeNotice. The window ends either through the Done
 * icon or when the accumulated timer time reaches the timeout. Both paths run the same click
 * handler, which sets the flag read by GetDoneIconPressed and then closes and disposes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    public class UserNotice_Form : Form
    {
        /// <summary>
        /// Each value selects one case in ShowIconAndText. None leaves the icon state untouched and
        /// both labels empty, unless a message is given.
        /// </summary>
        public enum NoticeKind_t
        {
            None = 0,

            CloseCover,                     //notification
            CoverOpenFailed,                //notification
            EnteringStandby,                //notification
            ExitingStandby,                 //notification

            BadValueTryAgain,               //notification

            VersionMismatch,                //failure

            CopyAllLogFiles,                //notification
            CopyAllLogFilesSuccess,         //success + doneIcon (caller will remove)
            CopyAllLogFilesFailed,          //failure + doneIcon (caller will remove)

            BuildCreditAdded,               //success + doneIcon (caller will remove)
            SupportCreditAdded,             //success + doneIcon (caller will remove)

            RfidTagScanFailed,              //failure + doneIcon (caller will remove)
            InvalidCrayonPackage,           //failure + doneIcon (caller will remove)
            PrinterHasMaxCredits,           //failure + doneIcon (caller will remove)
            InsufficientCredits,            //failure + doneIcon (caller will remove)

            PackageCreditValues,            //success + doneIcon (caller will remove)
        }


        /// <summary>
        /// Created in Load rather than in InitializeComponent. ShowIconAndText, and therefore
        /// ChangeNotice, need the form to have loaded first.
        /// </summary>
        ReadyStatus_48x48_UC m_noticeIcon = null;

        /// <summary>
        /// Set by the Done handler, which the timeout also calls. A caller polling
        /// GetDoneIconPressed cannot tell a press from a timeout.
        /// </summary>
        bool m_doneIconPressed = false;

        //Notification timeout
        int m_duration_mSec = 0;
        /// <summary>
        /// m_duration_mSec grows by the timer interval on each tick and is never reset in this
        /// class. m_timeOut_mSec is the limit it is compared against, and it stays 0 unless a
        /// positive timeout is given.
        /// </summary>
        int m_timeOut_mSec = 0;


        EZPstatus m_EZPstatus;              //main EZPrinter status class
        NoticeKind_t m_whichNotice;
        string m_userMessage;               //optional message shown below the notification text

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label UserNotificationText_label;
        private IconClickable_UC Done_iconClickable_UC;
        private System.Windows.Forms.Timer TimeOut_timer;
        private System.Windows.Forms.Label OptionalMessageText_label;

        /// <summary>
        /// The fields are set before InitializeComponent, but the labels are filled only in Load. A
        /// positive timeoutInSeconds is turned into milliseconds (for example, 3 becomes 3000) and
        /// the timer is enabled. A value of 0 or less leaves the window open until Done is pressed
        /// or CloseOutForm is called.
        /// </summary>
        public UserNotice_Form(EZPstatus EZPstatus, NoticeKind_t whichNotice, string proxyMessage = null, int timeoutInSeconds = 0)
        {
            m_EZPstatus = EZPstatus;
            m_whichNotice = whichNotice;
            m_userMessage = proxyMessage;

            InitializeComponent();

            //setup timer to automatically close window
            if (timeoutInSeconds > 0)
            {
                m_timeOut_mSec = timeoutInSeconds * 1000;
                this.TimeOut_timer.Enabled = true;
            }

            // Centres the form on the primary screen. For example, a screen at (0,0) sized 800x480
            // and a form sized 300x180 give a location of (250,150).
            Point screenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size screenSize = m_EZPstatus.GetPrimaryScreenSize();
            this.Location = new Point(screenLocation.X + (screenSize.Width - this.Width) / 2, screenLocation.Y + (screenSize.Height - this.Height) / 2);
        }

        private void UserNotice_Form_Load(object sender, EventArgs e)
        {
            this.SuspendLayout();

            //instantiate ReadyStatus icon
            m_noticeIcon = new ReadyStatus_48x48_UC();
            m_noticeIcon.StatusText = "";
            m_noticeIcon.SetBackColor = Color.Ivory;
            // Centres the icon horizontally, 20 pixels from the top. For example, a form 300 wide
            // and an icon 50 wide give X = (300-50)/2 = 125.
            m_noticeIcon.Location = new Point((this.Width - m_noticeIcon.Width) / 2, 20);

            //label icon
            this.Done_iconClickable_UC.IconNameVisible = false;

            // The Done caption is hidden just before this call, so only the kinds whose cases set
            // IconNameVisible show it. The icon is added to Controls only after its ReadyStatus
            // has been set.
            ShowIconAndText();

            //add ReadyStatus icon
            this.Controls.Add(m_noticeIcon);
            m_noticeIcon.Show();

            this.ResumeLayout();
        }

        private void ShowIconAndText()
        {
            //setup text to empty
            this.UserNotificationText_label.Text = "";
            this.OptionalMessageText_label.Text = "";

            // Each case sets the icon and the main text, and the kinds with a Done caption also
            // set IconNameVisible to true. ChangeNotice does not hide that caption again, so once
            // shown it stays visible for later kinds.
            switch (m_whichNotice)
            {
                #region close cover / failure to open cover (notification)
                case NoticeKind_t.CloseCover:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.CloseCoverIcon;
                    this.UserNotificationText_label.Text = "Close Cover to Continue.";
                    break;

                case NoticeKind_t.CoverOpenFailed:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.CoverOpenFailedIcon;
                    this.UserNotificationText_label.Text = "Cover failed to open.";
                    break;
                #endregion

                #region entering / exiting standby (notification)
                case NoticeKind_t.EnteringStandby:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.StandbyIcon;
                    // The embedded newline splits the text over two lines in the label.
                    this.UserNotificationText_label.Text = "Entering Standby mode, \n     please wait...";
                    break;

                case NoticeKind_t.ExitingStandby:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.AwakenIcon;
                    this.UserNotificationText_label.Text = "Awakening system, \n     please wait...";
                    break;
                #endregion

                #region used with USO dialogs
                case NoticeKind_t.BadValueTryAgain:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.NotReadyIcon;
                    this.UserNotificationText_label.Text = "Bad value!";
                    break;
                #endregion

                #region version mismatch
                case NoticeKind_t.VersionMismatch:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.SW_MismatchIcon;
                    this.UserNotificationText_label.Text = "GUI/Control Protocol versions do not match.";
                    // This is the only case that fills the second label inside the switch. It uses
                    // the caller's message as the detail text.
                    this.OptionalMessageText_label.Text = m_userMessage;
                    break;
                #endregion

                #region copy all log files
                case NoticeKind_t.CopyAllLogFiles:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.CopyAllFilesInProgressIcon;
                    this.UserNotificationText_label.Text = "Copy log files in progress, this can take a while, please wait...";
                    break;

                case NoticeKind_t.CopyAllLogFilesSuccess:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.CopyAllFilesSuccessIcon;
                    this.UserNotificationText_label.Text = "Copy log files complete.";
                    break;

                case NoticeKind_t.CopyAllLogFilesFailed:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.CopyAllFilesFailedIcon;
                    this.UserNotificationText_label.Text = "Copy log files failed.";
                    break;
                #endregion

                #region credit added icons
                case NoticeKind_t.BuildCreditAdded:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.ReadyIcon;            //show green check to indicate success
                    this.UserNotificationText_label.Text = "Build credit has been successfully added.";
                    this.Done_iconClickable_UC.IconNameVisible = true;
                    break;

                case NoticeKind_t.SupportCreditAdded:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.ReadyIcon;            //show green check to indicate success
                    this.UserNotificationText_label.Text = "Support credit has been successfully added.";
                    this.Done_iconClickable_UC.IconNameVisible = true;
                    break;
                #endregion

                #region RFID tag scan operation failed
                case NoticeKind_t.RfidTagScanFailed:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.CautionIcon;          //show warning sign
                    this.UserNotificationText_label.Text = "Scan operation failed.";
                    this.Done_iconClickable_UC.IconNameVisible = true;
                    break;
                #endregion

                #region invalid crayon package
                case NoticeKind_t.InvalidCrayonPackage:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.CautionIcon;          //show warning sign
                    this.UserNotificationText_label.Text = "Crayon package scanned cannot be used.";
                    this.Done_iconClickable_UC.IconNameVisible = true;
                    break;
                #endregion

                #region printer at maximum credit
                case NoticeKind_t.PrinterHasMaxCredits:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.CautionIcon;          //show warning sign
                    this.UserNotificationText_label.Text = "Credit limit reached.";
                    this.Done_iconClickable_UC.IconNameVisible = true;
                    break;
                #endregion

                #region insufficient crayon credits for job
                case NoticeKind_t.InsufficientCredits:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.CautionIcon;          //show warning sign
                    this.UserNotificationText_label.Text = "Insufficient crayon credits for job.";
                    this.Done_iconClickable_UC.IconNameVisible = true;
                    break;
                #endregion

                #region crayon package credit values
                case NoticeKind_t.PackageCreditValues:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.Crayons;               //show crayons
                    this.UserNotificationText_label.Text = "Package credit values:";
                    this.Done_iconClickable_UC.IconNameVisible = true;
                    break;
                #endregion
                #region No information to display
                case NoticeKind_t.None:
                    break;
                #endregion
            }

            //user message is optional
            if (m_userMessage != null)
            {
                // Runs after the switch, so any kind can carry a second line. A null message keeps
                // the second label empty from the reset above.
                this.OptionalMessageText_label.Text = m_userMessage;
            }
        }

        /// <summary>
        /// This method allows the caller to change the notice for subsequent display.
        /// </summary>
        public void ChangeNotice(NoticeKind_t whichNotice, string userMessage = null, int timeOut_sec = 0)
        {
            // Any timeout already running keeps counting from where it was, as the caller repeats
            // the same notice on every tick. A zero timeout here stops it.
            m_whichNotice = whichNotice;
            m_userMessage = userMessage;

            //setup timer to automatically close window
            if (timeOut_sec > 0)
            {
                // Only the limit is replaced; the accumulated time is kept. For example, after
                // 2000 ms have accumulated, a new 3-second timeout closes the window after about
                // 1000 ms more.
                m_timeOut_mSec = timeOut_sec * 1000;
                this.TimeOut_timer.Enabled = true;
            }
            else
            {
                this.TimeOut_timer.Enabled = false;
            }

            // Repaints for the new kind. ShowIconAndText clears both labels first, so no text from
            // the previous notice remains.
            ShowIconAndText();
        }

        public void CloseOutForm()
        {
            //make sure timer is turned off
            this.TimeOut_timer.Enabled = false;
            // Public so a caller can remove the notice itself. The timer is stopped first so no
            // tick reaches the Done handler after the form is gone.
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Allows the caller to hide the done icon if necessary.
        /// </summary>
        public bool DoneIconVisible
        {
            // Hides the whole Done control, unlike IconNameVisible, which only hides its caption.
            get { return this.Done_iconClickable_UC.Visible; }
            set { this.Done_iconClickable_UC.Visible = value; }
        }

        /// <summary>
        /// This method returns true once the done icon has been pressed.
        /// </summary>
        public bool GetDoneIconPressed()
        {
            // Can still be read after CloseOutForm, because the flag is a plain field set before
            // the form closes.
            bool returnStatus = m_doneIconPressed;
            return returnStatus;
        }

        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            //if a log retrieval notice is shown
            if (m_whichNotice == NoticeKind_t.CopyAllLogFiles || m_whichNotice == NoticeKind_t.CopyAllLogFilesSuccess || m_whichNotice == NoticeKind_t.CopyAllLogFilesFailed)
            {
                // Only the three log-copy kinds send CmdOneTouchLogRetrieval(0) before closing.
                // This also happens when the timeout closes such a notice.
                m_EZPstatus.CmdOneTouchLogRetrieval(0);      //go back to top level
            }

            // The flag is set before CloseOutForm, so it is already true when the form is
            // disposed.
            m_doneIconPressed = true;
            CloseOutForm();
        }

        private void TimeOut_timer_Tick(object sender, EventArgs e)
        {
            // Ticks can still arrive after the form was disposed. They stop the timer instead of
            // touching the controls.
            if (this.IsDisposed) //just in case the form has already been closed
            {
                this.TimeOut_timer.Enabled = false;
                return;
            }

            // Adds the timer's Interval on each tick, so the window closes on the first tick at or
            // past the limit. For example, with a 3000 ms limit and a 1000 ms interval, the third
            // tick closes it.
            m_duration_mSec += this.TimeOut_timer.Interval;
            if (m_duration_mSec >= m_timeOut_mSec)
            {
                //virtually close it
                this.Done_iconClickable_UC_Click(null, null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the labels, Done icon and timeout timer. The timer's Interval is left at its
        /// default, and only the constructor or ChangeNotice enables the timer. The form is marked
        /// TopMost so the notice stays above other windows.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserNotice_Form));
            this.UserNotificationText_label = new System.Windows.Forms.Label();
            this.Done_iconClickable_UC = new IconClickable_UC();
            this.TimeOut_timer = new System.Windows.Forms.Timer();
            this.OptionalMessageText_label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // UserNotificationText_label
            // 
            this.UserNotificationText_label.Location = new System.Drawing.Point(25, 94);
            this.UserNotificationText_label.Name = "UserNotificationText_label";
            this.UserNotificationText_label.Size = new System.Drawing.Size(249, 40);
            this.UserNotificationText_label.Text = "user notification";
            this.UserNotificationText_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Done_iconClickable_UC.EnabledImage")));
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 24;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // TimeOut_timer
            // 
            this.TimeOut_timer.Tick += new System.EventHandler(this.TimeOut_timer_Tick);
            // 
            // OptionalMessageText_label
            // 
            this.OptionalMessageText_label.Location = new System.Drawing.Point(25, 134);
            this.OptionalMessageText_label.Name = "OptionalMessageText_label";
            this.OptionalMessageText_label.Size = new System.Drawing.Size(249, 40);
            this.OptionalMessageText_label.Text = "optional message";
            // 
            // UserNotice_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(298, 175);
            this.ControlBox = false;
            this.Controls.Add(this.OptionalMessageText_label);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Controls.Add(this.UserNotificationText_label);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UserNotice_Form";
            this.Text = "Notice";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.UserNotice_Form_Load);
            this.ResumeLayout(false);
        }
    }
}
