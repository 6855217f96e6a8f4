/*
 * Displays one thermal device's live properties in a centered dialog and lets the user step a new
 * set point through the device's range and send it. The constructor and SetHibernate both go
 * through SetThermalDevice, which resets the pending set point to the device's current one.
 * UpdateAllData then redraws every label and the status icon from the descriptor. A timer repeats
 * that redraw when GetDirtyData returns true or when the post-send countdown in m_reenableTimer
 * reaches zero, and that redraw is also what re-enables the Set control. Closing only hibernates,
 * so the same instance is woken later for any device.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// Shows the properties of one thermal device (reading, set point, tolerance band, set point
    /// range, calibration offset, fault counts) and lets the user change its set point within its
    /// range. It is hidden and shown through SetHibernate rather than closed.
    /// </summary>
    public partial class ThermalDeviceProperties_Form : Form
    {
        EZPstatus m_EZPstatus;
        ThermalDevices m_thermalDevices;
        ThermalDevices.ThermalDeviceDescriptor_t m_thermalDevice;
        /// <summary>
        /// Set while a tick is being handled, so a tick that arrives during that time is only
        /// counted in m_updateTimerMultipleHitCount.
        /// </summary>
        bool m_timerTickActive;
        uint m_updateTimerMultipleHitCount;
        /// <summary>
        /// Kept by the form between ticks and passed by ref to GetDirtyData on each tick.
        /// </summary>
        uint m_thermalDirtyDataCount;
        /// <summary>
        /// Ticks left before the Set control may be enabled again. A send sets it to 3, and the
        /// timer counts it down to -1 and leaves it there, so 0 occurs once per send; at start the
        /// first tick takes 0 to -1.
        /// </summary>
        int m_reenableTimer;
        bool m_ownedBySystemStateForm;
        bool m_hibernating;
        /// <summary>
        /// The set point the user is choosing with the -/+ buttons; sent with Set.
        /// </summary>
        int m_newSetPt_degC;

        public ThermalDeviceProperties_Form(EZPstatus EZPstatus, ThermalDevices.ThermalDeviceDescriptor_t whichThermalDevice)
        {
            InitializeComponent();

            m_EZPstatus = EZPstatus;
            m_thermalDevices = m_EZPstatus.GetThermalDevices();
            SetThermalDevice(whichThermalDevice);

            Point screenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size screenSize = m_EZPstatus.GetPrimaryScreenSize();
            // Centers the form on the primary screen: a screen at (0,0) sized 320x240 and a form
            // of 200x150 give (60, 45).
            Location = new Point(screenLocation.X + (screenSize.Width - Width) / 2, screenLocation.Y + (screenSize.Height - Height) / 2);
        }

        private void ThermalDeviceProperties_Form_Load(object sender, EventArgs e)
        {
            SuspendLayout();
            Thermal_thermalStatusIcon30x48_UC.SetBackColor = BackColor;
            UpdateAllData();
            ResumeLayout();

            // The timer is enabled here, after the first UpdateAllData, so its ticks start from a
            // filled-in form.
            ThermalPropertiesUpdate_timer.Enabled = true;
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
        /// device.
        /// </summary>
        public void SetHibernate(bool hibernate, ThermalDevices.ThermalDeviceDescriptor_t whichThermalDevice)
        {
            m_hibernating = hibernate;
            Visible = !m_hibernating;
            // With the timer stopped, a pending send countdown is frozen until the form is woken.
            ThermalPropertiesUpdate_timer.Enabled = !m_hibernating;
            if (!m_hibernating)
            {
                // Waking resets the pending set point to the device's current one, which discards
                // any unsent -/+ choice.
                SetThermalDevice(whichThermalDevice);
                UpdateAllData();
                BringToFront();
            }
        }

        public void CloseOutForm()
        {
            // The current device is passed only because SetHibernate requires one; it is used only
            // when waking.
            SetHibernate(true, m_thermalDevice);
        }

        private void SetThermalDevice(ThermalDevices.ThermalDeviceDescriptor_t whichThermalDevice)
        {
            m_thermalDevice = whichThermalDevice;
            // The pending value starts equal to the present set point, so Set stays disabled until
            // the user moves it.
            m_newSetPt_degC = m_thermalDevice.GetSetPt_degC();
            DeviceName_label.Text = m_thermalDevice.GetName();
        }

        private ThermalDevices.ThermalStatus_t GetThermalStatus()
        {
            // Same order of precedence as ThermalDevices.GetAnyThermalStatus, for one device.
            if (m_thermalDevice.GetCommFault())
                return ThermalDevices.ThermalStatus_t.ThermalFaultComm;
            if (m_thermalDevice.GetOverTolerance())
                return ThermalDevices.ThermalStatus_t.ThermalFaultOver;
            if (m_thermalDevice.GetUnderTolerance())
                return ThermalDevices.ThermalStatus_t.ThermalFaultUnder;
            if (m_thermalDevice.GetStabilizing())
                return ThermalDevices.ThermalStatus_t.ThermalStabilizing;
            if (m_thermalDevice.GetOutOfRange())
                return ThermalDevices.ThermalStatus_t.ThermalOutOfRange;
            return ThermalDevices.ThermalStatus_t.ThermalDeviceOK;
        }

        public void UpdateAllData()
        {
            SuspendLayout();

            // The status is computed once and drives the icon, its blinking and the status text,
            // so all three agree.
            ThermalDevices.ThermalStatus_t thermalStatus = GetThermalStatus();
            Thermal_thermalStatusIcon30x48_UC.SetThermalStatus(thermalStatus);
            Thermal_thermalStatusIcon30x48_UC.BlinkActive = (thermalStatus == ThermalDevices.ThermalStatus_t.ThermalStabilizing);

            int setPt_degC = m_thermalDevice.GetSetPt_degC();
            Reading_label.Text = String.Format("Reading: {0} C", m_thermalDevice.GetReading_degC());
            SetPoint_label.Text = String.Format("Set point: {0} C   (default {1} C)", setPt_degC, m_thermalDevice.GetSetPtDefault_degC());
            // The format {1:+0;-0;0} prints the upper limit with a sign: 3 gives "+3", -2 gives
            // "-2" and 0 gives "0". The lower limit prints as is.
            Tolerance_label.Text = String.Format("Tolerance: {0} C to {1:+0;-0;0} C", m_thermalDevice.GetToleranceLL_degC(), m_thermalDevice.GetToleranceUL_degC());
            Range_label.Text = String.Format("Set point range: {0} C to {1} C", m_thermalDevice.GetSetPtRangeLL_degC(), m_thermalDevice.GetSetPTRangeUL_degC());
            CalOffset_label.Text = String.Format("Calibration offset: {0} C", m_thermalDevice.GetCalOffset_degC());
            FaultCounts_label.Text = String.Format("Out of tolerance: {0} high, {1} low", m_thermalDevice.GetOutOfToleranceCountUL(), m_thermalDevice.GetOutOfToleranceCountLL());

            switch (thermalStatus)
            {
                case ThermalDevices.ThermalStatus_t.ThermalFaultComm:
                    Status_label.Text = "No communication with the temperature sensor.";
                    break;
                case ThermalDevices.ThermalStatus_t.ThermalFaultOver:
                    Status_label.Text = "Temperature above tolerance.";
                    break;
                case ThermalDevices.ThermalStatus_t.ThermalFaultUnder:
                    Status_label.Text = "Temperature below tolerance.";
                    break;
                case ThermalDevices.ThermalStatus_t.ThermalStabilizing:
                    Status_label.Text = "Temperature stabilizing, please wait...";
                    break;
                case ThermalDevices.ThermalStatus_t.ThermalOutOfRange:
                    // For out of range, the text also tells whether the device's control is
                    // active.
                    Status_label.Text = m_thermalDevice.GetControlActive() ? "Temperature out of range." : "Temperature out of range (not controlled).";
                    break;
                default:
                    Status_label.Text = "Temperature ready.";
                    break;
            }

            bool changeAllowed = m_EZPstatus.GetThermalSetPtChangeAllowed() && m_thermalDevice.GetSetPtConfigurable();
            // The controls are visible whenever the device is configurable, but ShowNewSetPoint
            // enables them only when the status also allows a change. A configurable device whose
            // change is not allowed therefore shows them greyed.
            SetPointMinus_button.Visible = SetPointPlus_button.Visible = NewSetPoint_label.Visible = SetPointSend_iconClickable_UC.Visible = m_thermalDevice.GetSetPtConfigurable();
            ShowNewSetPoint(changeAllowed);

            ResumeLayout();
        }

        /// <summary>
        /// The -/+ buttons stop at the ends of the device's set point range, and Set is offered
        /// only for a value that differs from the present set point.
        /// </summary>
        private void ShowNewSetPoint(bool changeAllowed)
        {
            NewSetPoint_label.Text = String.Format("{0} C", m_newSetPt_degC);
            SetPointMinus_button.Enabled = changeAllowed && (m_newSetPt_degC > m_thermalDevice.GetSetPtRangeLL_degC());
            SetPointPlus_button.Enabled = changeAllowed && (m_newSetPt_degC < m_thermalDevice.GetSetPTRangeUL_degC());
            // While the post-send countdown is still positive, Send keeps the disabled state its
            // click gave it, so a second send waits for three ticks.
            if (m_reenableTimer <= 0)
            {
                // With a present set point of 60, a pending 60 disables Set and a pending 61
                // enables it.
                SetPointSend_iconClickable_UC.Enabled = changeAllowed && (m_newSetPt_degC != m_thermalDevice.GetSetPt_degC());
            }
        }

        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }

        private void SetPointMinus_button_Click(object sender, EventArgs e)
        {
            // This repeats the button's enable check: with a range of 40 to 80 and a pending 40,
            // the value stays 40.
            if (m_newSetPt_degC > m_thermalDevice.GetSetPtRangeLL_degC())
            {
                m_newSetPt_degC--;
            }
            // The same changeAllowed as in UpdateAllData is recomputed here, so the button states
            // follow the new value.
            ShowNewSetPoint(m_EZPstatus.GetThermalSetPtChangeAllowed() && m_thermalDevice.GetSetPtConfigurable());
        }

        private void SetPointPlus_button_Click(object sender, EventArgs e)
        {
            if (m_newSetPt_degC < m_thermalDevice.GetSetPTRangeUL_degC())
            {
                m_newSetPt_degC++;
            }
            ShowNewSetPoint(m_EZPstatus.GetThermalSetPtChangeAllowed() && m_thermalDevice.GetSetPtConfigurable());
        }

        private void SetPointSend_iconClickable_UC_Click(object sender, EventArgs e)
        {
            SetPointSend_iconClickable_UC.Enabled = false;
            // Three ticks later the countdown reaches 0, the timer calls UpdateAllData, and Send
            // is evaluated again.
            m_reenableTimer = 3;

            // The label of the present set point changes only when a later refresh reads the new
            // value from the descriptor.
            m_EZPstatus.CmdThermalSetPoint(m_thermalDevice.GetThermalKind(), m_newSetPt_degC);
        }

        private void ThermalPropertiesUpdate_timer_Tick(object sender, EventArgs e)
        {
            // A disposed form stops its own timer and does nothing more.
            if (IsDisposed)
            {
                ThermalPropertiesUpdate_timer.Enabled = false;
                return;
            }

            if (!m_timerTickActive)
            {
                m_timerTickActive = true;

                if (m_reenableTimer >= 0)
                {
                    m_reenableTimer--;
                }

                // Because || short-circuits, GetDirtyData is not called on the tick where the
                // countdown reaches 0.
                if ((m_reenableTimer == 0) || m_thermalDevices.GetDirtyData(ref m_thermalDirtyDataCount))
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
    }
}
