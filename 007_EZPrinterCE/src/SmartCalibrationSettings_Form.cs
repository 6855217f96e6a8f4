/*
 * Lets the user view and change how long a printhead calibration stays valid. The form reads the
 * interval from PrinterStatus, mirrors it in five radio buttons and sends a new one on Apply. Load
 * fills the controls once and starts a timer. Each tick refreshes through UpdateAllData when the
 * status reports dirty data, or when the three-tick countdown set by Apply reaches zero.
 * m_selectionTouched lets the buttons follow the printer until the user picks one, and
 * m_settingSelection keeps the form's own button changes from counting as a pick. Done goes
 * through CloseOutForm, which stops the timer, closes and disposes the form and clears its
 * reference in EZPstatus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// The SmartCal expiration interval: how long a printhead calibration stays valid. The chosen
    /// interval goes to the printer through CmdSetSmartCalTime; the printer's status reports it
    /// back.
    /// </summary>
    public partial class SmartCalibrationSettings_Form : Form
    {
        private EZPstatus m_EZPstatus;
        private PrinterStatus m_printerStatus;
        /// <summary>
        /// Passed by reference to GetDirtyData on every tick, so whatever that call stores here
        /// carries over from one tick to the next.
        /// </summary>
        private uint m_printerStatusDirtyDataCount;
        /// <summary>
        /// Set for the length of a tick, so a tick that arrives while an earlier one is still
        /// running does nothing.
        /// </summary>
        private bool m_timerTickActive;
        /// <summary>
        /// Countdown in timer ticks after Apply: 3 on a click, down by one per tick to 0 where a
        /// refresh is forced, then -1 at rest. Apply's enabled state is recomputed only while this
        /// is 0 or less.
        /// </summary>
        private int m_reenableTimer;
        private bool m_ownedBySystemStateForm;
        private PrinterStatus.SmartCalTimeIntervals_t m_currentInterval;
        // Until the user picks an interval the choice follows the printer's current one.
        private bool m_selectionTouched;
        /// <summary>
        /// True while the form checks a button itself, so the CheckedChanged that follows is not
        /// taken as the user's choice.
        /// </summary>
        private bool m_settingSelection;

        public SmartCalibrationSettings_Form(EZPstatus EZPstatus)
        {
            InitializeComponent();
            m_EZPstatus = EZPstatus;
            m_printerStatus = m_EZPstatus.GetPrinterStatus();

            // Centers the form on the primary screen: a screen 480 wide at X 0 and a form 348 wide
            // give X = (480 - 348) / 2 = 66.
            Point primaryScreenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size primaryScreenSize = m_EZPstatus.GetPrimaryScreenSize();
            this.Location = new Point(primaryScreenLocation.X + (primaryScreenSize.Width - this.Width) / 2, primaryScreenLocation.Y + (primaryScreenSize.Height - this.Height) / 2); // center form in primary screen
        }

        private void SmartCalibrationSettings_Form_Load(object sender, EventArgs e)
        {
            SuspendLayout();
            UpdateAllData();
            ResumeLayout();
            // The timer starts only after the first fill, so the first tick works on controls that
            // already show the printer's state.
            SmartCalUpdate_timer.Enabled = true;
        }

        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        public void CloseOutForm()
        {
            // The timer is stopped before closing so no tick updates a form being torn down.
            SmartCalUpdate_timer.Enabled = false;
            Close();
            base.Dispose();
            m_EZPstatus.m_smartCal_Form = null;
        }

        private RadioButton GetIntervalRadioButton(PrinterStatus.SmartCalTimeIntervals_t interval)
        {
            // ExpireTime_0 and any value not listed select Never_radioButton.
            switch (interval)
            {
                case PrinterStatus.SmartCalTimeIntervals_t.ExpireTime_36:  return Hours36_radioButton;
                case PrinterStatus.SmartCalTimeIntervals_t.ExpireTime_72:  return Hours72_radioButton;
                case PrinterStatus.SmartCalTimeIntervals_t.ExpireTime_96:  return Hours96_radioButton;
                case PrinterStatus.SmartCalTimeIntervals_t.ExpireTime_120: return Hours120_radioButton;
                case PrinterStatus.SmartCalTimeIntervals_t.ExpireTime_0:
                default:                                                   return Never_radioButton;
            }
        }

        private PrinterStatus.SmartCalTimeIntervals_t GetSelectedInterval()
        {
            // Checked in order; with no button checked the result is ExpireTime_0, the value Never
            // stands for, so this and GetIntervalRadioButton round-trip for every listed interval.
            if (Hours36_radioButton.Checked) return PrinterStatus.SmartCalTimeIntervals_t.ExpireTime_36;
            if (Hours72_radioButton.Checked) return PrinterStatus.SmartCalTimeIntervals_t.ExpireTime_72;
            if (Hours96_radioButton.Checked) return PrinterStatus.SmartCalTimeIntervals_t.ExpireTime_96;
            if (Hours120_radioButton.Checked) return PrinterStatus.SmartCalTimeIntervals_t.ExpireTime_120;
            return PrinterStatus.SmartCalTimeIntervals_t.ExpireTime_0;
        }

        private static string GetIntervalText(PrinterStatus.SmartCalTimeIntervals_t interval)
        {
            // Every interval but ExpireTime_0 is shown by its numeric enum value as an hour count,
            // so the text is right only while each value equals its hours; a value of 72 reads
            // "expires after 72 hours".
            return (interval == PrinterStatus.SmartCalTimeIntervals_t.ExpireTime_0)
                ? "never expires"
                : String.Format("expires after {0} hours", (int)interval);
        }

        public void UpdateAllData()
        {
            // Runs on load, on refresh ticks and after a user pick; the printer's interval is
            // reread each time.
            m_currentInterval = m_printerStatus.GetSmartCalExpInterval();
            if (!m_selectionTouched)
            {
                // Without this flag the programmatic check would raise CheckedChanged, mark the
                // selection as touched and stop the buttons following the printer.
                m_settingSelection = true;
                GetIntervalRadioButton(m_currentInterval).Checked = true;
                m_settingSelection = false;
            }
            CurrentInterval_label.Text = "Current setting: calibration " + GetIntervalText(m_currentInterval) + ".";
            // While a click countdown runs, Apply keeps the state the click gave it. Choosing the
            // interval already set leaves nothing to apply.
            if (m_reenableTimer <= 0)
            {
                Apply_iconClickable_UC.Enabled = (GetSelectedInterval() != m_currentInterval);
            }
        }

        private void Interval_radioButton_CheckedChanged(object sender, EventArgs e)
        {
            // m_printerStatus is still null while InitializeComponent runs in the constructor, so
            // events raised then are ignored. CheckedChanged also fires for the button losing its
            // check; only the newly checked one goes on, so a click refreshes once.
            if (m_printerStatus != null && !m_settingSelection && ((RadioButton)sender).Checked)
            {
                m_selectionTouched = true;
                UpdateAllData();
            }
        }

        private void Apply_iconClickable_UC_Click(object sender, EventArgs e)
        {
            PrinterStatus.SmartCalTimeIntervals_t selected = GetSelectedInterval();
            // Choosing the interval already set sends nothing.
            if (selected == m_currentInterval)
                return;
            // Apply stays disabled for three ticks, until the printer has had time to report the
            // new interval.
            m_reenableTimer = 3;
            Apply_iconClickable_UC.Enabled = false;
            // Cleared so the buttons follow the printer again; if it still reports the old
            // interval when the countdown ends, the buttons return to that one and Apply stays
            // disabled.
            m_selectionTouched = false;
            m_EZPstatus.CmdSetSmartCalTime(selected);
        }

        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }

        private void SmartCalUpdate_timer_Tick(object sender, EventArgs e)
        {
            // A tick arriving after disposal only stops the timer.
            if (this.IsDisposed)
            {
                SmartCalUpdate_timer.Enabled = false;
            }
            else if (!m_timerTickActive)
            {
                m_timerTickActive = true;
                if (m_reenableTimer >= 0)
                {
                    // At rest the countdown goes from 0 to -1 on the first tick and stays there,
                    // so the forced refresh happens once per click: 3, 2, 1, 0 over three ticks.
                    m_reenableTimer--;
                }
                // A refresh also runs on new status data during the countdown; Apply itself is
                // left alone until the count reaches 0.
                if (m_reenableTimer == 0 || m_printerStatus.GetDirtyData(ref m_printerStatusDirtyDataCount))
                {
                    UpdateAllData();
                }
                m_timerTickActive = false;
            }
        }
    }
}
