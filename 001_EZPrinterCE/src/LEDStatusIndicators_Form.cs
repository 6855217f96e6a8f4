/*
 * Shows four printer status LEDs (power, busy, caution, intervention) in a popup that mirrors a
 * shared EZPstatus object. The constructor caches the LED, printer, paper and tank objects from
 * that status and disables the LED controls. DoPowerUpLEDs picks the mode and starts the timer,
 * and DoPowerDownLEDs or CloseOutForm stops it. Each tick calls DoUpdateLEDs when the LED devices
 * report new data or simulation mode is on. In dictate mode the LEDs copy the device LED states
 * directly. Otherwise a short startup animation plays first, and after that each LED's colour and
 * blink are worked out from printer state, material levels, paper, plate and faults.
 */
using System;
using System.Windows.Forms;
using EZPrinterCE.Properties;

namespace EZPrinterCE
{
    public partial class LEDStatusIndicators_Form : Form
    {
        /// <summary>
        /// Counts the refreshes that reached the non-dictate branch; it drives the startup
        /// animation and is preset to 99 by a quick start so that the animation is skipped.
        /// </summary>
        int m_timerTickCount;
        /// <summary>
        /// When true, the LEDs copy the LEDDevices states; when false, they are worked out from
        /// printer, tank, paper and plate status.
        /// </summary>
        bool m_dictateMode;
        /// <summary>
        /// When true, every timer tick refreshes the LEDs, even if GetDirtyData reports nothing
        /// new.
        /// </summary>
        bool m_simMode;
        /// <summary>
        /// Passed by reference to GetDirtyData on each tick; no other code in this form reads or
        /// writes it.
        /// </summary>
        uint m_LEDsDirtyDataCount;

        EZPstatus m_EZPstatus;
        LEDDevices m_LEDdevices;
        PrinterStatus m_printerStatus;
        PaperDevice m_paperDevice;
        TankDevices m_tankDevices;

        public LEDStatusIndicators_Form(EZPstatus EZPrinterStatus)
        {
            // Stored before InitializeComponent so that the device lookups below can use it.
            m_EZPstatus = EZPrinterStatus;

            InitializeComponent();

            // These references are cached once and read on every refresh, while the plate device
            // and job model are fetched from m_EZPstatus each time.
            m_LEDdevices = m_EZPstatus.GetLEDDevices();
            m_printerStatus = m_EZPstatus.GetPrinterStatus();
            m_paperDevice = m_EZPstatus.GetPaperDevice();
            m_tankDevices = m_EZPstatus.GetTankDevices();

            // In the LED status window, clickability is disabled so that the user can drag the popup window via the non-clickable LED graphics.
            // But the Microsoft .NET code looks for the Enabled flag on the custom control rather than on the LED-based graphic.
            Power_LED_UC.Enabled = false;
            BusyIdle_LED_UC.Enabled = false;
            Caution_LED_UC.Enabled = false;
            Intervention_LED_UC.Enabled = false;

            // The hidden and disabled control cannot be clicked, so its handler at the end of the
            // form stays inert unless something makes it visible again.
            ZalbefenConnect_iconClickable_UC.Visible = false;
            ZalbefenConnect_iconClickable_UC.Enabled = false;
        }

        /// <summary>
        /// Empty, but the designer file wires this handler to Load, so removing the method would
        /// break InitializeComponent; the same holds for the other empty handlers below.
        /// </summary>
        private void LEDStatusIndicators_Form_Load(object sender, EventArgs e)
        {
        }

        public void CloseOutForm()
        {
            // The timer is stopped before Close and Dispose so that no further Tick runs
            // DoUpdateLEDs against controls being disposed.
            UpdateLEDs_timer.Enabled = false;
            Close();
            Dispose();
        }

