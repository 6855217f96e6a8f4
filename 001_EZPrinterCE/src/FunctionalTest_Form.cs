/*
 * Runs a utility screen of icon buttons that send hardware test commands through EZPstatus and
 * keep the buttons' enabled states in step with printer status. Each click disables its icon,
 * loads a tick countdown into m_iconReenableTimer and sends one command. The 200 ms timer set up
 * in the designer counts that down, holding icons disabled until it expires, then reads fresh
 * permissions through UpdateAllData and SetAllEnables. The network test is only flagged by its
 * click and runs later inside a tick. The Credits and More icons open child forms whose single
 * instances are cached on the shared EZPstatus object.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;

namespace EZPrinterCE
{
    public partial class FunctionalTest_Form : Form
    {
        /// <summary>
        /// Shared logger; in this class only DoNetTest writes to it.
        /// </summary>
        protected static readonly Logger Log = Logger.GetLogger();

        #region Constructor
        /// <summary>
        /// The status objects are stored before InitializeComponent, and the centred location is
        /// computed after it, because this.Width and this.Height only take the designer's sizes
        /// once that call has run.
        /// </summary>
        public FunctionalTest_Form(EZPstatus EZPstatus)
        {
            m_EZPstatus = EZPstatus;
            m_printerStatus = m_EZPstatus.GetPrinterStatus();
            InitializeComponent();

            Point primaryLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size primarySize = m_EZPstatus.GetPrimaryScreenSize();

            // Centres the form on the primary screen. With the screen at (0,0) and 800 wide and a
            // form width of 466, X = 0 + (800 - 466) / 2 = 167. The point is kept until Load
            // applies it.
            m_screenLocation = new System.Drawing.Point(primaryLocation.X + (primarySize.Width - this.Width) / 2,
                                                        primaryLocation.Y + (primarySize.Height - this.Height) / 2);
            // Overrides the designer's Visible = false, so the network test icon is always shown.
            NetTest_iconClickable_UC.Visible = true;
        }
        #endregion Constructor

        #region Private Data
        private EZPstatus           m_EZPstatus;
        private PrinterStatus       m_printerStatus;

        private Point               m_screenLocation;

        /// <summary>
        /// Re-entrancy guard for the timer tick; m_updateTimerMultipleHitCount counts ticks that
        /// arrive while it is set.
        /// </summary>
        private bool                m_timerTickActive;
        private bool                m_netTestActive;
        private uint                m_updateTimerMultipleHitCount;
        /// <summary>
        /// Countdown in timer ticks. While it is 0 or above, each tick forces icons disabled and
        /// decrements it; once it reaches 0, UpdateAllData re-enables them, and it then rests at
        /// -1. At 200 ms per tick, a value of 5 is about one second.
        /// </summary>
        private int                 m_iconReenableTimer;

        /// <summary>
        /// Holds the text of the last exception caught in UpdateAllData, so one failed status read
        /// does not stop the timer.
        /// </summary>
        private string              m_exceptionMessage = null;

        /// <summary>
        /// Exposed through OwnedBySystemStateForm; this class only stores it.
        /// </summary>
        private bool                m_ownedBySystemStateForm = false;
        #endregion Private Data

        #region Events

        #region Form Events
        /// <summary>
        /// Starts polling and puts the form into a three-tick countdown, so no icon is clickable
        /// until the first status read has run.
        /// </summary>
        private void FunctionalTest_Form_Load(object sender, EventArgs e)
        {
            this.SuspendLayout();
            this.Location = m_screenLocation;

            UpdateFunctionalTest_timer.Enabled = true;

            // SetAllEnables never touches OpenCover, so it stays off until UpdateAllData reads
            // GetSystemCoverOpenAllowed.
            OpenCover_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 3;
            SetAllEnables(false);
            Stop_iconClickable_UC.Visible = true;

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

        /// <summary>
        /// The timer is stopped first so that no tick touches the controls while or after they are
        /// disposed.
        /// </summary>
        public void CloseOutForm()
        {
            UpdateFunctionalTest_timer.Enabled = false;

            Close();
            Dispose();
        }

        /// <summary>
        /// In dictate mode each icon needs both the enabled argument and its own system permission.
        /// If function tests are not allowed, only the panel is disabled and the icon states are
        /// left as they were. Outside dictate mode the cover state decides: open or opening
        /// disables every motor icon, closed without mech prep lets all icons follow the argument,
        /// and any other state leaves them unchanged. Stop is set true in every branch that sets
        /// icons, even during a countdown.
        /// </summary>
        void SetAllEnables(bool enabled)
        {
            if (m_EZPstatus.GetDictateMode())
            {
                bool functionTestAllowed = m_EZPstatus.GetSystemFunctionTestAllowed();
                if (FunctionTest_panel.Enabled != functionTestAllowed)
                    FunctionTest_panel.Enabled = functionTestAllowed;

                // Keeps the network test icon off while a test is still pending.
                NetTest_iconClickable_UC.Enabled = !m_netTestActive;

                if (functionTestAllowed)
                {
                    CarriageHome_iconClickable_UC.Enabled = enabled ? m_EZPstatus.GetSystemCarriageHomeAllowed() : false;
                    CoolingFanPower_iconClickable_UC.Enabled = enabled ? m_EZPstatus.GetSystemFanUseAllowed() : false;
                    CutterPower_iconClickable_UC.Enabled = enabled ? m_EZPstatus.GetSystemCutterUseAllowed() : false;
                    CutterPickup_iconClickable_UC.Enabled = enabled ? m_EZPstatus.GetSystemCutterPickupTestAllowed() : false;
                    PaperAdvance_iconClickable_UC.Enabled = enabled ? m_EZPstatus.GetSystemPaperAdvanceAllowed() : false;
                    PaperSolenoid_iconClickable_UC.Enabled = enabled ? m_EZPstatus.GetSystemPaperSolenoidAllowed() : false;
                    TableUp_iconClickable_UC.Enabled = enabled ? m_EZPstatus.GetSystemTableMoveUpAllowed() : false;
                    TableDown_iconClickable_UC.Enabled = enabled ? m_EZPstatus.GetSystemTableMoveDownAllowed() : false;
                    VacuumPower_iconClickable_UC.Enabled = enabled ? m_EZPstatus.GetSystemVacuumUseAllowed() : false;
                    Stop_iconClickable_UC.Enabled = true;
                    return;
                }
            }
            else
            {
                // o CoverOpen means no motor (other than stop is allowed
                if (m_printerStatus.GetCoverOpen() ||
                    m_printerStatus.GetCoverOpening()) 
                {
                    CutterPower_iconClickable_UC.Enabled = false;
                    CutterPickup_iconClickable_UC.Enabled = false;
                    CarriageHome_iconClickable_UC.Enabled = false;
                    TableUp_iconClickable_UC.Enabled = false;
                    TableDown_iconClickable_UC.Enabled = false;
                    PaperAdvance_iconClickable_UC.Enabled = false;
                    PaperSolenoid_iconClickable_UC.Enabled = false;
                    // With the cover open only vacuum and fan stay usable, apart from Stop.
                    VacuumPower_iconClickable_UC.Enabled = enabled;
                    CoolingFanPower_iconClickable_UC.Enabled = enabled;
                    Stop_iconClickable_UC.Enabled = true;
                }
                // o CoverClosed means mostly everything allowed until mech prep happens
                else if (m_printerStatus.GetCoverClosed() &&
                         !m_EZPstatus.GetSystemBusyDoingMechPrep())
                {
                    CutterPower_iconClickable_UC.Enabled = enabled;
                    CutterPickup_iconClickable_UC.Enabled = enabled;
                    CarriageHome_iconClickable_UC.Enabled = enabled;
                    TableUp_iconClickable_UC.Enabled = enabled;
                    TableDown_iconClickable_UC.Enabled = enabled;
                    PaperAdvance_iconClickable_UC.Enabled = enabled;
                    PaperSolenoid_iconClickable_UC.Enabled = enabled;
                    VacuumPower_iconClickable_UC.Enabled = enabled;
                    CoolingFanPower_iconClickable_UC.Enabled = enabled;
                    Stop_iconClickable_UC.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Runs only once the countdown has expired. The argument m_iconReenableTimer &lt;= 0 is
        /// then true, and icons return to their permitted states.
        /// </summary>
        void UpdateAllData()
        {
            try
            {
                OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();

                SetAllEnables(m_iconReenableTimer<=0);
            }
            catch (Exception ex)
            {
                m_exceptionMessage = ex.ToString();
            }
        }
        #endregion Form Events

        #region Timer Events
        /// <summary>
        /// For a network test click the countdown starts at 5. The ticks at 5, 4, 3 and 2 only
        /// decrement it. At 1 the test runs synchronously inside this tick, the flag clears, and
        /// the count drops to 0, so the same tick calls UpdateAllData. The "Testing..." text is
        /// therefore shown for several ticks before the test call.
        /// </summary>
        private void UpdateFunctionalTest_timer_Tick(object sender, EventArgs e)
        {
            if (!m_timerTickActive)
            {
                m_timerTickActive = true;

                if (m_netTestActive && m_iconReenableTimer == 1)
                {
                    DoNetTest();
                    m_netTestActive = false;
                }

                if (m_iconReenableTimer >= 0)
                {
                    SetAllEnables(false);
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
        #endregion Timer Events

        #region UserControl Events

        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }

        /// <summary>
        /// Each command click follows the same pattern: disable the clicked icon, restart the
        /// countdown, then send the command. The next tick then disables the rest too.
        /// </summary>
        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            OpenCover_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 5;
            m_EZPstatus.CmdCoverOpen();
        }

        /// <summary>
        /// Stop uses a shorter countdown of three ticks instead of five.
        /// </summary>
        private void Stop_iconClickable_UC_Click(object sender, EventArgs e)
        {
            Stop_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 3;
            m_EZPstatus.CmdStopAllAction();
        }

        /// <summary>
        /// TableUp and TableDown send the same magnitude with opposite sign; only the sign selects
        /// the direction.
        /// </summary>
        private void TableUp_iconClickable_UC_Click(object sender, EventArgs e)
        {
            TableUp_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 5;
            m_EZPstatus.CmdTableMoveRelative(-500);
        }

        private void TableDown_iconClickable_UC_Click(object sender, EventArgs e)
        {
            TableDown_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 5;
            m_EZPstatus.CmdTableMoveRelative(500);
        }

        private void PaperAdvance_iconClickable_UC_Click(object sender, EventArgs e)
        {
            PaperAdvance_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 5;
            m_EZPstatus.CmdPaperAdvance(5000);
        }

        private void PaperSolenoid_iconClickable_UC_Click(object sender, EventArgs e)
        {
            PaperSolenoid_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 5;
            m_EZPstatus.CmdPaperWipeSolenoidActivate();
        }

        private void CarriageHome_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CarriageHome_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 5;
            m_EZPstatus.CmdCarriageHome();
        }

        private void CutterPickup_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CutterPickup_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 5;
            m_EZPstatus.CmdCutterPickUpTest();
        }

        private void CutterPower_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CutterPower_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 5;
            m_EZPstatus.CmdCutterPowerToggle();
        }

        private void VacuumPower_iconClickable_UC_Click(object sender, EventArgs e)
        {
            VacuumPower_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 5;
            m_EZPstatus.CmdVacuumPowerToggle();
        }

        private void CoolingFanPower_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CoolingFanPower_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 5;
            m_EZPstatus.CmdCoolingFanToggle();
        }

        /// <summary>
        /// Any exception leaves netTestResult false, so it shows as FAILED in pale violet-red;
        /// success shows Passed in pale green. The result is logged in both cases.
        /// </summary>
        void DoNetTest()
        {
            bool netTestResult = false;

            try
            {
                EZPrinterCE.NetTest nt = new EZPrinterCE.NetTest();
                netTestResult = nt.Test();
            }
            catch (Exception ex)
            {
                Log.Warn("NetTest_iconClickable_UC_Click Exception: " + ex.Message);
            }
            Log.Info("NetTest_iconClickable_UC_Click netTestResult: " + netTestResult);

            NetTest_iconClickable_UC.BackColor = netTestResult?Color.PaleGreen:Color.PaleVioletRed;
            NetTest_iconClickable_UC.Text = netTestResult ? "Passed" : "FAILED";
        }

        /// <summary>
        /// Only marks the test as pending with a yellow "Testing..." state; the tick handler runs
        /// the test when the countdown reaches 1.
        /// </summary>
        private void NetTest_iconClickable_UC_Click(object sender, EventArgs e)
        {
            NetTest_iconClickable_UC.Enabled = false;
            NetTest_iconClickable_UC.Text = "Testing...";
            NetTest_iconClickable_UC.BackColor = Color.Yellow;
            m_iconReenableTimer = 5;
            m_netTestActive = true;
        }

        /// <summary>
        /// Keeps a single credits form on EZPstatus, creating a new one only when none exists or
        /// the old one has been disposed. Either way the form receives focus, so repeated clicks
        /// bring it forward.
        /// </summary>
        private void CrayonCredits_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();

            if ((m_EZPstatus.m_creditInfo_Form == null)
            ||  m_EZPstatus.m_creditInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_creditInfo_Form = new CreditInformation_Form(m_EZPstatus);
                m_EZPstatus.m_creditInfo_Form.TopMost = false;

                // Centres the child over this form. With this form at (100,50) and 466x258, and a
                // child of 300x200, the child lands at (183,79).
                m_EZPstatus.m_creditInfo_Form.Location = new Point(
                    this.Location.X + (this.Size.Width - m_EZPstatus.m_creditInfo_Form.Size.Width) / 2,
                    this.Location.Y + (this.Size.Height - m_EZPstatus.m_creditInfo_Form.Size.Height) / 2);
                m_EZPstatus.m_creditInfo_Form.Owner = this;
                m_EZPstatus.m_creditInfo_Form.OwnedBySystemStateForm = true;
                m_EZPstatus.m_creditInfo_Form.Show();
            }
            m_EZPstatus.m_creditInfo_Form.Focus();
            this.ResumeLayout();
        }
        
        /// <summary>
        /// Uses the same reuse-or-recreate pattern as Credits, but the form is placed under the MDI
        /// parent from EZPGUI_MDIContainer instead of being owned by this form, and it is not
        /// positioned.
        /// </summary>
        private void MoreInfo_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();

            if ((m_EZPstatus.m_functionalTest2_Form == null)
            || m_EZPstatus.m_functionalTest2_Form.IsDisposed)
            {
                m_EZPstatus.m_functionalTest2_Form = new FunctionalTest2_Form(m_EZPstatus);
                m_EZPstatus.m_functionalTest2_Form.TopMost = false;

                m_EZPstatus.m_functionalTest2_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_functionalTest2_Form.OwnedBySystemStateForm = true;
                m_EZPstatus.m_functionalTest2_Form.Show();
            }

            m_EZPstatus.m_functionalTest2_Form.Focus();
            this.ResumeLayout();
        }
        #endregion UserControl Events

        #endregion Events
    }
}
