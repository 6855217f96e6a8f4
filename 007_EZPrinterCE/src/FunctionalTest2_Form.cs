using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace EZPrinterCE
{
    /// <summary>
    /// Dialog for accessing the system utilities and functional test.  Panel 2nd of 2
    /// </summary>
    public partial class FunctionalTest2_Form : Form
    {
        protected static readonly Logger Log = Logger.GetLogger();
        private static string AppSubKey = @"SOFTWARE\Zalbefen\R66";
        private uint m_shipTableHeight = 950;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="EZPstatus"></param>
        public FunctionalTest2_Form(EZPstatus EZPstatus)
        {
            m_EZPstatus = EZPstatus;
            // EZPstatus must not be null. It is dereferenced here, before the controls exist.
            m_printerStatus = m_EZPstatus.GetPrinterStatus();

            InitializeComponent();

            RegRestore_iconClickable_UC.Enabled = m_EZPstatus.GetRegRestoreAllowed();

            // get the last height value from the registry
            RegistryKey appKey = Registry.CurrentUser.OpenSubKey(AppSubKey, true);
            if (appKey != null)
            {
                string heightValueStr = appKey.GetValue("tableHeightSafeForNewFoam") as string;
                if (heightValueStr != null)
                {
                    try
                    {
                        // The registry holds the height as a decimal string scaled by 1000, e.g.
                        // "0.95" gives 950. Parsing uses the invariant culture. A value that
                        // fails to parse or does not fit a uint throws here, so the default of 950
                        // stays.
                        decimal heightVal = decimal.Parse(heightValueStr, System.Globalization.CultureInfo.InvariantCulture) * 1000;
                        // Math.Round uses banker's rounding, so "0.9505" gives 950.5, which rounds
                        // to 950.
                        m_shipTableHeight = (uint)Math.Round(heightVal);
                    }
                    catch (Exception exc)
                    {
                        m_exceptionMessage = exc.ToString();
                    }
                }
                appKey.Close();
            }   


            Point primaryScreenOrigin = m_EZPstatus.GetPrimaryScreenLocation();
            Size primaryScreenSize    = m_EZPstatus.GetPrimaryScreenSize();
            // This.Width is already the designer size here, since InitializeComponent has run. For
            // example, a 1024-wide screen at X 0 with a 470-wide form gives X = 277. The position
            // is only applied in Load.
            m_screenLocation = new Point(primaryScreenOrigin.X + (primaryScreenSize.Width - this.Width) / 2,
                                         primaryScreenOrigin.Y + (primaryScreenSize.Height - this.Height) / 2);
        }


        /// <summary>
        /// Setup the form for its prime time
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FunctionalTest2_Form_Load(object sender, EventArgs e)
        {
            this.SuspendLayout();
            this.Location = m_screenLocation;

            OpticScan_iconClickable_UC.Visible = false; // A newer idea but is not implemented
            UpdateFunctionalTest_timer.Enabled = true;

            // The cover icon stays off until the first UpdateAllData, three ticks after the form
            // loads.
            OpenCover_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 3;

            SetAllEnables();

            Stop_iconClickable_UC.Visible = false;      // Defer until we get around to doing this.

            // The ship icon is only shown in engineering mode. Its enable state is still set on
            // every tick.
            ShipPrep_iconClickable_UC.Visible = m_printerStatus.GetEngineeringMode();

            this.ResumeLayout();
        }


        /// <summary>
        /// Get/set method for owner.
        /// </summary>
        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }


        /// <summary>
        /// Called when the user closes the form, or externally when things are going away.
        /// </summary>
        public void CloseOutForm()
        {
            // The timer is stopped before Close and Dispose so that no tick runs against disposed
            // controls.
            UpdateFunctionalTest_timer.Enabled = false;
            this.Close();
            this.Dispose();
        }


        private Point m_screenLocation;
        private bool m_timerTickActive = false;
        private uint m_updateTimerMultipleHitCount = 0;
        private int m_iconReenableTimer = 0;            // number of counts to wait to re-enable widgets
        private string m_exceptionMessage = null;       // exception message (if any)
        private bool m_ownedBySystemStateForm = false;



        /// <summary>
        /// Set the enable/disable status for all of the icons
        /// </summary>
        private void SetAllEnables()
        {
            RegBackup_iconClickable_UC.Enabled = m_EZPstatus.GetRegBackupAllowed();
            RegRestore_iconClickable_UC.Enabled = m_EZPstatus.GetRegRestoreAllowed();
            ShipPrep_iconClickable_UC.Enabled = true;
        }


        /// <summary>
        /// Get the latest values in external objects and update window widgets.
        /// Certain calls from the PC display thread to EZProxy probes the NAND so
        /// they cannot be called at 20 Hz, and are limited to this 5 Hz call.
        /// </summary>
        private void UpdateAllData()
        {
            try
            {
                // Exceptions from the status queries are stored rather than thrown, so the timer
                // keeps running.
                OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();
                SetAllEnables();
            }
            catch (Exception exc)
            {
                m_exceptionMessage = exc.ToString();
            }
        }


        /// <summary>
        /// Method for handling timer events, the ultimate heartbeat of this form.  Tell
        /// the base comm/event manager object encapsulating this form to do its thing; get
        /// and update all objects in this form; log any timer tick conflicts... etc.      
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateFunctionalTest_timer_Tick(object sender, EventArgs e)
        {
            // This guard skips a tick that arrives while another is still running, and counts it
            // instead of doing the work twice.
            if (m_timerTickActive == false)
            {
                m_timerTickActive = true;

                // Each tick while the count is zero or more decrements it. When it reaches zero,
                // that same tick also runs UpdateAllData. A count of 5 therefore holds the
                // status-driven enables back for 5 ticks of 200 ms, about one second. After that
                // the count rests at -1 and UpdateAllData runs on every tick.
                if (m_iconReenableTimer >= 0)
                {
                    SetAllEnables();     
                    m_iconReenableTimer--;
                }

                if (m_iconReenableTimer <= 0)
                {
                    UpdateAllData();
                    
                }
                
                m_timerTickActive = false;
            }
            else
            {
                m_updateTimerMultipleHitCount++;
            }   
        }


        //
        // Response to icon widget Click... action events
        //

        /// <summary>
        /// Semantic 'Close' handler for dialog icon
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.CloseOutForm();
        }


        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            OpenCover_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 5;
            m_EZPstatus.CmdCoverOpen();
        }


        private void Stop_iconClickable_UC_Click(object sender, EventArgs e)
        {
            Stop_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 3;
            m_EZPstatus.CmdStopAllAction();
        }


        private void RegRestore_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            this.SuspendLayout();
            // Only one restore form is kept, on m_EZPstatus. A new one is built only after the
            // previous form is closed and disposed. Otherwise the existing form is focused.
            if (m_EZPstatus.m_regRestore_Form == null || m_EZPstatus.m_regRestore_Form.IsDisposed == true)
            {
                m_EZPstatus.m_regRestore_Form = new RegRestore_Form(m_EZPstatus);

                m_EZPstatus.m_regRestore_Form.TopMost = false;
                m_EZPstatus.m_regRestore_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_regRestore_Form.StartPosition = FormStartPosition.Manual;
                m_EZPstatus.m_regRestore_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                m_EZPstatus.m_regRestore_Form.Location = new Point( this.Location.X + (this.Size.Width -  m_EZPstatus.m_functionalTest_Form.Size.Width) / 2,
                                                                    this.Location.Y + (this.Size.Height - m_EZPstatus.m_functionalTest_Form.Size.Height) / 2 + 15);
                m_EZPstatus.m_regRestore_Form.Show();
            }

            m_EZPstatus.m_regRestore_Form.Focus();
            this.ResumeLayout();

        }


        private void RegBackup_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            // The list is requested before the form opens so that the backup form starts from
            // fresh data.
            m_EZPstatus.CmdRegGetList();    // Make sure of fresh data. It is by Single Shot arrangement from talking to the NAND.

            this.SuspendLayout();
            // Only one backup form is kept, on m_EZPstatus. It is recreated only after the
            // previous form is disposed.
            if (m_EZPstatus.m_regBackup_Form == null || m_EZPstatus.m_regBackup_Form.IsDisposed == true)
            {
                m_EZPstatus.m_regBackup_Form = new RegBackup_Form(m_EZPstatus);

                m_EZPstatus.m_regBackup_Form.TopMost = false;
                m_EZPstatus.m_regBackup_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_regBackup_Form.StartPosition = FormStartPosition.Manual;
                m_EZPstatus.m_regBackup_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                m_EZPstatus.m_regBackup_Form.Location = new Point( this.Location.X + (this.Size.Width -  m_EZPstatus.m_functionalTest_Form.Size.Width) / 2,
                                                                   this.Location.Y + (this.Size.Height - m_EZPstatus.m_functionalTest_Form.Size.Height) / 2 + 15);
                m_EZPstatus.m_regBackup_Form.Show();
            }

            m_EZPstatus.m_regBackup_Form.Focus();
            this.ResumeLayout();

        }


        private void OpticScan_iconClickable_UC_Click(object sender, EventArgs e)
        {
            OpticScan_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 5;
            m_EZPstatus.CmdCameraLighting(CameraDevice.LightKinds_t.LightsSide, CameraDevice.LightState_t.LightToggle);
        }

        /// <summary>
        /// Starting from ship table move enabled state, request the usual table move height prior to shipping.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShipPrep_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // SetAllEnables always sets this back to true, so the next tick re-enables it.
            ShipPrep_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 5;
            m_EZPstatus.CmdTableMoveAbsolute(m_shipTableHeight);

        }
    }
}
