/*
 * Full-screen status shown during a diagnostic session. It picks an icon and explanation from the
 * communication state, simulation mode and remote-command lockout, and lists the cover, service
 * mode and GUI lockout. Load fills the screen once, then starts a 250 ms timer. Each tick asks the
 * printer status for dirty data with the form's own count and refreshes the screen only when that
 * call reports a change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// Status screen for Diagnostic_st: the printer is under a diagnostic session. Nothing calls
    /// an update on this form, so its own timer follows the printer status until it is closed.
    /// </summary>
    public partial class DiagnosticState_Form : Form
    {
        private EZPstatus m_EZPstatus;
        private PrinterStatus m_printerStatus;
        /// <summary>
        /// Passed by reference to m_printerStatus.GetDirtyData on every tick; that call decides
        /// from it whether the screen needs refreshing. Starts at 0.
        /// </summary>
        private uint m_printerStatusDirtyDataCount;
        /// <summary>
        /// Re-entrancy guard, so a tick that arrives while another tick is still running does
        /// nothing.
        /// </summary>
        private bool m_timerTickActive;
        /// <summary>
        /// Last text written to Explanation_label. It starts null, so the first UpdateAllData
        /// always writes the label.
        /// </summary>
        private string m_explanationText;

        // -----------------------------------------------------------------------
        // Constructors
        // -----------------------------------------------------------------------
        public DiagnosticState_Form(EZPstatus EZPstatus    // Overall status of the printer
                                    )
        {
            InitializeComponent();
            m_EZPstatus = EZPstatus;
            // Fetched once and kept, so every tick reads the same status object.
            m_printerStatus = m_EZPstatus.GetPrinterStatus();
            base.Size = m_EZPstatus.GetPrimaryScreenSize();     // Full-size on the screen we're running on
        }

        private void DiagnosticState_Form_Load(object sender, System.EventArgs e)
        {
            // Fills the screen before the timer starts, because ticks refresh only when dirty data
            // is reported.
            UpdateAllData();
            DiagnosticUpdate_timer.Enabled = true;
        }

        // -----------------------------------------------------------------------
        // CloseOutForm - Get ready to destroy parent menu
        // -----------------------------------------------------------------------
        public void CloseOutForm()
        {
            // The timer is stopped before closing so no tick updates a form being torn down.
            DiagnosticUpdate_timer.Enabled = false;
            this.Close();
            base.Dispose();
        }

        private void UpdateAllData()
        {
            string explanation;
            ReadyStatus_48x48_UC.ReadyStatus_t readyStatus_icon;
            // Checks run in priority order. A lost connection wins unless simulation mode is on,
            // the remote-command lockout comes next, and otherwise the printer is shown as not
            // ready.
            if (m_printerStatus.GetSSIctrlCommState() != PrinterStatus.CommState_t.Connected && !m_EZPstatus.GetSimulationMode())
            {
                readyStatus_icon = ReadyStatus_48x48_UC.ReadyStatus_t.NotConnectedIcon;
                explanation = m_printerStatus.GetSSIctrlCommText();
            }
            else if (m_printerStatus.GetRemoteCommandsLockoutActive())
            {
                readyStatus_icon = ReadyStatus_48x48_UC.ReadyStatus_t.BusyIcon;
                explanation = "A diagnostic session is running; the printer accepts commands only from the service tool.";
            }
            else
            {
                readyStatus_icon = ReadyStatus_48x48_UC.ReadyStatus_t.NotReadyIcon;
                explanation = "The printer is in diagnostic mode. Printing resumes when the printer leaves it.";
            }
            // The icon and the explanation are set only when they differ, so a refresh with the
            // same result leaves those controls untouched.
            if (DiagState_readyStatus_48x48_UC.ReadyStatus != readyStatus_icon)
            {
                DiagState_readyStatus_48x48_UC.ReadyStatus = readyStatus_icon;
            }
            if (m_explanationText != explanation)
            {
                m_explanationText = Explanation_label.Text = explanation;
            }
            // The details are rebuilt on every refresh, unlike the icon and explanation above.
            Details_label.Text = String.Format("Cover: {0}\nService mode: {1}\nGUI lockout: {2}",
                                               m_printerStatus.GetCoverState(),
                                               m_printerStatus.GetServiceMode() ? "on" : "off",
                                               m_printerStatus.GetGUILockoutState());
        }

        private void DiagnosticUpdate_timer_Tick(object sender, System.EventArgs e)
        {
            // A tick that fires after disposal only stops the timer and reads no status.
            if (this.IsDisposed)
            {
                DiagnosticUpdate_timer.Enabled = false;
            }
            else if (!m_timerTickActive)
            {
                m_timerTickActive = true;
                if (m_printerStatus.GetDirtyData(ref m_printerStatusDirtyDataCount))
                {
                    UpdateAllData();
                }
                m_timerTickActive = false;
            }
        }
    }
}
