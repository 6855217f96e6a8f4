/*
 * A form for one printhead, build or support, that shows its state, the result of each volume's
 * calibration, the attempt counts and the chip weight indices, and sends verify or stop commands
 * through m_EZPstatus. A UI timer polls the JetDevices dirty-data queries and refreshes the whole
 * form through UpdateAllData only when they report a change or a post-click countdown runs out.
 * The countdown keeps a just-clicked verify button disabled for a few ticks. Hibernating stops the
 * timer, and waking reselects the jet and refreshes before the form is raised.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// Shows a printhead's low and high volume calibration results and starts their chip weight
    /// verifications. It is hidden and shown through SetHibernate rather than closed.
    /// </summary>
    public partial class PrintheadVerification_Form : Form
    {
        EZPstatus m_EZPstatus;
        JetDevices m_jetDevices;
        /// <summary>
        /// Starts as the build jet, and SetFormForSelectedJet keeps the current value when it is
        /// given any kind other than build or support.
        /// </summary>
        JetKind_t m_whichJet = JetKind_t.JetBld;
        /// <summary>
        /// Set while a tick is being handled; a tick that arrives while it is set only bumps
        /// m_updateTimerMultipleHitCount.
        /// </summary>
        bool m_timerTickActive;
        uint m_updateTimerMultipleHitCount;
        /// <summary>
        /// This counter and the next are passed by reference to the two JetDevices dirty-data
        /// queries, which keep their per-caller state in them between ticks.
        /// </summary>
        uint m_jetDirtyDataCount;
        uint m_jetCalDirtyDataCount;
        /// <summary>
        /// Ticks left before the verify buttons take their Enabled state from status again. A click
        /// sets 3, the ticks take it to 2, 1 and then 0, which forces a refresh; the next tick
        /// leaves it at -1, where it stays.
        /// </summary>
        int m_reenableTimer;
        bool m_ownedBySystemStateForm;
        bool m_hibernating;

        public PrintheadVerification_Form(EZPstatus EZPstatus, JetKind_t whichJet)
        {
            InitializeComponent();

            m_EZPstatus = EZPstatus;
            m_jetDevices = m_EZPstatus.GetJetDevices();
            SetFormForSelectedJet(whichJet);

            Point screenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size screenSize = m_EZPstatus.GetPrimaryScreenSize();
            // Centres the form on the primary screen; a 400x300 form on an 800x480 screen at (0,0)
            // lands at (200,90).
            Location = new Point(screenLocation.X + (screenSize.Width - Width) / 2, screenLocation.Y + (screenSize.Height - Height) / 2);
        }

        private void PrintheadVerification_Form_Load(object sender, EventArgs e)
        {
            SuspendLayout();
            Jet_PrintheadStatusIcon48x48_UC.SetBackColor = BackColor;

            // The stop icon takes the place of the first action while a jet action runs.
            JetActionStop_iconClickable_UC.BringToFront();

            // The first refresh runs before the timer starts, so the form never shows empty
            // labels.
            UpdateAllData();
            ResumeLayout();

            PrintheadVerificationUpdate_timer.Enabled = true;
        }

        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        public bool GetHibernate()
        {
            return m_hibernating;
        }

        /// <summary>
        /// Hides the form and stops its timer instead of closing it. Waking it shows the given
        /// jet.
        /// </summary>
        public void SetHibernate(bool hibernate, JetKind_t whichJet)
        {
            m_hibernating = hibernate;
            // Visibility and polling both follow the flag, so a hibernating form does no work.
            Visible = !m_hibernating;
            PrintheadVerificationUpdate_timer.Enabled = !m_hibernating;
            if (!m_hibernating)
            {
                // The jet is reselected before the refresh, so the labels and icons belong to the
                // jet being woken for.
                SetFormForSelectedJet(whichJet);
                UpdateAllData();
                SendToBack();   // Mono raises an MDI child only when its place in the list changes
                BringToFront();
            }
        }

        public void CloseOutForm()
        {
            // Closing only hibernates and keeps the current jet.
            SetHibernate(true, m_whichJet);
        }

        /// <summary>
        /// Only the build and the support jet can be verified; any other kind keeps the jet shown.
        /// </summary>
        private void SetFormForSelectedJet(JetKind_t whichJet)
        {
            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    m_whichJet = whichJet;
                    JetName_label.Text = "Build printhead";
                    Jet_PrintheadStatusIcon48x48_UC.MaterialKind = MaterialKind_t.BuildMaterial;
                    VerifyLowVol_iconClickable_UC.EnabledImage = Properties.Resources.Printhead_BluCalChipLow_48X48;
                    VerifyHighVol_iconClickable_UC.EnabledImage = Properties.Resources.Printhead_BluCalChipHi_48X48;
                    break;
                case JetKind_t.JetSpt:
                    m_whichJet = whichJet;
                    JetName_label.Text = "Support printhead";
                    Jet_PrintheadStatusIcon48x48_UC.MaterialKind = MaterialKind_t.SupportMaterial;
                    VerifyLowVol_iconClickable_UC.EnabledImage = Properties.Resources.Printhead_RedCalChipLow_48X48;
                    VerifyHighVol_iconClickable_UC.EnabledImage = Properties.Resources.Printhead_RedCalChipHi_48X48;
                    break;
            }
        }

        /// <summary>
        /// Any calibration state not listed here shows as "unknown".
        /// </summary>
        private static string CalStateText(JetDevices.JetCalState_t calState)
        {
            switch (calState)
            {
                case JetDevices.JetCalState_t.JCS_Inprogress: return "in progress";
                case JetDevices.JetCalState_t.JCS_Passed: return "passed";
                case JetDevices.JetCalState_t.JCS_Failed: return "failed";
                case JetDevices.JetCalState_t.JCS_Expired: return "expired";
                case JetDevices.JetCalState_t.JCS_Skipped: return "skipped";
                case JetDevices.JetCalState_t.JCS_NotRequired: return "not required";
                case JetDevices.JetCalState_t.JCS_Terminated: return "terminated";
                case JetDevices.JetCalState_t.JCS_Aborted: return "aborted";
                default: return "unknown";
            }
        }

        public void UpdateAllData()
        {
            SuspendLayout();

            // Support picks SupportJet, and every other kind reads BuildJet.
            JetDevices.JetDeviceDescriptor jet = (m_whichJet == JetKind_t.JetSpt) ? m_jetDevices.SupportJet : m_jetDevices.BuildJet;

            JetDevices.JetState_t jetState = m_jetDevices.GetJetState(m_whichJet);
            Jet_PrintheadStatusIcon48x48_UC.SetPrintheadStatus(jetState, m_jetDevices.GetJetTest(m_whichJet));
            Jet_PrintheadStatusIcon48x48_UC.BlinkActive = m_jetDevices.GetJetPrepActive(m_whichJet);

            JetDevices.JetCalState_t lowVol = jet.GetCalStateLowVol();
            JetDevices.JetCalState_t highVol = jet.GetCalStateHighVol();
            CalStateLowVol_label.Text = "Low volume: " + CalStateText(lowVol);
            CalStateHighVol_label.Text = "High volume: " + CalStateText(highVol);
            CalAttempts_label.Text = String.Format("Attempts: {0} low, {1} high", m_jetDevices.GetCalAttemptsLowVol(m_whichJet), m_jetDevices.GetCalAttemptsHighVol(m_whichJet));
            ChipWeightIndex_label.Text = String.Format("Chip weight index: {0} low, {1} high", jet.GetnominalLoVolChipWeightAdjustIndex(), jet.GetnominalHiVolChipWeightAdjustIndex());

            // The checks run in priority order: in progress beats failed, and failed beats passed.
            // "Printhead verified" needs both volumes passed; low passed with high expired falls
            // through to the prompt.
            if ((lowVol == JetDevices.JetCalState_t.JCS_Inprogress) || (highVol == JetDevices.JetCalState_t.JCS_Inprogress))
                VerifyExplanation_label.Text = "Verification in progress, please wait...";
            else if ((lowVol == JetDevices.JetCalState_t.JCS_Failed) || (highVol == JetDevices.JetCalState_t.JCS_Failed))
                VerifyExplanation_label.Text = "Verification failed, calibrate the printhead.";
            else if ((lowVol == JetDevices.JetCalState_t.JCS_Passed) && (highVol == JetDevices.JetCalState_t.JCS_Passed))
                VerifyExplanation_label.Text = "Printhead verified.";
            else
                VerifyExplanation_label.Text = "Verify the chip weight of the low or high volume.";

            // While the countdown is above zero, the buttons stay as the click left them, so
            // status cannot re-enable them at once.
            if (m_reenableTimer <= 0)
            {
                VerifyLowVol_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetVerifyChipLowVolAllowed();
                VerifyHighVol_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetVerifyChipHighVolAllowed();
            }

            bool allowStop = m_EZPstatus.GetSystemStopJetActivityAllowed();
            // Visibility is assigned only when it differs, but Enabled is set on every refresh,
            // which also undoes the disabling done by a stop click.
            if (JetActionStop_iconClickable_UC.Visible != allowStop)
            {
                JetActionStop_iconClickable_UC.Visible = allowStop;
            }
            JetActionStop_iconClickable_UC.Enabled = allowStop;

            ResumeLayout();
        }

        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }

        private void VerifyLowVol_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Disabling first and starting the countdown stops a second click from sending the
            // command again before status has been reread.
            VerifyLowVol_iconClickable_UC.Enabled = false;
            m_reenableTimer = 3;

            // The support jet gets the support command, and any other jet gets the build one.
            if (m_whichJet == JetKind_t.JetSpt)
                m_EZPstatus.CmdJetVerifyLowVolumeSupport();
            else
                m_EZPstatus.CmdJetVerifyLowVolumeBuild();
        }

        private void VerifyHighVol_iconClickable_UC_Click(object sender, EventArgs e)
        {
            VerifyHighVol_iconClickable_UC.Enabled = false;
            m_reenableTimer = 3;

            if (m_whichJet == JetKind_t.JetSpt)
                m_EZPstatus.CmdJetVerifyHighVolumeSupport();
            else
                m_EZPstatus.CmdJetVerifyHighVolumeBuild();
        }

        private void JetActionStop_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Stays disabled until the next UpdateAllData sets it from
            // GetSystemStopJetActivityAllowed.
            JetActionStop_iconClickable_UC.Enabled = false;

            m_EZPstatus.CmdJetStop();
        }

        private void PrintheadVerificationUpdate_timer_Tick(object sender, EventArgs e)
        {
            // A tick that reaches a disposed form turns the timer off instead of touching its
            // controls.
            if (IsDisposed)
            {
                PrintheadVerificationUpdate_timer.Enabled = false;
                return;
            }

            if (!m_timerTickActive)
            {
                m_timerTickActive = true;

                // The countdown never goes below -1, so the == 0 case fires once per click.
                if (m_reenableTimer >= 0)
                {
                    m_reenableTimer--;
                }

                // The single | makes both dirty-data queries run and update their counters even
                // when the first one reports a change. The || means that on the tick the countdown
                // reaches zero, neither query runs.
                if ((m_reenableTimer == 0) || m_jetDevices.GetDirtyData(ref m_jetDirtyDataCount) | m_jetDevices.GetDirtyDataJetCalJetMemory(ref m_jetCalDirtyDataCount))
                {
                    UpdateAllData();
                }

                m_timerTickActive = false;
            }
            else
            {
                // Counts ticks that were skipped because a tick was already being handled.
                m_updateTimerMultipleHitCount++;
            }
        }
    }
}
