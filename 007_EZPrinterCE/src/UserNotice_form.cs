/*
 * Shows a small notice centred on the primary screen, with a status icon and a message picked from
 * NoticeKind_t plus an optional caller-supplied line. The icon control is built in Load, and
 * ShowIconAndText fills it together with both labels, both then and after ChangeNotice. A positive
 * timeout starts a timer whose ticks add up elapsed milliseconds and press Done once the limit is
 * reached. Pressing Done, by hand or by timeout, sets a flag that the caller reads with
 * GetDoneIconPressed and closes the form. For the three log-copy notices it also sends a
 * log-retrieval command first.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace EZPrinterCE
{
    public partial class UserNotice_Form : Form
    {
        /// <summary>
        /// Each kind chooses the icon and the main text in ShowIconAndText.
        /// </summary>
        public enum NoticeKind_t
        {
            CloseCover,
            CoverOpenFailed,
            EnteringStandby,
            ExitingStandby,
            BadValueTryAgain,
            VersionMismatch,
            CopyAllLogFiles,
            CopyAllLogFilesSuccess,
            CopyAllLogFilesFailed,
            TooManyToots,
        }

        /// <summary>
        /// Created in Load rather than in the designer, so ShowIconAndText and ChangeNotice need
        /// Load to have run first.
        /// </summary>
        private ReadyStatus_48x48_UC m_noticeIcon;
        private bool m_doneIconPressed;
        /// <summary>
        /// Milliseconds counted so far, the running sum of the timer intervals.
        /// </summary>
        private int m_duration_mSec;
        /// <summary>
        /// Limit in milliseconds. It stays 0 and the timer stays off when no positive timeout is
        /// given.
        /// </summary>
        private int m_timeOut_mSec;

        private EZPstatus m_EZPstatus;

        private NoticeKind_t m_whichNotice;
        private string m_userMessage;

        //=================================================================================
        public UserNotice_Form(EZPstatus EZPstatus, NoticeKind_t whichNotice, string userMessage, int timeOut_sec)
        {
            m_EZPstatus = EZPstatus;
            m_whichNotice = whichNotice;
            m_userMessage = userMessage;
            InitializeComponent();

            if (timeOut_sec > 0)
            {
                // For example, 5 seconds gives a limit of 5000, which a timer with an Interval of
                // 100 ms reaches on its 50th tick.
                m_timeOut_mSec = timeOut_sec * 1000;
                TimeOut_timer.Enabled = true;
            }

            // position where 50% located on primary screen
            Point primScreenPt = m_EZPstatus.GetPrimaryScreenLocation();
            Size primScreenSize = m_EZPstatus.GetPrimaryScreenSize();
            Location = new Point(primScreenPt.X + (primScreenSize.Width - this.Width) / 2,
                                 primScreenPt.Y + (primScreenSize.Height - this.Height) / 2);
        }
        //=================================================================================
        private void UserNotice_Form_Load(object sender, EventArgs e)
        {
            this.SuspendLayout();
            
            m_noticeIcon = new ReadyStatus_48x48_UC();
            m_noticeIcon.StatusText = "";            
            m_noticeIcon.SetBackColor = Color.Ivory;
            // Centres the icon horizontally, 20 pixels from the top, before the text is set and
            // the icon is added to the form.
            m_noticeIcon.Location = new Point((this.Width - m_noticeIcon.Width) / 2, 20);
            ShowIconAndText();
            this.Controls.Add(m_noticeIcon);
            m_noticeIcon.Show();

            this.ResumeLayout();
        }
        //=================================================================================
        private void ShowIconAndText()
        {
            // Both labels are cleared first, so changing the notice leaves no text from the
            // previous kind.
            UserNotificationText_label.Text = "";
            OptionalMessageText_label.Text = "";

            switch (m_whichNotice)
            {
                case NoticeKind_t.CloseCover:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.CloseCoverIcon;
                    UserNotificationText_label.Text = "Close Cover to Continue.";
                    break;
                case NoticeKind_t.CoverOpenFailed:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.CoverOpenFailedIcon;
                    UserNotificationText_label.Text = "Cover failed to open.";
                    break;
                case NoticeKind_t.EnteringStandby:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.StandbyIcon;
                    UserNotificationText_label.Text = "Entering Standby mode, \n     please wait...";
                    break;
                case NoticeKind_t.ExitingStandby:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.AwakenIcon;
                    UserNotificationText_label.Text = "Awakening system, \n     please wait...";
                    break;
                case NoticeKind_t.BadValueTryAgain:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.NotReadyIcon;
                    UserNotificationText_label.Text = "Bad value!";
                    break;
                case NoticeKind_t.VersionMismatch:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.SW_MismatchIcon;
                    UserNotificationText_label.Text = "GUI/Control Protocol versions do not match.";
                    OptionalMessageText_label.Text = m_userMessage;
                    break;
                case NoticeKind_t.CopyAllLogFiles:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.CopyAllFilesInProgressIcon;
                    UserNotificationText_label.Text = "Copy log files in progress, this can take a while, please wait...";
                    break;
                case NoticeKind_t.CopyAllLogFilesSuccess:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.CopyAllFilesSuccessIcon;
                    UserNotificationText_label.Text = "Copy log files complete.";
                    break;
                case NoticeKind_t.CopyAllLogFilesFailed:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.CopyAllFilesFailedIcon;
                    UserNotificationText_label.Text = "Copy log files failed.";
                    break;
                case NoticeKind_t.TooManyToots:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.TooManyTootsIcon;
                    UserNotificationText_label.Text = "Too many TOOTS.";
                    break;
            }

            // A non-null message fills the optional line for every kind. For VersionMismatch this
            // repeats the assignment made in its case.
            if (m_userMessage != null)
            {
                OptionalMessageText_label.Text = m_userMessage;
            }
        }
        //=================================================================================
        public void ChangeNotice(NoticeKind_t whichNotice, string userMessage, int timeOut_sec)
        {
            m_whichNotice = whichNotice;
            m_userMessage = userMessage;

            // A zero or negative timeout leaves any running timer and its earlier limit in place.
            // m_duration_mSec is not reset, so time already counted applies toward the new limit.
            if (timeOut_sec > 0)
            {
                m_timeOut_mSec = timeOut_sec * 1000;
                TimeOut_timer.Enabled = true;
            }

            // The icon is updated through m_noticeIcon, so this call relies on Load having created
            // it.
            ShowIconAndText();
        }
        //=================================================================================
        public void CloseOutForm()
        {
            TimeOut_timer.Enabled = false;
            this.Close();
            base.Dispose();
        }
        //=================================================================================
        public bool DoneIconVisible
        {
            get { return Done_iconClickable_UC.Visible; }
            set { Done_iconClickable_UC.Visible = value; }
        }
        //=================================================================================
        public bool GetDoneIconPressed()
        {
            return m_doneIconPressed;
        }
        //=================================================================================
        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // The log-copy notices send CmdOneTouchLogRetrieval(0) before closing.
            if ((m_whichNotice == NoticeKind_t.CopyAllLogFiles) ||
                (m_whichNotice == NoticeKind_t.CopyAllLogFilesSuccess) ||
                (m_whichNotice == NoticeKind_t.CopyAllLogFilesFailed) )
            {
                m_EZPstatus.CmdOneTouchLogRetrieval(0);
            }

            // The flag is set before CloseOutForm, so the caller can read it after the form is
            // gone.
            m_doneIconPressed = true;
            CloseOutForm();
        }
        //=================================================================================
        private void TimeOut_timer_Tick(object sender, EventArgs e)
        {
            if (this.IsDisposed)
            {
                TimeOut_timer.Enabled = false;
                return;
            }

            m_duration_mSec += TimeOut_timer.Interval;
            if (m_duration_mSec >= m_timeOut_mSec)
            {
                // The timeout goes through the same path as pressing Done, so it also sets the
                // pressed flag and sends the log-copy command for those kinds.
                Done_iconClickable_UC_Click(null, null);
            }
        }
    }
}
