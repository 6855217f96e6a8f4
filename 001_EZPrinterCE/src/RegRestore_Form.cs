/*
 * Shows a dialog for restoring the printer registry, either to a chosen backup date or to factory
 * defaults. The constructor records the current registry-list transaction id and asks the printer
 * for a fresh list. A 200 ms timer, started on Load, polls GetRegList and rebuilds the screen only
 * when that id changes. Each rebuild refills the list of backup dates, enables or disables both
 * restore buttons, and reports restore progress or failure. Restore clicks disable the buttons and
 * send a command, and Done stops polling, then closes and disposes the form.
 */
using System;
using System.Collections;            
using System.Windows.Forms;
using System.Drawing;

namespace EZPrinterCE
{
	/// <summary>
	/// Form to restore the printer registry from a backup or to factory defaults.
	/// </summary>
	public class RegRestore_Form : System.Windows.Forms.Form
	{
        protected static readonly Logger Log = Logger.GetLogger();
        private System.ComponentModel.IContainer components;
        
        private EZPstatus m_EZPstatus;
        private PrinterStatus m_printerStatus;
        /// <summary>
        /// Last transaction id seen. UpdateAllData compares against it so the controls are rebuilt
        /// only when the printer publishes a new list.
        /// </summary>
        private uint m_previousTransactionId;
        /// <summary>
        /// Holds the DateTimePair items bound as the list box DataSource. It is cleared and
        /// refilled on every change.
        /// </summary>
        ArrayList m_dateTimeArrayList = new ArrayList();
        /// <summary>
        /// FromFileTime(0) is the file-time epoch converted to local time. A target date equal to
        /// this value is reported as "factory defaults".
        /// </summary>
        DateTime m_factoryDefaultDateTime = DateTime.FromFileTime(System.Convert.ToInt64(0));
        /// <summary>
        /// Cut-off date. Only backup dates strictly later than this are listed.
        /// </summary>
        DateTime tooOldDateTime = new DateTime(2000, 1, 1);
        
        private Point m_screenLocation;
        private string m_exceptionMessage;
        private IconClickable_UC Done_iconClickable_UC;
        private System.Windows.Forms.Timer UpdateFunctionalTest_timer;
        private IconClickable_UC RegRestore_iconClickable_UC;
        
        bool m_ownedBySystemStateForm;
        private ListBox registryListBox;
        private TextBox resultsTextBox;
        private IconClickable_UC FactoryRestore_iconClickable_UC;

        /// <summary>
        /// Pairs the shown text with the real DateTime. Its property names are bound by string in
        /// the constructor, so renaming them breaks the list display without a compile error.
        /// </summary>
        private class DateTimePair
        {
            private string m_sDateTime; 
            private DateTime m_dateTime;

            public DateTimePair(string sDateTime, DateTime dateTime)
            {
                m_sDateTime = sDateTime;
                m_dateTime = dateTime;
            }

            public string dateTimeAsString
            {
                get { return m_sDateTime; }
            }

            public DateTime dateTime
            {
                get { return m_dateTime; }

            }
        }


        public RegRestore_Form(EZPstatus EZPstatus)
		{
			m_EZPstatus = EZPstatus;
			m_printerStatus = m_EZPstatus.GetPrinterStatus();
            RegList regList = m_EZPstatus.GetRegList();
			// Taken before the CmdRegGetList request, so the printer's reply arrives with a
			// different id and triggers the first rebuild.
			m_previousTransactionId = regList.regList.transactionId;

            // tell printer to update
            m_EZPstatus.CmdRegGetList();

            //
			// Required for Windows Form Designer support
			//
			InitializeComponent();			

            // These strings must match the DateTimePair property names exactly.
            registryListBox.DisplayMember = "dateTimeAsString"; ;
            registryListBox.ValueMember = "dateTime";



            // Centres the form on the primary screen. For example, an 800-wide screen and a
            // 460-wide form give X = 0 + (800 - 460) / 2 = 170.
            Point primaryScreenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size primaryScreenSize = m_EZPstatus.GetPrimaryScreenSize();
            m_screenLocation = new Point(
                primaryScreenLocation.X + (primaryScreenSize.Width - this.Width) / 2,
                primaryScreenLocation.Y + (primaryScreenSize.Height - this.Height) / 2);
            
        }

