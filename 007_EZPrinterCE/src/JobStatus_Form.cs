/*
 * Shows a live summary of the current print job: layers completed against the total, volume
 * calibration iteration counts, printhead check failures and, in engineering mode, thermal
 * out-of-tolerance counts. The constructor takes the printer status, job model and thermal devices
 * from the shared EZPstatus object and centres the form on the primary screen. Load fills every
 * field once and starts the one-second timer, whose ticks call UpdateAllData only when the job
 * model reports changed data. SetHibernate hides the form and pauses the timer, and CloseOutForm
 * stops the timer before closing and disposing. The job log button rebuilds the job statistics
 * filename, fetches it over TFTP and opens it in Notepad.
 */
namespace EZPrinterCE
{
    using System.Drawing;
    using System.Windows.Forms;

    public partial class JobStatus_Form : Form
    {
        protected static readonly Logger Log = Logger.GetLogger();
        private EZPstatus m_EZPstatus;
        private PrinterStatus m_printerStatus;
        private JobModel m_jobModel;
        /// <summary>
        /// Passed by reference to the job model's GetDirtyData on every tick and kept between
        /// ticks, so whatever value the model writes back is what the next check compares against.
        /// </summary>
        private uint m_jobDirtyDataCount;
        /// <summary>
        /// Re-entrancy guard for the timer tick handler; set for the length of one tick's work.
        /// </summary>
        private bool m_timerTickActive;
        /// <summary>
        /// Counts ticks that arrived while an earlier tick was still running; it is only
        /// incremented.
        /// </summary>
        private uint m_updateTimerMultipleHitCount;
        private ThermalDevices m_thermalDevices;
        private bool m_hibernating;
        private bool m_ownedBySystemStateForm;
        /// <summary>
        /// Starts empty so UpdateAllData rewrites the name label only when the model's name
        /// differs; JobLog_iconClickable_UC_Click also builds the statistics filename from it.
        /// </summary>
        private string m_jobName = "";
        public JobStatus_Form(EZPstatus EZPstatus)
        {
            InitializeComponent();
            // Replaces the designer's placeholder name before any job data is read.
            JobName_label.Text = m_jobName = "";
            m_EZPstatus = EZPstatus;
            m_printerStatus = m_EZPstatus.GetPrinterStatus();
            m_jobModel = m_EZPstatus.GetJobModel();
            Point primaryScreenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size primaryScreenSize = m_EZPstatus.GetPrimaryScreenSize();
            // Centres the form with integer division: on an 800x600 screen at (0,0), a form 425
            // pixels wide gets X = (800 - 425) / 2 = 187.
            this.Location = new Point(
                               primaryScreenLocation.X + (primaryScreenSize.Width - this.Width) / 2,
                               primaryScreenLocation.Y + (primaryScreenSize.Height - this.Height) / 2
                           );
            // Must run in the constructor because it assigns m_thermalDevices, which UpdateAllData
            // dereferences on Load and on every tick.
            ShowToots();
        }

        private void JobStatus_Form_Load(object sender, System.EventArgs e)
        {
            this.SuspendLayout();

            UpdateAllData();
            // The timer starts only after the first full fill, so ticks refresh just what changes
            // afterwards.
            UpdateJobStatus_timer.Enabled = true;
            this.BringToFront();
            this.ResumeLayout();
        }

        public bool GetHibernate() { return m_hibernating; }
        public void SetHibernate(bool hibernate)
        {
            m_hibernating = hibernate;
            // Hiding and pausing go together; on wake the fields are not refreshed here, only on
            // the next tick that sees dirty data.
            this.Visible = !m_hibernating;
            UpdateJobStatus_timer.Enabled = !m_hibernating;

            if (!m_hibernating)
            {
                this.BringToFront();
            }
        }

