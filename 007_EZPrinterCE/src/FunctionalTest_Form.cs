/*
 * A utility window that sends single hardware commands through EZPstatus and keeps each command
 * icon enabled or disabled from printer and system status. Everything after the load step is
 * driven by UpdateFunctionalTest_timer, which ticks every 200 ms. A click disables its own icon,
 * sends its command and sets m_iconReenableTimer to a tick countdown. Each tick counts that value
 * down, holding the command icons disabled while it runs. Once it reaches zero, UpdateAllData
 * re-enables icons from the permission flags. The constructor only computes the centred location;
 * Load applies it and starts the timer, and CloseOutForm stops the timer before the form is closed
 * and disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    public partial class FunctionalTest_Form : Form
    {
        // Members that hold data about the PC plus Controller that we are connected to for the functions we are using them for
        private EZPstatus m_EZPstatus;
        /// <summary>
        /// Printer status obtained once from m_EZPstatus in the constructor; SetAllEnables reads
        /// cover state from it when dictate mode is off.
        /// </summary>
        private PrinterStatus m_printerStatus;

        // Status Data
        protected static readonly Logger Log = Logger.GetLogger();

        // Exceptions and Status Flags
        private Point m_screenLocation;
        /// <summary>
        /// Set for the duration of a tick handler; a tick entered while it is still set does no
        /// work and is only counted in m_updateTimerMultipleHitCount.
        /// </summary>
        private bool m_timerTickActive;
        /// <summary>
        /// Set by the NetTest click; the tick handler runs the test when the countdown reaches 1
        /// and then clears this flag.
        /// </summary>
        private bool m_netTestActive;
        private uint m_updateTimerMultipleHitCount;
        /// <summary>
        /// Countdown in timer ticks. While it is 0 or more, each tick disables icons and decrements
        /// it. Once it is at 0 or below, icons are enabled from status. Below 0 the tick only
        /// refreshes.
        /// </summary>
        private int m_iconReenableTimer;
        /// <summary>
        /// Holds the text of the last exception caught in UpdateAllData; only written in this code.
        /// </summary>
        private string m_exceptionMessage;
        /// <summary>
        /// Stored and returned by the OwnedBySystemStateForm property; nothing else in this code
        /// reads it.
        /// </summary>
        private bool m_ownedBySystemStateForm;

        public FunctionalTest_Form(EZPstatus EZPstatus)
        {
            m_EZPstatus = EZPstatus;
            // Fetched before InitializeComponent, so the status object is available when handlers
            // and SetAllEnables first run.
            m_printerStatus = m_EZPstatus.GetPrinterStatus();
            
            InitializeComponent();

            // Center this form on the primary screen
            Point primLocation = m_EZPstatus.GetPrimaryScreenLocation();

            Size printScrnSize = m_EZPstatus.GetPrimaryScreenSize();

            // Centres the form on the primary screen, offset by that screen's origin; e.g. origin
            // (0,0), screen width 800, form width 460 gives X = (800 - 460) / 2 = 170. Width and
            // Height are read after InitializeComponent has sized the form.
            m_screenLocation = new Point((primLocation.X + (printScrnSize.Width - this.Width) / 2), primLocation.Y + (printScrnSize.Height - this.Height) / 2);
        }

        //-------------------------------------------------------------------------------
        private void FunctionalTest_Form_Load(object sender, EventArgs e)
        {
            this.SuspendLayout();

            // Applies the location computed in the constructor.
            Location = m_screenLocation;
            
            // Starts the 200 ms polling loop that drives all later enabling.
            UpdateFunctionalTest_timer.Enabled = true;
            
            // Disable certain things on startup
            OpenCover_iconClickable_UC.Enabled = false;
            // Holds every command icon disabled for the first three ticks, about 0.6 s, before
            // status decides what is allowed.
            m_iconReenableTimer = 3;
            SetAllEnables(false);

            // Stop is hidden at startup and nothing in this code makes it visible again, although
            // SetAllEnables still sets its Enabled state.
            Stop_iconClickable_UC.Visible = false;

            this.ResumeLayout( );
        }


        //-------------------------------------------------------------------------------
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

        //-------------------------------------------------------------------------------
        public void CloseOutForm( )
        {
            UpdateFunctionalTest_timer.Enabled = false;

            this.Close( );

            this.Dispose( );
        }


        //-------------------------------------------------------------------------------
        private void SetAllEnables(bool enabled)
        {
            // In dictate mode each icon follows its own permission from m_EZPstatus; otherwise the
            // cover state from m_printerStatus decides.
            if (m_EZPstatus.GetDictateMode())
            {
                // When function tests are not allowed, the panel and all icons inside it are
                // disabled and the individual icons are left unchanged. Stop, OpenCover and Done
                // sit on the form rather than the panel, so they are not affected.
                bool newEnableState = m_EZPstatus.GetSystemFunctionTestAllowed();
                if (FunctionTest_panel.Enabled != newEnableState)
                {
                    FunctionTest_panel.Enabled = newEnableState;
                }
                
                // NetTest stays disabled while a requested net test has not yet run.
                NetTest_iconClickable_UC.Enabled = !m_netTestActive;

                if (newEnableState)
                {
                    // An icon is enabled only when the countdown has finished (enabled is true)
                    // and its specific permission is granted.
                    CarriageHome_iconClickable_UC.Enabled = enabled ? m_EZPstatus.GetSystemCarriageHomeAllowed( ) : false;
                    CarriagePark_iconClickable_UC.Enabled = enabled ? m_EZPstatus.GetSystemCarriageParkAllowed( ) : false;
                    CoolingFanPower_iconClickable_UC.Enabled = enabled ? m_EZPstatus.GetSystemFanUseAllowed( ) : false;
                    CutterPower_iconClickable_UC.Enabled = enabled ? m_EZPstatus.GetSystemCutterUseAllowed( ) : false;
                    CutterPickup_iconClickable_UC.Enabled = enabled ? m_EZPstatus.GetSystemCutterPickupTestAllowed() : false;
                    PaperAdvance_iconClickable_UC.Enabled = enabled ? m_EZPstatus.GetSystemPaperAdvanceAllowed() : false;
                    PaperSolenoid_iconClickable_UC.Enabled = enabled ? m_EZPstatus.GetSystemPaperSolenoidAllowed( ) : false;

                    TableUp_iconClickable_UC.Enabled = enabled ? m_EZPstatus.GetSystemTableMoveUpAllowed( ) : false;
                    TableDown_iconClickable_UC.Enabled = enabled ? m_EZPstatus.GetSystemTableMoveDownAllowed( ) : false;
                    VacuumPower_iconClickable_UC.Enabled = enabled ? m_EZPstatus.GetSystemVacuumUseAllowed( ) : false;
                    Stop_iconClickable_UC.Enabled = true;
                }
            }
            else
            {
                // With the cover open or opening, every motion and cutter command is forced off;
                // only vacuum and cooling fan follow the enabled argument.
                if (m_printerStatus.GetCoverOpen() || m_printerStatus.GetCoverOpening())
	            {
                    CutterPower_iconClickable_UC.Enabled = false;
                    CutterPickup_iconClickable_UC.Enabled = false;
                    CarriageHome_iconClickable_UC.Enabled = false;
                    CarriagePark_iconClickable_UC.Enabled = false;

                    TableUp_iconClickable_UC.Enabled = false;
                    TableDown_iconClickable_UC.Enabled = false;
                    PaperAdvance_iconClickable_UC.Enabled = false;
                    PaperSolenoid_iconClickable_UC.Enabled = false;
                    VacuumPower_iconClickable_UC.Enabled = enabled;
                    CoolingFanPower_iconClickable_UC.Enabled = enabled;

                    Stop_iconClickable_UC.Enabled = true;
                }
                else if ( m_printerStatus.GetCoverClosed() && !m_EZPstatus.GetSystemBusyDoingMechPrep() )
                {
                    CutterPower_iconClickable_UC.Enabled = enabled;
                    CutterPickup_iconClickable_UC.Enabled = enabled;
                    CarriageHome_iconClickable_UC.Enabled = enabled;
                    CarriagePark_iconClickable_UC.Enabled = enabled;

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

        //-------------------------------------------------------------------------------
        private void UpdateAllData ( )
        {
            try
            {
                // OpenCover follows its permission on every refresh, independent of the countdown.
                OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed( );

                // Passes true only once the countdown is at 0 or below, so icons come back after a
                // click's countdown has run out.
                SetAllEnables((m_iconReenableTimer <= 0));
               
            }
            catch ( Exception e )
            {
                // Catching here keeps an exception from a status query from escaping the timer
                // tick. The rest of this refresh is skipped, and the next tick tries again.
                m_exceptionMessage = e.ToString();
            }
        }

        //-------------------------------------------------------------------------------
        private void UpdateFunctionalTest_timer_Tick(object sender, EventArgs e)
        {
            if (!m_timerTickActive)
            {
                m_timerTickActive = true;

                if (m_netTestActive)
                {
                    // The test runs on the tick where the countdown is 1; after a click sets 5,
                    // that is the fifth tick, about 0.8 s later. It runs synchronously inside the
                    // tick, so the form does not respond until it returns.
                    if (m_iconReenableTimer == 1)
                    {
                        DoNetTest();                            // This will take 3-4 seconds to complete
                        m_netTestActive = false;
                    }
                }

                // If less than 0 do not disable & re-enable any buttons like in SetAllEnables( )
                if (m_iconReenableTimer >= 0)
                {
                    // Trace after a click sets 5: ticks one to five disable icons and count 5 down
                    // to 0. The fifth tick then calls UpdateAllData with enabled true. The sixth
                    // tick takes the count to -1, and later ticks only refresh.
                    SetAllEnables(false);
                    m_iconReenableTimer--;
                }

                if ( m_iconReenableTimer <= 0 )
                {
                    UpdateAllData();
                }

                m_timerTickActive = false;
            }
            else
            {
                 m_updateTimerMultipleHitCount++ ; 
            }
        }

        //-------------------------------------------------------------------------------
        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Stops the timer, closes and disposes this form.
            CloseOutForm();
        }

        //-------------------------------------------------------------------------------
        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Disabling the icon at once blocks repeat clicks until the countdown has run and
            // status re-enables it.
            OpenCover_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 5;

            // Sends the command after the countdown is set, so the next tick already holds the
            // icons disabled.
            m_EZPstatus.CmdCoverOpen();
        }

        //-------------------------------------------------------------------------------
        private void Stop_iconClickable_UC_Click( object sender, EventArgs e )
        {
            Stop_iconClickable_UC.Enabled = false;
            // Stop uses a shorter countdown of three ticks instead of five.
            m_iconReenableTimer = 3;

            m_EZPstatus.CmdStopAllAction();
        }


        //-------------------------------------------------------------------------------
        private void TableUp_iconClickable_UC_Click( object sender, EventArgs e )
        {
            TableUp_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 5;

            // Up and down use the same magnitude with opposite signs: -500 for up, +500 for down.
            m_EZPstatus.CmdTableMoveRelative(-500);
        }

        //-------------------------------------------------------------------------------
        private void TableDown_iconClickable_UC_Click( object sender, EventArgs e )
        {
            TableDown_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 5;

            m_EZPstatus.CmdTableMoveRelative(500);
        }

        //-------------------------------------------------------------------------------
        private void PaperAdvance_iconClickable_UC_Click( object sender, EventArgs e )
        {
            PaperAdvance_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 5;

            m_EZPstatus.CmdPaperAdvance( 5000 );
        }

        //-------------------------------------------------------------------------------
        private void PaperSolenoid_iconClickable_UC_Click( object sender, EventArgs e )
        {
            PaperSolenoid_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 5;

            m_EZPstatus.CmdPaperWipeSolenoidActivate();
        }

        //-------------------------------------------------------------------------------
        private void CarriagePark_iconClickable_UC_Click( object sender, EventArgs e )
        {
            CarriagePark_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 5;

            m_EZPstatus.CmdCarriagePark();
        }

        //-------------------------------------------------------------------------------
        private void CarriageHome_iconClickable_UC_Click( object sender, EventArgs e )
        {
            CarriageHome_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 5;

            m_EZPstatus.CmdCarriageHome();
        }

        //-------------------------------------------------------------------------------
        private void CutterPickup_iconClickable_UC_Click( object sender, EventArgs e )
        {
            CutterPickup_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 5;

            m_EZPstatus.CmdCutterPickUpTest();
        }

        //-------------------------------------------------------------------------------
        private void CutterPower_iconClickable_UC_Click( object sender, EventArgs e )
        {
            CutterPower_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 5;

            m_EZPstatus.CmdCutterPowerToggle();
        }

        //-------------------------------------------------------------------------------
        private void VacuumPower_iconClickable_UC_Click( object sender, EventArgs e )
        {
            VacuumPower_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 5;

            m_EZPstatus.CmdVacuumPowerToggle();
        }

        //-------------------------------------------------------------------------------
        private void CoolingFanPower_iconClickable_UC_Click( object sender, EventArgs e )
        {
            CoolingFanPower_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 5;

            m_EZPstatus.CmdCoolingFanToggle();
        }

        private void DoNetTest()
        {
            // Starts as false, so an exception thrown by the test is reported as FAILED.
            bool netTestResult = false;
            try
            {
                NetTest netTest = new NetTest();
                netTestResult = netTest.Test();
            }
            catch (Exception exp)
            {
                Log.Warn("NetTest_iconClickable_UC_Click Exception: " + exp.Message);
            }
            Log.Info("NetTest_iconClickable_UC_Click netTestResult: " + netTestResult.ToString());
            // The colour and text show the result on the icon until the next test is requested.
            NetTest_iconClickable_UC.BackColor = netTestResult ? Color.PaleGreen : Color.PaleVioletRed;
            NetTest_iconClickable_UC.Text = netTestResult ? "Passed" : "FAILED";
        }

        private void NetTest_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // The click does not run the test; it shows a pending state and lets the timer run it
            // a few ticks later.
            NetTest_iconClickable_UC.Enabled = false;
            NetTest_iconClickable_UC.Text = "Testing...";
            NetTest_iconClickable_UC.BackColor = Color.Yellow;
            m_iconReenableTimer = 5;
            m_netTestActive = true;
        }

        private void MoreInfo_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            // Only one second test form is kept, in m_EZPstatus.m_functionalTest2_Form. A new one
            // is created if none exists or the previous one was disposed; otherwise the existing
            // one is just brought forward.
            if ( m_EZPstatus.m_functionalTest2_Form == null ||
                 m_EZPstatus.m_functionalTest2_Form.IsDisposed )
            {
                m_EZPstatus.m_functionalTest2_Form = new FunctionalTest2_Form( m_EZPstatus );
                m_EZPstatus.m_functionalTest2_Form.TopMost = false;
                // Makes the new form a child of the application's MDI container.
                m_EZPstatus.m_functionalTest2_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent( );                // Automatically gives this form the Parent Forms handle
                m_EZPstatus.m_functionalTest2_Form.StartPosition = FormStartPosition.Manual;
                m_EZPstatus.m_functionalTest2_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                // The offset is computed from the size of the form held in
                // m_EZPstatus.m_functionalTest_Form, plus 15 pixels down. If that form is the same
                // size as this one, the new form opens at this form's X and 15 pixels below its Y.
                m_EZPstatus.m_functionalTest2_Form.Location = new Point(
                    this.Location.X + (this.Size.Width - m_EZPstatus.m_functionalTest_Form.Size.Width) / 2,
                    this.Location.Y + (this.Size.Height - m_EZPstatus.m_functionalTest_Form.Size.Height) / 2 + 15
                );
                m_EZPstatus.m_functionalTest2_Form.Show( );
            }

            // Place the newly opened form up front
            m_EZPstatus.m_functionalTest2_Form.Focus( );
            this.ResumeLayout();
        }
    }
}
