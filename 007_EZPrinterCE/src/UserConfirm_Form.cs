/*
 * Shows a Yes/No dialog for one of two query kinds, centered on the primary screen that EZPstatus
 * reports. The constructor stores the kind and the callback, then positions the form. The Load
 * handler creates the status icon and, through ShowIconAndText, fills in the title, the question,
 * and the Yes button's image and name for that kind. Both buttons route through Answer, which
 * accepts one answer only, passes true or false to the callback and then closes the form. So the
 * callback runs while the form is still open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// Yes/No question. The answer goes to the caller's callback, then the form closes itself.
    /// </summary>
    public partial class UserConfirm_Form : Form
    {
        /// <summary>
        /// ShowIconAndText branches on this value to choose the title, question, icon and Yes
        /// button look.
        /// </summary>
        public enum QueryKind_t
        {
            JobTermination,
            MDSAbort,
        }

        /// <summary>
        /// Receives true for Yes and false for No, at most once per form.
        /// </summary>
        public delegate void ConfirmedCallback(bool confirmed);

        /// <summary>
        /// Created in the Load handler rather than in InitializeComponent, and added to Controls
        /// there.
        /// </summary>
        private ReadyStatus_48x48_UC m_queryIcon;
        private EZPstatus m_EZPstatus;
        private QueryKind_t m_whichQuery;
        private ConfirmedCallback m_confirmedCallback;
        /// <summary>
        /// Set by the first call to Answer and never cleared.
        /// </summary>
        private bool m_answered;

        //=================================================================================
        public UserConfirm_Form(EZPstatus EZPstatus, QueryKind_t whichQuery, ConfirmedCallback confirmedCallback)
        {
            m_EZPstatus = EZPstatus;
            m_whichQuery = whichQuery;
            m_confirmedCallback = confirmedCallback;
            InitializeComponent();

            // position where 50% located on primary screen
            Point primScreenPt = m_EZPstatus.GetPrimaryScreenLocation();
            Size primScreenSize = m_EZPstatus.GetPrimaryScreenSize();
            // Integer division centers the form on that screen: with the screen origin at (800,
            // 0), a width of 800 and a form 300 wide, X = 800 + (800 - 300) / 2 = 1050.
            Location = new Point(primScreenPt.X + (primScreenSize.Width - this.Width) / 2,
                                 primScreenPt.Y + (primScreenSize.Height - this.Height) / 2);
        }
        //=================================================================================
        private void UserConfirm_Form_Load(object sender, EventArgs e)
        {
            this.SuspendLayout();

            m_queryIcon = new ReadyStatus_48x48_UC();
            m_queryIcon.StatusText = "";
            m_queryIcon.SetBackColor = Color.Ivory;
            // Centered horizontally and placed 10 pixels from the top, above the question label at
            // y 80.
            m_queryIcon.Location = new Point((this.ClientSize.Width - m_queryIcon.Width) / 2, 10);
            // Must follow the creation of m_queryIcon, because it sets the icon's ReadyStatus.
            ShowIconAndText();
            this.Controls.Add(m_queryIcon);
            m_queryIcon.Show();

            this.ResumeLayout();
        }
        //=================================================================================
        private void ShowIconAndText()
        {
            // There is no default case, so any other kind keeps the designer's title, text and Yes
            // button.
            switch (m_whichQuery)
            {
                case QueryKind_t.JobTermination:
                    m_queryIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.JobTerminateIcon;
                    this.Text = "Terminate Job";
                    UserQuestionText_label.Text = "Terminate the running job?\nThe job cannot be resumed.";
                    Yes_iconClickable_UC.EnabledImage = Properties.Resources.Job_Terminate_48X48;
                    Yes_iconClickable_UC.IconName = "Terminate";
                    break;
                case QueryKind_t.MDSAbort:
                    m_queryIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.TerminateIcon;
                    this.Text = "Abort Calibration";
                    UserQuestionText_label.Text = "Abort the MDS calibration?";
                    Yes_iconClickable_UC.EnabledImage = Properties.Resources.Stop_Process_48x48;
                    Yes_iconClickable_UC.IconName = "Abort";
                    break;
            }
        }
        //=================================================================================
        public void CloseOutForm()
        {
            this.Close();
            base.Dispose();
        }
        //=================================================================================
        private void Answer(bool confirmed)
        {
            // One answer only: a second tap arriving before the form is gone is ignored.
            if (m_answered)
                return;
            // Set before the callback runs, so a tap that arrives while the callback is running is
            // also ignored.
            m_answered = true;

            if (m_confirmedCallback != null)
            {
                // If the callback throws, CloseOutForm is skipped while m_answered stays true, so
                // the buttons no longer respond.
                m_confirmedCallback(confirmed);
            }
            CloseOutForm();
        }
        //=================================================================================
        private void Yes_iconClickable_UC_Click(object sender, EventArgs e)
        {
            Answer(true);
        }
        //=================================================================================
        private void No_iconClickable_UC_Click(object sender, EventArgs e)
        {
            Answer(false);
        }
    }
}