        public void CloseOutForm()
        {
            // Stopping the timer first keeps ticks from landing on a closed, disposed form; the
            // tick handler also checks IsDisposed.
            UpdateJobStatus_timer.Enabled = false;
            this.Close();
            this.Dispose();
        }

        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        public void UpdateAllData()
        {
            this.SuspendLayout();

            // Counts are shown unpadded, so the designer's "0000" becomes, for example, "7".
            NumberOfLayersPrinted.Text = m_jobModel.GetJobNumberOfLayersPrinted().ToString();
            NumberOfLayersTotal.Text = m_jobModel.GetJobNumberOfLayersTotal().ToString();

            BuildLowPreCal.Text = m_jobModel.GetBuildIterationsLowVol().ToString();
            BuildHighPreCal.Text = m_jobModel.GetBuildIterationsHighVol().ToString();
            SupportPreCalLow.Text = m_jobModel.GetSupportIterationsLowVol().ToString();
            SupportPreCalHigh.Text = m_jobModel.GetSupportIterationsHighVol().ToString();

            BuildJetCheckPreFailures.Text = m_jobModel.GetBuildJetCheckPreFailures().ToString();
            BuildJetCheckPostFailures.Text = m_jobModel.GetBuildJetCheckPostFailures().ToString();
            BuildJetCheckStoppages.Text = m_jobModel.GetBuildJetCheckStoppages().ToString();

            SupportJetCheckPreFailures.Text = m_jobModel.GetSupportJetCheckPreFailures().ToString();
            SupportJetCheckPostFailures.Text = m_jobModel.GetSupportJetCheckPostFailures().ToString();
            SupportJetCheckStoppages.Text = m_jobModel.GetSupportJetCheckStoppages().ToString();

            string jobName = m_jobModel.GetJobName();

            if (m_jobName != jobName)
            {
                JobName_label.Text = m_jobName = jobName;
            }

            // The job log button is enabled once the job has a name and at least one completed
            // layer; nothing here disables it again.
            if (m_jobName.Length > 0 && m_jobModel.GetJobNumberOfLayersPrinted() > 0)
            {
                JobLog_iconClickable_UC.Enabled = m_jobName.Length != 0;
            }

            // The thermal list is rebuilt from scratch each update, replacing the designer's
            // placeholder rows; BeginUpdate and EndUpdate hold off redrawing while it is emptied
            // and refilled.
            TootListBox.BeginUpdate();
            TootListBox.Items.Clear();

            int ul = m_thermalDevices.BuildJet.GetOutOfToleranceCountUL();
            int ll = m_thermalDevices.BuildJet.GetOutOfToleranceCountLL();
            // The "000" format pads to at least three digits without truncating: 7 gives "007",
            // 1234 gives "1234", -5 gives "-005".
            TootListBox.Items.Add("BPH: over " + ul.ToString("000") + ", under " + ll.ToString("000"));

            ul = m_thermalDevices.BuildLine.GetOutOfToleranceCountUL();
            ll = m_thermalDevices.BuildLine.GetOutOfToleranceCountLL();
            TootListBox.Items.Add("BLN: over " + ul.ToString("000") + ", under " + ll.ToString("000"));

            ul = m_thermalDevices.SupportJet.GetOutOfToleranceCountUL();
            ll = m_thermalDevices.SupportJet.GetOutOfToleranceCountLL();
            TootListBox.Items.Add("SPH: over " + ul.ToString("000") + ", under " + ll.ToString("000"));

            ul = m_thermalDevices.SupportLine.GetOutOfToleranceCountUL();
            ll = m_thermalDevices.SupportLine.GetOutOfToleranceCountLL();
            TootListBox.Items.Add("SLN: over " + ul.ToString("000") + ", under " + ll.ToString("000"));

            // With one heater for all tanks a single TNK row is added, otherwise separate build
            // and support tank rows, so the list ends with five or six entries.
            if (m_thermalDevices.IsSingleHeaterForAllTanks)
            {
                ul = m_thermalDevices.MaterialTanks.GetOutOfToleranceCountUL();
                ll = m_thermalDevices.MaterialTanks.GetOutOfToleranceCountLL();
                TootListBox.Items.Add("TNK: over  " + ul.ToString("000") + ", under " + ll.ToString("000"));
            }
            else
            {
                ul = m_thermalDevices.BuildTank.GetOutOfToleranceCountUL();
                ll = m_thermalDevices.BuildTank.GetOutOfToleranceCountLL();
                TootListBox.Items.Add("BTNK: over  " + ul.ToString("000") + ", under " + ll.ToString("000"));

                ul = m_thermalDevices.SupportTank.GetOutOfToleranceCountUL();
                ll = m_thermalDevices.SupportTank.GetOutOfToleranceCountLL();
                TootListBox.Items.Add("STNK: over  " + ul.ToString("000") + ", under " + ll.ToString("000"));
            }

            TootListBox.EndUpdate();
            TootListBox.Refresh();

            this.ResumeLayout();
        }

        private void JobStatus_timer_Tick(object sender, System.EventArgs e)
        {
            if (this.IsDisposed)
            {
                UpdateJobStatus_timer.Enabled = false;
                return;
            }

            if (!m_timerTickActive)
            {
                m_timerTickActive = true;

                // Only redraws when the model reports a change since the count last seen.
                if (m_jobModel.GetDirtyData(ref m_jobDirtyDataCount))
                {
                    UpdateAllData();
                }

                m_timerTickActive = false;
            }
            else
            {
                // A tick that finds the guard set does no work.
                m_updateTimerMultipleHitCount += 1;
            }
        }

        private void Done_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            this.CloseOutForm();
        }

