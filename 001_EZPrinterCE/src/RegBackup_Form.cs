/*
 * Starts a registry backup when the form loads and then polls for its progress. The constructor
 * records the registry list's current transaction id. Load sends the backup command and enables a
 * 200 ms timer. Each tick compares the list's transaction id with the last one seen and, when it
 * differs, shows a message for the backup in-progress, success or failure state in the read-only
 * text box. The Done icon stops the timer, closes the form and disposes it.
 */
using EZPrinterCE.Properties;
using System;
using System.Collections;
using System.ComponentModel;

using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace EZPrinterCE
{
    // starts a backup of the registry and reports its progress
    public class RegBackup_Form : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegRestore_Form));
            this.components = new System.ComponentModel.Container();
            this.UpdateFunctionalTest_timer = new System.Windows.Forms.Timer();
            this.Done_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.resultsTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // UpdateFunctionalTest_timer
            // 
            this.UpdateFunctionalTest_timer.Interval = 200;
            this.UpdateFunctionalTest_timer.Tick += new System.EventHandler(this.UpdateFunctionalTest_timer_Tick);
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
            this.Done_iconClickable_UC.TabIndex = 1;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // resultsTextBox
            // 
            this.resultsTextBox.BackColor = System.Drawing.Color.Ivory;
            this.resultsTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.resultsTextBox.Location = new System.Drawing.Point(104, 97);
            this.resultsTextBox.Multiline = true;
            this.resultsTextBox.Name = "resultsTextBox";
            this.resultsTextBox.ReadOnly = true;
            this.resultsTextBox.Size = new System.Drawing.Size(342, 76);
            this.resultsTextBox.TabIndex = 9;
            this.resultsTextBox.Text = "";
            // 
            // RegBackup_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(458, 230);
            this.ControlBox = false;
            this.Controls.Add(this.resultsTextBox);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegBackup_Form";
            this.Text = "Backup registry";
            this.Load += new System.EventHandler(this.RegBackup_Form_Load);
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;


        private IconClickable_UC Done_iconClickable_UC;
        private System.Windows.Forms.Timer UpdateFunctionalTest_timer;
        private TextBox resultsTextBox;

        protected static readonly Logger Log = Logger.GetLogger();

        private EZPstatus m_EZPstatus;
        private PrinterStatus m_printerStatus;
        /// <summary>
        /// Last registry-list transaction id seen. UpdateAllData acts only when the current id
        /// differs from this value.
        /// </summary>
        private uint m_previousTransactionId;
        private Point m_screenLocation;

        /// <summary>
        /// Holds the text of an exception caught while showing a status update. It is only written
        /// here.
        /// </summary>
        private string m_exceptionMessage;

        private bool m_ownedBySystemStateForm;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public RegBackup_Form(EZPstatus EZPstatus)
        {
            m_EZPstatus = EZPstatus;
            m_printerStatus = m_EZPstatus.GetPrinterStatus();
            RegList regList = m_EZPstatus.GetRegList();
            // Taken before Load sends the backup command, so the first id change after that is
            // treated as new information.
            m_previousTransactionId = regList.regList.transactionId;

            InitializeComponent();

            Point originPoint = m_EZPstatus.GetPrimaryScreenLocation();
            Size primaryScreenSize = m_EZPstatus.GetPrimaryScreenSize();
            // Centers the form on the primary screen. For example, a form 458 wide on an 800-wide
            // screen with origin X 0 gets X = (800 - 458) / 2 = 171.
            m_screenLocation = new Point(originPoint.X + ((primaryScreenSize.Width - this.Width) / 2), originPoint.Y + ((primaryScreenSize.Height - this.Height) / 2));
 
        }

        private void RegBackup_Form_Load(object sender, System.EventArgs e)
        {
            this.SuspendLayout();
            this.Location = m_screenLocation;

            // The backup command is sent once per load. Its progress comes back only through the
            // registry list that the timer polls.
            m_EZPstatus.CmdRegBackup();

            UpdateFunctionalTest_timer.Enabled = true;

            this.ResumeLayout();
        }

        public bool OwnedBySystemStateForm
        {
            get
            {
                return m_ownedBySystemStateForm;
            }
            set
            {
                m_ownedBySystemStateForm = value;
            }
        }

        public void CloseOutForm()
        {
            // The timer is stopped first so no tick calls UpdateAllData while the form is closing
            // or after it is disposed.
            UpdateFunctionalTest_timer.Enabled = false;
            this.Close();
            this.Dispose();
        }


        private void UpdateAllData()
        {
            // check current registry test state.
            RegList regList = m_EZPstatus.GetRegList();

            // An unchanged id means nothing new, so the text is not rewritten on every tick.
            if (m_previousTransactionId != regList.regList.transactionId)
            {
                // new info available.

                m_previousTransactionId = regList.regList.transactionId;
                // The id has already been updated above. If an exception is thrown here, that
                // transaction is not handled again on later ticks.
                try
                {
                    String sTransactionLevel = "";

                    // Only the three backup states change the text. Restore, idle and unknown
                    // states leave the previous message in place.
                    switch (regList.regList.status)
                    {
                        case EZPDatastore.RegListStatus_t.RegListBackupInProgress:
                            sTransactionLevel = "Registry backup in progress. Please wait.";
                            resultsTextBox.Text = sTransactionLevel;
                            break;
                        case EZPDatastore.RegListStatus_t.RegListBackupSucess:
                            sTransactionLevel = "Registry successfully backed up.";
                            resultsTextBox.Text = sTransactionLevel;
                            break;
                        case EZPDatastore.RegListStatus_t.RegListBackupFail:
                            sTransactionLevel = "Unable to backup registry. Error: " + regList.regList.error;
                            resultsTextBox.Text = sTransactionLevel;
                            break;
                        case EZPDatastore.RegListStatus_t.RegListUnknown:
                            break;
                        case EZPDatastore.RegListStatus_t.RegListIdle:
                            break;
                        case EZPDatastore.RegListStatus_t.RegListRestoreInProgress:
                            break;
                        case EZPDatastore.RegListStatus_t.RegListRestoreSucess:
                            break;
                        case EZPDatastore.RegListStatus_t.RegListRestoreFail:
                            break;
                        default:
                            break;
                    }
                }
                catch (Exception exception)
                {
                    m_exceptionMessage = exception.ToString();
                }

            }

        }


        private void UpdateFunctionalTest_timer_Tick(object sender, System.EventArgs e)
        {
            UpdateAllData();
        }




        private void Done_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            CloseOutForm();
        }
        private ArrayList m_dateTimeArrayList = new ArrayList();

        /// <summary>
        /// Pairs a display string with its DateTime value. Both are fixed at construction and
        /// exposed read-only.
        /// </summary>
        private class DateTimePair
        {
            private String m_sDateTime;
            private DateTime m_dateTime;

            public DateTimePair(String sDateTime, DateTime dateTime)
            {
                m_sDateTime = sDateTime;
                m_dateTime = dateTime;
            }
            public String dateTimeAsString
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
        }
        private DateTime tooOldDateTime = new DateTime(2000, 1, 1);


    }
}