        public void DoPowerUpLEDs(bool quickStart, bool dictateMode)
        {
            if (quickStart)
            {
                // Starting at 99 makes the "m_timerTickCount++ <= 36" test fail on the first
                // refresh, so normal status display begins at once.
                m_timerTickCount = 99;
            }

            m_dictateMode = dictateMode;

            if (!m_dictateMode)
            {
                m_simMode = true;
            }

            // The simulation flag read here is what the timer tick uses to decide whether to
            // refresh without new LED data.
            m_simMode = m_EZPstatus.GetSimulationMode();

            // Re-enables the LED controls that the constructor disabled, which lets them render as
            // live.
            Power_LED_UC.Enabled = true;
            BusyIdle_LED_UC.Enabled = true;
            Caution_LED_UC.Enabled = true;
            Intervention_LED_UC.Enabled = true;

            // Starting the timer is the last step, so the mode fields are already set when the
            // first Tick arrives.
            UpdateLEDs_timer.Enabled = true;
        }

        public void DoPowerDownLEDs()
        {
            UpdateLEDs_timer.Enabled = false;
        }

        private void DoUpdateLEDs()
        {
            // In dictate mode each LED follows its device state: LED_Off shows grey, LED_Blink
            // shows its own colour blinking, and any other state shows that colour steadily.
            if (m_dictateMode)
            {
                LEDDevices.LEDState_t LEDstate;

                LEDstate = m_LEDdevices.PowerLED.GetLEDState();
                Power_LED_UC.Blink = LEDstate == LEDDevices.LEDState_t.LED_Blink;
                Power_LED_UC.ColorIndex = (LEDstate == LEDDevices.LEDState_t.LED_Off) ? LED_UC.LGREY8 : LED_UC.GREEN;

                LEDstate = m_LEDdevices.BusyLED.GetLEDState();
                BusyIdle_LED_UC.Blink = LEDstate == LEDDevices.LEDState_t.LED_Blink;
                BusyIdle_LED_UC.ColorIndex = (LEDstate == LEDDevices.LEDState_t.LED_Off) ? LED_UC.LGREY8 : LED_UC.YELLOW;

                LEDstate = m_LEDdevices.CautionLED.GetLEDState();
                Caution_LED_UC.Blink = LEDstate == LEDDevices.LEDState_t.LED_Blink;
                Caution_LED_UC.ColorIndex = (LEDstate == LEDDevices.LEDState_t.LED_Off) ? LED_UC.LGREY8 : LED_UC.ORANGE;

                LEDstate = m_LEDdevices.InterventionLED.GetLEDState();
                Intervention_LED_UC.Blink = LEDstate == LEDDevices.LEDState_t.LED_Blink;
                Intervention_LED_UC.ColorIndex = (LEDstate == LEDDevices.LEDState_t.LED_Off) ? LED_UC.LGREY8 : LED_UC.RED;
            }
            else // Not dictate mode, so we're in a normally operating printer (Printer mode or simulation mode)
            {
                PrinterStatus.PrinterState_t printerState = m_printerStatus.GetSystemState();
                bool systemBusyDoingPrep;
                bool isBlinkingIntervention;
                int interventionColor;
                PlateDevice.PlateState_t plateState;

                // The test uses the value from before the increment, so counts 0 to 36 animate,
                // which is 37 refreshes from a fresh form. Refreshes 2 to 21 dim one LED in the
                // order power, busy, caution, intervention, five rounds in all, and every other
                // refresh lights all four. The count advances only on ticks that call this method.
                // Blink is not touched during the animation.
                if (m_timerTickCount++ <= 36) // Provide some start up fun when the GUI first appears.
                {
                    switch (m_timerTickCount)
                    {
                        case 2:
                        case 6:
                        case 10:
                        case 14:
                        case 18:
                            Power_LED_UC.ColorIndex = LED_UC.LGREY8;  // Only dimmed LED, so others stay bright.
                            BusyIdle_LED_UC.ColorIndex = LED_UC.YELLOW;
                            Caution_LED_UC.ColorIndex = LED_UC.ORANGE;
                            Intervention_LED_UC.ColorIndex = LED_UC.RED;
                            break;

                        case 3:
                        case 7:
                        case 11:
                        case 15:
                        case 19:
                            BusyIdle_LED_UC.ColorIndex = LED_UC.LGREY8;  // Only dimmed LED, so others stay bright.
                            Power_LED_UC.ColorIndex = LED_UC.GREEN;
                            Caution_LED_UC.ColorIndex = LED_UC.ORANGE;
                            Intervention_LED_UC.ColorIndex = LED_UC.RED;
                            break;

                        case 4:
                        case 8:
                        case 12:
                        case 16:
                        case 20:
                            Caution_LED_UC.ColorIndex = LED_UC.LGREY8;   // Only dimmed LED, so others stay bright.
                            Power_LED_UC.ColorIndex = LED_UC.GREEN;
                            BusyIdle_LED_UC.ColorIndex = LED_UC.YELLOW;
                            Intervention_LED_UC.ColorIndex = LED_UC.RED;
                            break;

                        case 5:
                        case 9:
                        case 13:
                        case 17:
                        case 21:
                            Intervention_LED_UC.ColorIndex = LED_UC.LGREY8;   // Only dimmed LED, so others stay bright.
                            Power_LED_UC.ColorIndex = LED_UC.GREEN;
                            BusyIdle_LED_UC.ColorIndex = LED_UC.YELLOW;
                            Caution_LED_UC.ColorIndex = LED_UC.ORANGE;
                            break;

                        default:
                            Power_LED_UC.ColorIndex = LED_UC.GREEN;      // All LEDs are bright.
                            BusyIdle_LED_UC.ColorIndex = LED_UC.YELLOW;
                            Caution_LED_UC.ColorIndex = LED_UC.ORANGE;
                            Intervention_LED_UC.ColorIndex = LED_UC.RED;
                            break;
                    }
                }
                else
                {
                    systemBusyDoingPrep = m_EZPstatus.GetSystemBusyDoingPrep();

                    // Update the Power LED to decide when to blink.
                    Power_LED_UC.Blink = (printerState == PrinterStatus.PrinterState_t.Init_st || printerState == PrinterStatus.PrinterState_t.Standby_st);

                    // Update the BusyIdle LED to decide when to blink and when to turn to yellow or turn off.
                    BusyIdle_LED_UC.Blink = (systemBusyDoingPrep || (printerState == PrinterStatus.PrinterState_t.Init_st));
                    // Busy shows yellow during prep, Init, Diagnostic, calibration, or a running
                    // job whose model has not reached JobComplete. In any other case it shows
                    // grey. For example, JobRunning_st with the job already complete shows grey.
                    BusyIdle_LED_UC.ColorIndex = (systemBusyDoingPrep || (printerState == PrinterStatus.PrinterState_t.Init_st) ||
                                                     (printerState == PrinterStatus.PrinterState_t.Diagnostic_st) ||
                                                     (printerState == PrinterStatus.PrinterState_t.CalRunning_st) ||
                                                     (printerState == PrinterStatus.PrinterState_t.JobRunning_st &&
                                                       m_EZPstatus.GetJobModel().GetJobState() != JobModel.JobModelState_t.JobComplete)) ? LED_UC.YELLOW : LED_UC.LGREY8;

                    // Update the Caution LED to decide when to blink and when to turn to yellow or turn off.
                    Caution_LED_UC.Blink = (m_tankDevices.GetMaterialLevel(MaterialKind_t.BuildMaterial) == TankDevices.MaterialLevel_t.LevelVeryLow ||
                                            m_tankDevices.GetMaterialLevel(MaterialKind_t.SupportMaterial) == TankDevices.MaterialLevel_t.LevelVeryLow ||
                                            m_paperDevice.GetPaperState() == PaperDevice.PaperState_t.PaperDeviceLow);

                    // The colour test uses <= while the blink test above uses ==. Any tank level
                    // or paper state whose enum value is at or below the low value lights the
                    // caution LED orange, but only exactly LevelVeryLow or PaperDeviceLow makes it
                    // blink.
                    Caution_LED_UC.ColorIndex = ((m_tankDevices.GetMaterialLevel(MaterialKind_t.BuildMaterial) <= TankDevices.MaterialLevel_t.LevelVeryLow ||
                                                   m_tankDevices.GetMaterialLevel(MaterialKind_t.SupportMaterial) <= TankDevices.MaterialLevel_t.LevelVeryLow ||
                                                   m_paperDevice.GetPaperState() <= PaperDevice.PaperState_t.PaperDeviceLow)) ? LED_UC.ORANGE : LED_UC.LGREY8;

                    // Update the Intervention LED to decide when to blink and when to turn bright.
                    isBlinkingIntervention = false;
                    // These defaults give grey and no blink, and they stay that way during Init_st
                    // because the whole test below is skipped then.
                    interventionColor = LED_UC.LGREY8;
                    plateState = m_EZPstatus.GetPlateDevice().GetPlateState();

                    if (printerState != PrinterStatus.PrinterState_t.Init_st)
                    {
                        if (m_EZPstatus.GetSystemAnyFaultActive() ||
                            (printerState != PrinterStatus.PrinterState_t.Init_st &&
                             m_printerStatus.GetUserInteractionRequired()))
                        {
                            // Faults and required user interaction show steady red. They are
                            // checked first, so they take precedence over the blinking conditions
                            // below.
                            interventionColor = LED_UC.RED;
                            isBlinkingIntervention = false;

                        }
                        else /* No faults detected. */ if (m_EZPstatus.GetPrinterStatus().GetCoverOpen() ||
                            m_tankDevices.GetMaterialLevel(MaterialKind_t.BuildMaterial) == TankDevices.MaterialLevel_t.LevelEmpty ||
                            m_tankDevices.GetMaterialLevel(MaterialKind_t.SupportMaterial) == TankDevices.MaterialLevel_t.LevelEmpty ||
                            plateState == PlateDevice.PlateState_t.PlateMissing || plateState == PlateDevice.PlateState_t.PlateRejected ||
                            plateState == PlateDevice.PlateState_t.PlateOutOfFoam || plateState == PlateDevice.PlateState_t.PlateStateUnknown ||
                            m_paperDevice.GetPaperState() == PaperDevice.PaperState_t.PaperDeviceEmpty ||
                            m_paperDevice.GetPaperState() == PaperDevice.PaperState_t.PaperDeviceJammed ||
                            m_paperDevice.GetPaperState() == PaperDevice.PaperState_t.PaperDeviceFault ||
                            m_paperDevice.GetPaperState() == PaperDevice.PaperState_t.PaperSensorFault)
                        {
                            // With no fault active, an open cover, an empty tank, a plate problem
                            // or a paper problem makes the intervention LED blink red.
                            interventionColor = LED_UC.RED;
                            isBlinkingIntervention = true;
                        }
                    }

                    // Colour and blink are written once, after the decision, so each refresh sets
                    // both from the same outcome.
                    Intervention_LED_UC.ColorIndex = interventionColor;
                    Intervention_LED_UC.Blink = isBlinkingIntervention;
                }
            }
        }