        /// <summary>
        /// Shows the thermal list only in engineering mode and shifts the calibration block to
        /// match. Each position derives from the control moved just before it, so the order
        /// matters: in engineering mode the Build row lands at X 19, 69, 99, 129, 159; otherwise it
        /// starts at label10's X of 121, giving 121, 171, 201, 231, 261.
        /// </summary>
        private void ShowToots()
        {
            bool engineeringMode = m_EZPstatus.GetPrinterStatus().GetEngineeringMode();
            label13.Visible = engineeringMode;
            TootListBox.Visible = engineeringMode;

            m_thermalDevices = m_EZPstatus.GetThermalDevices();
            if (engineeringMode)
            {
                label3.Location = new System.Drawing.Point(19, label3.Location.Y);
            }
            else
            {
                label3.Location = new System.Drawing.Point(label10.Location.X, label3.Location.Y);
            }
            label4.Location = new System.Drawing.Point(label3.Location.X, label4.Location.Y);
            label6.Location = new System.Drawing.Point(label4.Location.X + 50, label6.Location.Y);
            BuildLowPreCal.Location = new System.Drawing.Point(label6.Location.X + 30, BuildLowPreCal.Location.Y);
            label8.Location = new System.Drawing.Point(BuildLowPreCal.Location.X + 30, label8.Location.Y);
            BuildHighPreCal.Location = new System.Drawing.Point(label8.Location.X + 30, BuildHighPreCal.Location.Y);
            label5.Location = new System.Drawing.Point(label3.Location.X, label5.Location.Y);
            label7.Location = new System.Drawing.Point(label5.Location.X + 50, label7.Location.Y);
            SupportPreCalLow.Location = new System.Drawing.Point(label7.Location.X + 30, SupportPreCalLow.Location.Y);
            label9.Location = new System.Drawing.Point(SupportPreCalLow.Location.X + 30, label9.Location.Y);
            SupportPreCalHigh.Location = new System.Drawing.Point(label9.Location.X + 30, SupportPreCalHigh.Location.Y);
        }

        private void JobLog_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            // The timestamp is at the start of the filename of the job statistics file
            // on the machine.  So, we have to recompose the filename of the original job.
            // Then we use file transfer (tftp) to get the file from the machine to the
            // local machine for us to view (or print out).

            System.DateTime jobStartTime = m_jobModel.GetJobStartTime();
            // Year uses "#" and is not padded, while the other parts use "0#": month 3, day 7,
            // hour 9, minute 5 end the prefix with "03070905_".
            string prefix = string.Format(
                "{0}{1}{2}{3}{4}_",
                jobStartTime.Year.ToString("#"),
                jobStartTime.Month.ToString("0#"),
                jobStartTime.Day.ToString("0#"),
                jobStartTime.Hour.ToString("0#"),
                jobStartTime.Minute.ToString("0#"));
            // The filename in the machine looks like this...
            //   ..\Jobs\YYYYMMDDHHMM_Projectname.JobStats.txt
            // So, this recreates what that filename would be...

            string baseFilename = m_jobName;
            // Only the last extension is removed: "part.stl" becomes "part" and "a.b.c" becomes
            // "a.b"; a name without a dot is kept whole.
            int index = baseFilename.LastIndexOf('.');
            if (index >= 0)
            {
                baseFilename = baseFilename.Remove(index);
            }
            baseFilename = baseFilename + ".JobStats.txt";

            // The remote path is relative, and the local copy in the user's temp directory uses
            // the same prefixed name.
            string remoteFilename = @"..\Jobs\" + prefix + baseFilename;

            // The file will be stored in the temp directory of the current user when we run this.
            // Note that we're going to open it with notepad when it arrives...
            // thus, store it in the temp file.
            string localFilename = System.IO.Path.GetTempPath() + prefix + baseFilename;

            // The client gets this form and EndOfTransfer as its completion callback; a false
            // return from ReceiveFile is only logged, while the transfer's outcome is handled in
            // EndOfTransfer.
            TftpClient client = new TftpClient(this, EndOfTransfer);
            if (!client.ReceiveFile(m_EZPstatus.Address, remoteFilename, localFilename))
            {
                Log.Error("JobStatus_Form.JobLog: tftp error");
            }
        }

        private void JobStatus_Form_Closed(object sender, System.EventArgs e)
        {
            // We can't close out the form here, because the .Close method calls
            // this method...
        }

        /// <summary>
        /// Receives the TFTP outcome: success opens the downloaded file in Notepad, any other
        /// status is logged and shown to the user.
        /// </summary>
        private void EndOfTransfer(TftpClient.Status status, bool fileSend, string filePath)
        {
            // this method is called when we do something with tftp, and it has
            // completed.  All it needs to do, is to cause the job log to be
            // opened as a notepad file, so it can be viewed or printed.

            if (status == TftpClient.Status.Success)
            {
                System.Diagnostics.Process job_stats_txt = new System.Diagnostics.Process();
                job_stats_txt.StartInfo.FileName = "notepad.exe";
                // The path is quoted so a temp directory or job name containing spaces reaches
                // Notepad as one argument.
                job_stats_txt.StartInfo.Arguments = "\"" + filePath + "\"";
                job_stats_txt.Start();
            }
            else
            {
                // The status value is written into the text, so the log and the message box show
                // which error occurred.
                string message = string.Format("JobStatus_Form.EndOfTransfer: tftp error {0}", status);
                Log.Error(message);
                System.Windows.Forms.MessageBox.Show(message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }
    }
}
