/*
 * Shows a utilities window of icon buttons that send printer commands through the shared EZPstatus
 * object and open registry backup and restore forms. The constructor reads the ship-prep table
 * height from the registry and works out a centered screen position, which Load applies. A 200 ms
 * timer started in Load refreshes which icons are enabled. Click handlers disable their icon and
 * set m_iconReenableTimer, a tick countdown that holds off the full refresh in UpdateAllData until
 * it reaches zero. CloseOutForm stops the timer before closing and disposing the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;


namespace EZPrinterCE
{
    public class FunctionalTest2_Form : Form
    {
        private EZPstatus m_EZPstatus;
        private PrinterStatus m_printerStatus;
        private Point m_screenLocation;

        /// <summary>
        /// Reentrancy guard for the tick handler; a tick that arrives while it is set is only
        /// counted in m_updateTimerMultipleHitCount.
        /// </summary>
        private bool m_timerTickActive;
        private uint m_updateTimerMultipleHitCount;
        protected static readonly Logger Log = Logger.GetLogger();

        /// <summary>
        /// Counted in timer ticks. While it is 0 or more, each tick runs SetAllEnables and
        /// decrements it; UpdateAllData runs only once it is 0 or less.
        /// </summary>
        private int m_iconReenableTimer;

        private string m_exceptionMessage;

        private static string AppSubKey = @"SOFTWARE\Zalbefen\R66";

        /// <summary>
        /// Used when the registry key or value is missing or cannot be parsed; ShipPrep passes it
        /// to CmdTableMoveAbsolute.
        /// </summary>
        private uint m_shipTableHeight = 950U;

        /// <summary>
        /// Set by the code that opens this form; nothing in this form reads it.
        /// </summary>
        private bool m_ownedBySystemStateForm;

        private System.ComponentModel.IContainer components;
        private IconClickable_UC Done_iconClickable_UC;
        private IconClickable_UC Stop_iconClickable_UC;
        private IconClickable_UC OpticScan_iconClickable_UC;
        private System.Windows.Forms.Timer UpdateFunctionalTest_timer;
        private IconClickable_UC OpenCover_iconClickable_UC;
        private System.Windows.Forms.Panel FunctionTest_panel;
        private IconClickable_UC RegBackup_iconClickable_UC;
        private IconClickable_UC RegRestore_iconClickable_UC;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private IconClickable_UC ShipPrep_iconClickable_UC;


        public FunctionalTest2_Form(EZPstatus EZPstatus)
        {
            m_EZPstatus = EZPstatus;
            m_printerStatus = m_EZPstatus.GetPrinterStatus();

            InitializeComponent();

            RegRestore_iconClickable_UC.Enabled = m_EZPstatus.GetRegRestoreAllowed();

            RegistryKey key = Registry.LocalMachine.OpenSubKey(AppSubKey, true);

            if (key != null)
            {
                string height = key.GetValue("tableHeightSafeForNewFoam") as string;

                // A missing or non-string value gives null, which keeps the default.
                if (height != null)
                {
                    try
                    {
                        // Parsed with the invariant culture and scaled by 1000: "0.95" gives 950.
                        // Math.Round rounds to even, so "0.9505" gives 950.5, which becomes 950.
                        decimal valueDec = decimal.Parse(height, System.Globalization.CultureInfo.InvariantCulture) * 1000;
                        m_shipTableHeight = (uint)Math.Round(valueDec);
                    }
                    catch (Exception ex)
                    {
                        // Any parse or conversion failure, including a negative value that cannot
                        // convert to uint, keeps 950 and only records the message.
                        m_exceptionMessage = ex.ToString();
                    }
                }

                key.Close();
            }

            // Centers the form on the primary screen. For example, a form 460 wide on an 800-wide
            // screen at X 0 gets X 170.
            Point primaryLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size primarySize = m_EZPstatus.GetPrimaryScreenSize();
            m_screenLocation = new Point(primaryLocation.X + (primarySize.Width - Width) / 2,
                                         primaryLocation.Y + (primarySize.Height - Height) / 2);
        }

        private void FunctionalTest2_Form_Load(object sender, EventArgs e)
        {
            SuspendLayout();

            Location = m_screenLocation;

            OpticScan_iconClickable_UC.Visible = false;

            UpdateFunctionalTest_timer.Enabled = true;

            OpenCover_iconClickable_UC.Enabled = false;
            // With 3, the first UpdateAllData runs on the third tick, about 600 ms after load
            // (3→2, 2→1, then 1→0 followed by the refresh).
            m_iconReenableTimer = 3;
            SetAllEnables();

            Stop_iconClickable_UC.Visible = false;

            // The ShipPrep icon is shown only in engineering mode.
            ShipPrep_iconClickable_UC.Visible = m_printerStatus.GetEngineeringMode();

            ResumeLayout();
        }

        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        public void CloseOutForm()
        {
            // Stopping the timer first keeps a tick from running against controls that Dispose has
            // released.
            UpdateFunctionalTest_timer.Enabled = false;

            Close();
            Dispose();
        }

        /// <summary>
        /// Re-reads the backup and restore permissions. ShipPrep is enabled unconditionally, so a
        /// ShipPrep icon disabled by a click comes back on the next tick.
        /// </summary>
        private void SetAllEnables()
        {
            RegBackup_iconClickable_UC.Enabled = m_EZPstatus.GetRegBackupAllowed();
            RegRestore_iconClickable_UC.Enabled = m_EZPstatus.GetRegRestoreAllowed();

            ShipPrep_iconClickable_UC.Enabled = true;
        }

        private void UpdateAllData()
        {
            try
            {
                // OpenCover is re-enabled only here, following GetSystemCoverOpenAllowed.
                OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();

                SetAllEnables();
            }
            catch (Exception ex)
            {
                // The error is only recorded, so a failing status query does not stop later ticks.
                m_exceptionMessage = ex.ToString();
            }
        }

        private void UpdateFunctionalTest_timer_Tick(object sender, EventArgs e)
        {
            if (!m_timerTickActive)
            {
                m_timerTickActive = true;

                // Trace for 5: five ticks take it down to 0, and the fifth also runs
                // UpdateAllData. The next tick takes it to −1, after which ticks only run
                // UpdateAllData.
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

        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }

        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            OpenCover_iconClickable_UC.Enabled = false;
            // Five ticks, about 1 s, pass before UpdateAllData can re-enable the icon.
            m_iconReenableTimer = 5;

            m_EZPstatus.CmdCoverOpen();
        }

        private void Stop_iconClickable_UC_Click(object sender, EventArgs e)
        {
            Stop_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 3;

            m_EZPstatus.CmdStopAllAction();
        }

        private void RegRestore_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            // Keeps one restore form per EZPstatus and recreates it only when it is missing or
            // disposed; otherwise the existing form is just focused.
            if (m_EZPstatus.m_regRestore_Form == null || m_EZPstatus.m_regRestore_Form.IsDisposed)
            {
                m_EZPstatus.m_regRestore_Form = new RegRestore_Form(m_EZPstatus);
                m_EZPstatus.m_regRestore_Form.TopMost = false;
                m_EZPstatus.m_regRestore_Form.Owner = this;
                m_EZPstatus.m_regRestore_Form.OwnedBySystemStateForm = true;
                m_EZPstatus.m_regRestore_Form.Show();
            }
            m_EZPstatus.m_regRestore_Form.Focus();
            this.ResumeLayout();
        }

        private void RegBackup_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // The list request is sent on every click, even when an existing backup form is only
            // focused.
            m_EZPstatus.CmdRegGetList();
            this.SuspendLayout();

            if (m_EZPstatus.m_regBackup_Form == null || m_EZPstatus.m_regBackup_Form.IsDisposed)
            {
                m_EZPstatus.m_regBackup_Form = new RegBackup_Form(m_EZPstatus);
                m_EZPstatus.m_regBackup_Form.TopMost = false;
                m_EZPstatus.m_regBackup_Form.Owner = this;
                m_EZPstatus.m_regBackup_Form.OwnedBySystemStateForm = true;
                m_EZPstatus.m_regBackup_Form.Show();
            }
            m_EZPstatus.m_regBackup_Form.Focus();
            this.ResumeLayout();
        }

        private void OpticScan_iconClickable_UC_Click(object sender, EventArgs e)
        {
            OpticScan_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 5;

            m_EZPstatus.CmdCameraLighting(CameraDevice.LightKinds_t.LightsSide,
                                          CameraDevice.LightState_t.LightToggle);
        }

        private void ShipPrep_iconClickable_UC_Click(object sender, EventArgs e)
        {
            ShipPrep_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 5;

            m_EZPstatus.CmdTableMoveAbsolute(m_shipTableHeight);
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
        /// The timer interval is 200 ms, but the timer stays off until Load enables it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FunctionalTest2_Form));
            this.UpdateFunctionalTest_timer = new System.Windows.Forms.Timer();
            this.OpenCover_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.OpticScan_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.Stop_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.Done_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.FunctionTest_panel = new System.Windows.Forms.Panel();
            this.ShipPrep_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.RegBackup_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.RegRestore_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.FunctionTest_panel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // UpdateFunctionalTest_timer
            // 
            this.UpdateFunctionalTest_timer.Interval = 200;
            this.UpdateFunctionalTest_timer.Tick += new System.EventHandler(this.UpdateFunctionalTest_timer_Tick);
            // 
            // OpenCover_iconClickable_UC
            // 
            this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpenCover_iconClickable_UC.DisabledImage = null;
            this.OpenCover_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("OpenCover_iconClickable_UC.EnabledImage")));
            this.OpenCover_iconClickable_UC.GrayscaleLevel = 3;
            this.OpenCover_iconClickable_UC.IconName = "Open";
            this.OpenCover_iconClickable_UC.IconNameVisible = true;
            this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(18, 159);
            this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OpenCover_iconClickable_UC.TabIndex = 2;
            this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
            // 
            // OpticScan_iconClickable_UC
            // 
            this.OpticScan_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpticScan_iconClickable_UC.DisabledImage = null;
            this.OpticScan_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("OpticScan_iconClickable_UC.EnabledImage")));
            this.OpticScan_iconClickable_UC.GrayscaleLevel = 3;
            this.OpticScan_iconClickable_UC.IconName = "Scan";
            this.OpticScan_iconClickable_UC.IconNameVisible = true;
            this.OpticScan_iconClickable_UC.Location = new System.Drawing.Point(152, 10);
            this.OpticScan_iconClickable_UC.Name = "OpticScan_iconClickable_UC";
            this.OpticScan_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OpticScan_iconClickable_UC.TabIndex = 9;
            this.OpticScan_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpticScan_iconClickable_UC.Click += new System.EventHandler(this.OpticScan_iconClickable_UC_Click);
            // 
            // Stop_iconClickable_UC
            // 
            this.Stop_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Stop_iconClickable_UC.DisabledImage = null;
            this.Stop_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.Stop_Process_48x48;
            this.Stop_iconClickable_UC.GrayscaleLevel = 3;
            this.Stop_iconClickable_UC.IconName = "Stop";
            this.Stop_iconClickable_UC.IconNameVisible = true;
            this.Stop_iconClickable_UC.Location = new System.Drawing.Point(18, 92);
            this.Stop_iconClickable_UC.Name = "Stop_iconClickable_UC";
            this.Stop_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Stop_iconClickable_UC.TabIndex = 3;
            this.Stop_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Stop_iconClickable_UC.Click += new System.EventHandler(this.Stop_iconClickable_UC_Click);
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Done_iconClickable_UC.EnabledImage")));
            this.Done_iconClickable_UC.GrayscaleLevel = 3;
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 1;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // FunctionTest_panel
            // 
            this.FunctionTest_panel.BackColor = System.Drawing.Color.Ivory;
            this.FunctionTest_panel.Controls.Add(this.ShipPrep_iconClickable_UC);
            this.FunctionTest_panel.Controls.Add(this.OpticScan_iconClickable_UC);
            this.FunctionTest_panel.Controls.Add(this.panel1);
            this.FunctionTest_panel.Location = new System.Drawing.Point(98, 0);
            this.FunctionTest_panel.Name = "FunctionTest_panel";
            this.FunctionTest_panel.Size = new System.Drawing.Size(357, 228);
            // 
            // ShipPrep_iconClickable_UC
            // 
            this.ShipPrep_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.ShipPrep_iconClickable_UC.DisabledImage = null;
            this.ShipPrep_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("ShipPrep_iconClickable_UC.EnabledImage")));
            this.ShipPrep_iconClickable_UC.GrayscaleLevel = 3;
            this.ShipPrep_iconClickable_UC.IconName = "Ship Prep";
            this.ShipPrep_iconClickable_UC.IconNameVisible = true;
            this.ShipPrep_iconClickable_UC.Location = new System.Drawing.Point(224, 10);
            this.ShipPrep_iconClickable_UC.Name = "ShipPrep_iconClickable_UC";
            this.ShipPrep_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.ShipPrep_iconClickable_UC.TabIndex = 11;
            this.ShipPrep_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.ShipPrep_iconClickable_UC.Click += new System.EventHandler(this.ShipPrep_iconClickable_UC_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.RegBackup_iconClickable_UC);
            this.panel1.Controls.Add(this.RegRestore_iconClickable_UC);
            this.panel1.Location = new System.Drawing.Point(0, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(145, 101);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(4, 76);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(136, 20);
            this.label1.Text = "Registry operations";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // RegBackup_iconClickable_UC
            // 
            this.RegBackup_iconClickable_UC.DisabledImage = null;
            this.RegBackup_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.backup_48X48;
            this.RegBackup_iconClickable_UC.GrayscaleLevel = 3;
            this.RegBackup_iconClickable_UC.IconName = "Backup";
            this.RegBackup_iconClickable_UC.IconNameVisible = true;
            this.RegBackup_iconClickable_UC.Location = new System.Drawing.Point(5, 4);
            this.RegBackup_iconClickable_UC.Name = "RegBackup_iconClickable_UC";
            this.RegBackup_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.RegBackup_iconClickable_UC.TabIndex = 8;
            this.RegBackup_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.RegBackup_iconClickable_UC.Click += new System.EventHandler(this.RegBackup_iconClickable_UC_Click);
            // 
            // RegRestore_iconClickable_UC
            // 
            this.RegRestore_iconClickable_UC.DisabledImage = null;
            this.RegRestore_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.restore_48X48;
            this.RegRestore_iconClickable_UC.GrayscaleLevel = 3;
            this.RegRestore_iconClickable_UC.IconName = "Restore";
            this.RegRestore_iconClickable_UC.IconNameVisible = true;
            this.RegRestore_iconClickable_UC.Location = new System.Drawing.Point(74, 4);
            this.RegRestore_iconClickable_UC.Name = "RegRestore_iconClickable_UC";
            this.RegRestore_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.RegRestore_iconClickable_UC.TabIndex = 7;
            this.RegRestore_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.RegRestore_iconClickable_UC.Click += new System.EventHandler(this.RegRestore_iconClickable_UC_Click);
            // 
            // FunctionalTest2_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(458, 230);
            this.ControlBox = false;
            this.Controls.Add(this.FunctionTest_panel);
            this.Controls.Add(this.OpenCover_iconClickable_UC);
            this.Controls.Add(this.Stop_iconClickable_UC);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FunctionalTest2_Form";
            this.Text = "Utilities (2 of 2)";
            this.Load += new System.EventHandler(this.FunctionalTest2_Form_Load);
            this.FunctionTest_panel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