        private void UpdateLEDs_timer_Tick(object sender, EventArgs e)
        {
            // The dirty-data check comes first, so GetDirtyData is called on every tick even in
            // simulation mode; simulation mode only makes the refresh run regardless of its
            // result.
            if (m_LEDdevices.GetDirtyData(ref m_LEDsDirtyDataCount) || m_simMode)
            {
                DoUpdateLEDs();
            }
        }

        private void AcceptUserInput()
        {
            // Clears the label on the main form reached through EZPrinter_Form.Self, not this
            // form's own ConnectionStatus_label.
            EZPrinter_Form.Self.ConnectionStatus_label.Text = "";
        }

        private void PrinterSelect_comboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// The Connect icon only clears the main form's status text; nothing is connected here.
        /// </summary>
        private void PrinterConnect_iconClickable_UC_Click(object sender, EventArgs e)
        {
            AcceptUserInput();
        }

        private void PowerIcon_iconClickable_UC_Click(object sender, EventArgs e)
        {
            EZPrinter_Form.Self.DisplayUpdate_timer.Enabled = true;  // Fast refresh mode
            PowerIcon_iconClickable_UC.Enabled = false;              // Disable Power button and Exit link until GUI goes away.
            // This handler does not close the form itself; it only raises the quit flag on the
            // shared status object.
            m_EZPstatus.SetQuitGUI(true);
        }

        private void autoConnectCheckBox_Click(object sender, EventArgs e)
        {
        }

        private void PrinterSelect_comboBox_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void ZalbefenConnect_iconClickable_UC_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from launching the link is caught and ignored, so a failed launch
                // leaves the form as it was without a message.
                System.Diagnostics.Process.Start("http://portal.example");
            }
            catch
            {
            }
        }
    }
}