        private void RegRestore_Form_Load(object sender, System.EventArgs e)
        {
            this.SuspendLayout();
			this.Location = m_screenLocation;
            // Polling starts only once the form is shown.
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
            // The timer is stopped first so no further Tick runs UpdateAllData against disposed
            // controls.
            UpdateFunctionalTest_timer.Enabled = false;
            Close();
            Dispose();
        }
        private void UpdateAllData()
        {
            RegList regList = m_EZPstatus.GetRegList();

            // Unchanged ids skip all work, so the 200 ms poll is cheap.
            if (m_previousTransactionId != regList.regList.transactionId)
            {
                m_previousTransactionId = regList.regList.transactionId;

                // This is also what re-enables the buttons after a restore click disabled them,
                // once the printer reports a new list.
                RegRestore_iconClickable_UC.Enabled =
                    FactoryRestore_iconClickable_UC.Enabled = 
                    m_EZPstatus.GetRegRestoreAllowed();

                try
                {
                    // get all dates

               

                    m_dateTimeArrayList.Clear();
                    // remove anything before Jan 1, 2000
                    foreach (System.DateTime dateTime in regList.regList.availableDateTime)
                    {
                        // The comparison is strict, so a date of exactly midnight, Jan 1 2000, is
                        // dropped too.
                        if (dateTime > tooOldDateTime)
                        {
                            m_dateTimeArrayList.Add(new DateTimePair(dateTime.ToString(), dateTime));
                        }
                    }
                    registryListBox.DataSource = m_dateTimeArrayList;
                    string sResults = "";
                    string sRestoringWhatDate;

                    
                    // check for factory defaults setting
                    if (regList.regList.targetDateTime == m_factoryDefaultDateTime)
                    {
                        sRestoringWhatDate = "factory defaults";
                    }
                    else
                    {
                        sRestoringWhatDate = regList.regList.targetDateTime.ToString();
                    }

                    // Only the restore statuses write text. Backup, idle and unknown statuses
                    // leave the previous message in place.
                    switch (regList.regList.status)
                        {
                            case EZPDatastore.RegListStatus_t.RegListRestoreInProgress:
                                sResults = "Restoring registry. Please wait.";
                                resultsTextBox.Text = sResults;
                                break;
                            
                            case EZPDatastore.RegListStatus_t.RegListRestoreSucess:
                                sResults = "Registry restored.";
                                resultsTextBox.Text = sResults;                               
                                break;

                            case EZPDatastore.RegListStatus_t.RegListRestoreFail:
                                // For example, a failed factory reset reads "Unable to restore
                                // registry to factory defaults. Error: " followed by the error
                                // value.
                                sResults = "Unable to restore registry to " + sRestoringWhatDate + ". Error: " + regList.regList.error.ToString();
                                resultsTextBox.Text = sResults;
                                break;

                            case EZPDatastore.RegListStatus_t.RegListUnknown:
                            case EZPDatastore.RegListStatus_t.RegListIdle:
                            case EZPDatastore.RegListStatus_t.RegListBackupInProgress:
                            case EZPDatastore.RegListStatus_t.RegListBackupSucess:
                            case EZPDatastore.RegListStatus_t.RegListBackupFail:
                            
                            default:
                                break;
                        }
                    
                }
                catch (System.Exception exception)
                {
                    // The text is only stored, not shown. The id was already updated above, so
                    // this list is not processed again until the id changes.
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

        private void RegRestore_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            // Without a selection nothing is sent and the buttons stay enabled.
            if (this.registryListBox.SelectedItem == null)
                return;

            RegRestore_iconClickable_UC.Enabled =
                FactoryRestore_iconClickable_UC.Enabled =false ;

            // SelectedItem is a DateTimePair because the data source is the pair list. The raw
            // DateTime is sent, not the displayed string.
            DateTimePair selected = (DateTimePair)this.registryListBox.SelectedItem;
            m_EZPstatus.CmdRegRestore(selected.dateTime);
        }

        private void FactoryRestore_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            RegRestore_iconClickable_UC.Enabled =
                FactoryRestore_iconClickable_UC.Enabled = false;

            // Needs no list selection. The target is the factory state.
            m_EZPstatus.CmdRegRestoreDefault();
        }
 
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
            // Owned components are released only on an explicit dispose, as CloseOutForm does
            // after Close.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		/// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
	        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegRestore_Form));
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
            // RegRestore_iconClickable_UC
            // 
            this.RegRestore_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.RegRestore_iconClickable_UC.Enabled = false;
            this.RegRestore_iconClickable_UC.EnabledImage = EZPrinterCE.Properties.Resources.restore_48X48;
            this.RegRestore_iconClickable_UC.IconName = "Restore selected";
            this.RegRestore_iconClickable_UC.IconNameVisible = true;
            this.RegRestore_iconClickable_UC.Location = new System.Drawing.Point(227, 18);
            this.RegRestore_iconClickable_UC.Name = "RegRestore_iconClickable_UC";
            this.RegRestore_iconClickable_UC.Size = new System.Drawing.Size(92, 64);
            this.RegRestore_iconClickable_UC.TabIndex = 7;
            this.RegRestore_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.RegRestore_iconClickable_UC.Click += new System.EventHandler(this.RegRestore_iconClickable_UC_Click);
            // 
            // registryListBox
            // 
            this.registryListBox.Location = new System.Drawing.Point(76, 18);
            this.registryListBox.Name = "registryListBox";
            this.registryListBox.Size = new System.Drawing.Size(144, 56);
            this.registryListBox.TabIndex = 8;
            // 
            // resultsTextBox
            // 
            this.resultsTextBox.BackColor = System.Drawing.Color.Ivory;
            this.resultsTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.resultsTextBox.Location = new System.Drawing.Point(76, 98);
            this.resultsTextBox.Multiline = true;
            this.resultsTextBox.Name = "resultsTextBox";
            this.resultsTextBox.ReadOnly = true;
            this.resultsTextBox.Size = new System.Drawing.Size(342, 76);
            this.resultsTextBox.TabIndex = 9;
            this.resultsTextBox.Text = "To restore the registry using a backup, select a date from the above list of back" +
    "ups and click on \"Restore selected\".\r\n\r\nClick on \"Factory default\" to restore" +
    " the registry to the original settings.";
            // 
            // FactoryRestore_iconClickable_UC
            // 
            this.FactoryRestore_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.FactoryRestore_iconClickable_UC.Enabled = false;
            this.FactoryRestore_iconClickable_UC.EnabledImage = EZPrinterCE.Properties.Resources.restore_48X48;
            this.FactoryRestore_iconClickable_UC.IconName = "Factory default";
            this.FactoryRestore_iconClickable_UC.IconNameVisible = true;
            this.FactoryRestore_iconClickable_UC.Location = new System.Drawing.Point(353, 18);
            this.FactoryRestore_iconClickable_UC.Name = "FactoryRestore_iconClickable_UC";
            this.FactoryRestore_iconClickable_UC.Size = new System.Drawing.Size(92, 64);
            this.FactoryRestore_iconClickable_UC.TabIndex = 10;
            this.FactoryRestore_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.FactoryRestore_iconClickable_UC.Click += new System.EventHandler(this.FactoryRestore_iconClickable_UC_Click);
            // 
            // RegRestore_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(458, 230);
            this.ControlBox = false;
            this.Controls.Add(this.FactoryRestore_iconClickable_UC);
            this.Controls.Add(this.resultsTextBox);
            this.Controls.Add(this.registryListBox);
            this.Controls.Add(this.RegRestore_iconClickable_UC);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegRestore_Form";
            this.Text = "Restore registry";
            this.Load += new System.EventHandler(this.RegRestore_Form_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
