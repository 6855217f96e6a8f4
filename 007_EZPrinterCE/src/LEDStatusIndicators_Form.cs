/*
 * Shows a printer's four front-panel LEDs (Power, Busy, Caution, Intervention) in a small window
 * and lets the user pick, validate and remember the remote printer address. The constructor loads
 * the starting address and up to five earlier addresses from the current user's registry key, and
 * DoPowerUpLEDs validates and stores the chosen address before it starts UpdateLEDs_timer. On each
 * tick the LEDs are redrawn from the shared EZPstatus objects, either copying the states that
 * LEDDevices dictates or working them out from printer, tank, plate and paper status in demo mode.
 * Several handlers reach into EZPrinter_Form.Self to start or stop its DisplayUpdate_timer and to
 * set or copy its connection message. CloseOutForm writes the combo box list back to the registry
 * before it closes and disposes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Microsoft.Win32;

namespace EZPrinterCE
{
    public class LEDStatusIndicators_Form : Form
    {
        /// <summary>
        /// Number of numbered history values (EZPRemoteAddress1 to EZPRemoteAddress5) that are read
        /// at start-up and written back by CloseOutForm.
        /// </summary>
        private const int PrinterNamesSavedMax = 5;
        /// <summary>
        /// Shortest and longest saved names accepted into the combo box from the registry;
        /// AcceptUserInput also upper-cases entries shorter than the maximum.
        /// </summary>
        private const int PrinterNameStringLengthMin = 5;
        private const int PrinterNameStringLengthMax = 25;
        /// <summary>
        /// Subkey under HKEY_CURRENT_USER; the Registry.GetValue and SetValue calls below spell out
        /// the same key as a full path string.
        /// </summary>
        private const string RegistryKey = @"SOFTWARE\Zalbefen\R66";
        private const string EZPRemoteAddress = @"EZPRemoteAddress";
        private const string DefaultAddress = @"127.1.1.1";
        private const string EZPRemoteReconnect = @"EZPRemoteReconnect";
        private const int DefaultReconnect = 1;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer UpdateLEDs_timer;
        private System.Windows.Forms.Panel LEDStatusIndicators_panel;
        private LED_UC Power_LED_UC;
        private LED_UC BusyIdle_LED_UC;
        private LED_UC Caution_LED_UC;
        private LED_UC Intervention_LED_UC;
        private System.Windows.Forms.Label Address_label;
        private IconClickable_UC PowerIcon_iconClickable_UC;
        private IconClickable_UC BusyIcon_iconClickable_UC;
        private IconClickable_UC Intervention_iconClickable_UC;
        private IconClickable_UC CautionIcon_iconClickable_UC;
        private System.Windows.Forms.CheckBox autoConnectCheckBox;
        private System.Windows.Forms.ComboBox PrinterSelect_comboBox;
        private IconClickable_UC ZalbefenConnect_iconClickable_UC;
        private IconClickable_UC PrinterConnect_iconClickable_UC;
        public System.Windows.Forms.Label ConnectionStatus_label;
        /// <summary>
        /// Counts timer ticks for the demo start-up light sequence in DoUpdateLEDs; DoPowerUpLEDs
        /// sets it to 99 to skip that sequence.
        /// </summary>
        private int m_timerTickCount = 0;
        private bool m_autoReconnect = true;
        /// <summary>
        /// When true, the LEDs copy the states held by LEDDevices; when false, DoUpdateLEDs works
        /// them out itself.
        /// </summary>
        private bool m_dictateMode = false;
        private bool m_simMode = false;
        /// <summary>
        /// Passed by reference to LEDDevices.GetDirtyData on every tick so it can decide whether
        /// the LEDs changed.
        /// </summary>
        private uint m_LEDsDirtyDataCount;
        private EZPstatus m_EZPstatus;
        private LEDDevices m_LEDdevices;
        private PrinterStatus m_printerStatus;
        private PaperDevice m_paperDevice;
        private TankDevices m_tankDevices;
        /// <summary>
        /// Ticks left before the combo box is re-enabled after AcceptUserInput; zero means no
        /// countdown is running.
        /// </summary>
        private int PrinterSelect_comboBox_Counter;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the panel, LED controls, icons, combo box and check box, and wires the timer,
        /// key, click and Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LEDStatusIndicators_Form));
            this.UpdateLEDs_timer = new System.Windows.Forms.Timer();
            this.LEDStatusIndicators_panel = new System.Windows.Forms.Panel();
            this.ZalbefenConnect_iconClickable_UC = new IconClickable_UC();
            this.PrinterSelect_comboBox = new System.Windows.Forms.ComboBox();
            this.autoConnectCheckBox = new System.Windows.Forms.CheckBox();
            this.Intervention_iconClickable_UC = new IconClickable_UC();
            this.CautionIcon_iconClickable_UC = new IconClickable_UC();
            this.BusyIcon_iconClickable_UC = new IconClickable_UC();
            this.PowerIcon_iconClickable_UC = new IconClickable_UC();
            this.Address_label = new System.Windows.Forms.Label();
            this.Intervention_LED_UC = new LED_UC();
            this.Caution_LED_UC = new LED_UC();
            this.BusyIdle_LED_UC = new LED_UC();
            this.Power_LED_UC = new LED_UC();
            this.ConnectionStatus_label = new System.Windows.Forms.Label();
            this.PrinterConnect_iconClickable_UC = new IconClickable_UC();
            this.LEDStatusIndicators_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // UpdateLEDs_timer
            // 
            this.UpdateLEDs_timer.Tick += new System.EventHandler(this.UpdateLEDs_timer_Tick);
            // 
            // LEDStatusIndicators_panel
            // 
            this.LEDStatusIndicators_panel.Controls.Add(this.ConnectionStatus_label);
            this.LEDStatusIndicators_panel.Controls.Add(this.PrinterConnect_iconClickable_UC);
            this.LEDStatusIndicators_panel.Controls.Add(this.ZalbefenConnect_iconClickable_UC);
            this.LEDStatusIndicators_panel.Controls.Add(this.PrinterSelect_comboBox);
            this.LEDStatusIndicators_panel.Controls.Add(this.autoConnectCheckBox);
            this.LEDStatusIndicators_panel.Controls.Add(this.Intervention_iconClickable_UC);
            this.LEDStatusIndicators_panel.Controls.Add(this.CautionIcon_iconClickable_UC);
            this.LEDStatusIndicators_panel.Controls.Add(this.BusyIcon_iconClickable_UC);
            this.LEDStatusIndicators_panel.Controls.Add(this.PowerIcon_iconClickable_UC);
            this.LEDStatusIndicators_panel.Controls.Add(this.Address_label);
            this.LEDStatusIndicators_panel.Controls.Add(this.Intervention_LED_UC);
            this.LEDStatusIndicators_panel.Controls.Add(this.Caution_LED_UC);
            this.LEDStatusIndicators_panel.Controls.Add(this.BusyIdle_LED_UC);
            this.LEDStatusIndicators_panel.Controls.Add(this.Power_LED_UC);
            this.LEDStatusIndicators_panel.Location = new System.Drawing.Point(1, 0);
            this.LEDStatusIndicators_panel.Name = "LEDStatusIndicators_panel";
            this.LEDStatusIndicators_panel.Size = new System.Drawing.Size(476, 256);
            // 
            // ConnectionStatus_label
            // 
            this.ConnectionStatus_label.BackColor = System.Drawing.SystemColors.Control;
            this.ConnectionStatus_label.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular);
            this.ConnectionStatus_label.Location = new System.Drawing.Point(13, 13);
            this.ConnectionStatus_label.Name = "ConnectionStatus_label";
            this.ConnectionStatus_label.Size = new System.Drawing.Size(450, 20);
            this.ConnectionStatus_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // PrinterSelect_comboBox
            // 
            this.PrinterSelect_comboBox.Location = new System.Drawing.Point(72, 160);
            this.PrinterSelect_comboBox.Name = "PrinterSelect_comboBox";
            this.PrinterSelect_comboBox.Size = new System.Drawing.Size(347, 21);
            this.PrinterSelect_comboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PrinterSelect_comboBox_KeyPress);
            this.PrinterSelect_comboBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.PrinterSelect_comboBox_KeyUp);
            // 
            // autoConnectCheckBox
            // 
            this.autoConnectCheckBox.Location = new System.Drawing.Point(281, 191);
            this.autoConnectCheckBox.Name = "autoConnectCheckBox";
            this.autoConnectCheckBox.Size = new System.Drawing.Size(124, 17);
            this.autoConnectCheckBox.Text = "Automatic reconnect";
            this.autoConnectCheckBox.Click += new System.EventHandler(this.autoConnectCheckBox_Click);
            // 
            // Address_label
            // 
            this.Address_label.Location = new System.Drawing.Point(3, 164);
            this.Address_label.Name = "Address_label";
            this.Address_label.Size = new System.Drawing.Size(67, 17);
            this.Address_label.Text = "Address:";
            this.Address_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.Address_label.Visible = false;
            // 
            // PrinterConnect_iconClickable_UC
            // 
            this.PrinterConnect_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("PrinterConnect_iconClickable_UC.EnabledImage")));
            this.PrinterConnect_iconClickable_UC.IconName = "Connect";
            this.PrinterConnect_iconClickable_UC.IconNameVisible = true;
            this.PrinterConnect_iconClickable_UC.Location = new System.Drawing.Point(423, 146);
            this.PrinterConnect_iconClickable_UC.Name = "PrinterConnect_iconClickable_UC";
            this.PrinterConnect_iconClickable_UC.Size = new System.Drawing.Size(48, 52);
            this.PrinterConnect_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.PrinterConnect_iconClickable_UC.Click += new System.EventHandler(this.PrinterConnect_iconClickable_UC_Click);
            // 
            // ZalbefenConnect_iconClickable_UC
            // 
            this.ZalbefenConnect_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("ZalbefenConnect_iconClickable_UC.EnabledImage")));
            this.ZalbefenConnect_iconClickable_UC.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Italic);
            this.ZalbefenConnect_iconClickable_UC.IconName = "Zalbefen Connect";
            this.ZalbefenConnect_iconClickable_UC.IconNameVisible = true;
            this.ZalbefenConnect_iconClickable_UC.Location = new System.Drawing.Point(29, 196);
            this.ZalbefenConnect_iconClickable_UC.Name = "ZalbefenConnect_iconClickable_UC";
            this.ZalbefenConnect_iconClickable_UC.Size = new System.Drawing.Size(113, 50);
            this.ZalbefenConnect_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.ZalbefenConnect_iconClickable_UC.Click += new System.EventHandler(this.ZalbefenConnect_iconClickable_UC_Click);
            // 
            // Intervention_iconClickable_UC
            // 
            this.Intervention_iconClickable_UC.DisabledImage = null;
            this.Intervention_iconClickable_UC.EnabledImage = EZPrinterCE.Properties.Resources.FrontPanel_UserIntervention_48x48;
            this.Intervention_iconClickable_UC.GrayscaleLevel = 3;
            this.Intervention_iconClickable_UC.IconName = "";
            this.Intervention_iconClickable_UC.IconNameVisible = true;
            this.Intervention_iconClickable_UC.Location = new System.Drawing.Point(371, 89);
            this.Intervention_iconClickable_UC.Name = "Intervention_iconClickable_UC";
            this.Intervention_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Intervention_iconClickable_UC.TabStop = false;
            this.Intervention_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            // 
            // CautionIcon_iconClickable_UC
            // 
            this.CautionIcon_iconClickable_UC.DisabledImage = null;
            this.CautionIcon_iconClickable_UC.EnabledImage = EZPrinterCE.Properties.Resources.FrontPanel_SystemCaution_48x48;
            this.CautionIcon_iconClickable_UC.GrayscaleLevel = 3;
            this.CautionIcon_iconClickable_UC.IconName = "";
            this.CautionIcon_iconClickable_UC.IconNameVisible = true;
            this.CautionIcon_iconClickable_UC.Location = new System.Drawing.Point(261, 89);
            this.CautionIcon_iconClickable_UC.Name = "CautionIcon_iconClickable_UC";
            this.CautionIcon_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.CautionIcon_iconClickable_UC.TabStop = false;
            this.CautionIcon_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            // 
            // BusyIcon_iconClickable_UC
            // 
            this.BusyIcon_iconClickable_UC.DisabledImage = null;
            this.BusyIcon_iconClickable_UC.EnabledImage = EZPrinterCE.Properties.Resources.FrontPanel_SystemBusy_48x48;
            this.BusyIcon_iconClickable_UC.GrayscaleLevel = 3;
            this.BusyIcon_iconClickable_UC.IconName = " ";
            this.BusyIcon_iconClickable_UC.IconNameVisible = true;
            this.BusyIcon_iconClickable_UC.Location = new System.Drawing.Point(151, 89);
            this.BusyIcon_iconClickable_UC.Name = "BusyIcon_iconClickable_UC";
            this.BusyIcon_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.BusyIcon_iconClickable_UC.TabStop = false;
            this.BusyIcon_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            // 
            // PowerIcon_iconClickable_UC
            // 
            this.PowerIcon_iconClickable_UC.DisabledImage = null;
            this.PowerIcon_iconClickable_UC.EnabledImage = EZPrinterCE.Properties.Resources.FrontPanel_PowerOn_48x48;
            this.PowerIcon_iconClickable_UC.GrayscaleLevel = 3;
            this.PowerIcon_iconClickable_UC.IconName = " Exit";
            this.PowerIcon_iconClickable_UC.IconNameVisible = false;
            this.PowerIcon_iconClickable_UC.Location = new System.Drawing.Point(41, 89);
            this.PowerIcon_iconClickable_UC.Name = "PowerIcon_iconClickable_UC";
            this.PowerIcon_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.PowerIcon_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.PowerIcon_iconClickable_UC.Click += new System.EventHandler(this.PowerIcon_iconClickable_UC_Click);
            // 
            // Intervention_LED_UC
            // 
            this.Intervention_LED_UC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Intervention_LED_UC.Blink = false;
            this.Intervention_LED_UC.ColorIndex = 0;
            this.Intervention_LED_UC.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.Intervention_LED_UC.LEDname = "Intervention";
            this.Intervention_LED_UC.Location = new System.Drawing.Point(353, 39);
            this.Intervention_LED_UC.Name = "Intervention_LED_UC";
            this.Intervention_LED_UC.Size = new System.Drawing.Size(100, 50);
            this.Intervention_LED_UC.TabStop = false;
            // 
            // Caution_LED_UC
            // 
            this.Caution_LED_UC.Blink = false;
            this.Caution_LED_UC.ColorIndex = 2;
            this.Caution_LED_UC.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.Caution_LED_UC.LEDname = "Caution";
            this.Caution_LED_UC.Location = new System.Drawing.Point(243, 39);
            this.Caution_LED_UC.Name = "Caution_LED_UC";
            this.Caution_LED_UC.Size = new System.Drawing.Size(100, 50);
            this.Caution_LED_UC.TabStop = false;
            // 
            // BusyIdle_LED_UC
            // 
            this.BusyIdle_LED_UC.Blink = false;
            this.BusyIdle_LED_UC.ColorIndex = 4;
            this.BusyIdle_LED_UC.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.BusyIdle_LED_UC.LEDname = "Busy";
            this.BusyIdle_LED_UC.Location = new System.Drawing.Point(133, 39);
            this.BusyIdle_LED_UC.Name = "BusyIdle_LED_UC";
            this.BusyIdle_LED_UC.Size = new System.Drawing.Size(100, 50);
            // 
            // Power_LED_UC
            // 
            this.Power_LED_UC.Blink = false;
            this.Power_LED_UC.ColorIndex = 3;
            this.Power_LED_UC.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.Power_LED_UC.LEDname = "Power";
            this.Power_LED_UC.Location = new System.Drawing.Point(23, 39);
            this.Power_LED_UC.Name = "Power_LED_UC";
            this.Power_LED_UC.Size = new System.Drawing.Size(100, 50);
            // 
            // LEDStatusIndicators_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(478, 260);
            this.ControlBox = false;
            this.Controls.Add(this.LEDStatusIndicators_panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LEDStatusIndicators_Form";
            this.Text = "LED Status Indicators";
            this.Load += new System.EventHandler(this.LEDStatusIndicators_Form_Load);
            this.LEDStatusIndicators_panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public LEDStatusIndicators_Form(EZPstatus EZPrinterStatus)
        {
            // The status object is stored before InitializeComponent, and the device objects are
            // taken from it afterwards so the constructor body can use them.
            m_EZPstatus = EZPrinterStatus;
            InitializeComponent();
            m_LEDdevices = m_EZPstatus.GetLEDDevices();
            m_printerStatus = m_EZPstatus.GetPrinterStatus();
            m_paperDevice = m_EZPstatus.GetPaperDevice();
            m_tankDevices = m_EZPstatus.GetTankDevices();
            // The LEDs stay disabled until DoPowerUpLEDs enables them together with the timer.
            Power_LED_UC.Enabled = false;
            BusyIdle_LED_UC.Enabled = false;
            Caution_LED_UC.Enabled = false;
            Intervention_LED_UC.Enabled = false;

            this.ZalbefenConnect_iconClickable_UC.Visible = false;
            this.ZalbefenConnect_iconClickable_UC.Enabled= false;    

            // m_simMode still holds its initial false here, so this block runs on every
            // construction; the real mode is read later in DoPowerUpLEDs.
            if (m_simMode == false)
            {
                string powerOnArg = DefaultAddress;
                RegistryKey regKey = null;
                string[] commandLineArgs = System.Environment.GetCommandLineArgs();
                if (commandLineArgs != null && commandLineArgs.Length > 1)
                {
                    // The first command-line argument after the program path is taken as the
                    // printer address, for example "PRN01" when started as "EZPrinterCE PRN01".
                    powerOnArg = commandLineArgs[1];
                    PrinterStatus.NetworkPrinterName networkPrinterName = m_printerStatus.GetNetworkPrinterName();
                    bool status = networkPrinterName.SetPrinterMutex(powerOnArg);
                    // If SetPrinterMutex reports failure for this address, GetInstanceOfEZPGUIR is
                    // called and the GUI is flagged to quit.
                    if (!status)
                    {
                        networkPrinterName.GetInstanceOfEZPGUIR();
                        m_EZPstatus.SetQuitGUI(true);
                    }
                    
                }
                else
                {
                    // CreateSubKey opens the key or creates it, so a first run without the key
                    // gets DefaultAddress back from GetValue.
                    regKey = Registry.CurrentUser.CreateSubKey(RegistryKey);
                    if (regKey != null)
                    {
                        powerOnArg = regKey.GetValue(EZPRemoteAddress, DefaultAddress) as string;
                        regKey.Close();

                        //retrieve the stored value for auto-reconnect from the registry and set the checkbox accordingly
                        int iReconnect = (int)Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\Zalbefen\R66", EZPRemoteReconnect, DefaultReconnect);
                        // Only a stored value equal to DefaultReconnect (1) turns auto-reconnect
                        // on; 0 or any other number turns it off.
                        m_autoReconnect = ((iReconnect == DefaultReconnect) ? true : false);
                        autoConnectCheckBox.Checked = m_autoReconnect;
                    }
                }
                // A non-empty Program.ServiceDiagArg overrides both the command-line and the
                // registry address.
                if (Program.ServiceDiagArg.Length > 0)
                {
                    powerOnArg = Program.ServiceDiagArg;
                }
                PrinterSelect_comboBox.Text = powerOnArg;
                for (int i = 1; i <= PrinterNamesSavedMax; i++)
                {
                    // A missing value comes back as an empty string, which the length check below
                    // rejects.
                    string printerName = (string)Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\Zalbefen\R66", EZPRemoteAddress + i.ToString(), string.Empty) ?? string.Empty;
                    // Names of 5 to 25 characters are accepted, and names already in the list
                    // (exact match, case ignored by FindStringExact) are skipped, so at most five
                    // items are added.
                    if ((printerName.Length >= PrinterNameStringLengthMin) &&
                        (printerName.Length <= PrinterNameStringLengthMax) &&
                        (PrinterSelect_comboBox.FindStringExact(printerName) < 0))//don't add it if it's already there
                    {
                        PrinterSelect_comboBox.Items.Add(printerName);
                    }
                }
            }
        }

        private void LEDStatusIndicators_Form_Load(object sender, EventArgs e)
        {
            // Shows the address controls only outside simulation; DoPowerUpLEDs sets them again
            // once the real mode is known.
            if (m_simMode == false)
            {
                Address_label.Visible = true;
                PrinterSelect_comboBox.Visible = true;
            }
        }

        public void CloseOutForm()
        {
            // The timer is stopped first so no tick touches the controls while the form is
            // closing.
            UpdateLEDs_timer.Enabled = false;
            RegistryKey regKey = null;
            regKey = Registry.CurrentUser.CreateSubKey(RegistryKey);
            int count = PrinterSelect_comboBox.Items.Count;
            int saveIndex = 1;//  start overwriting registry entries starting with the first (EZPRemoteAddress1) since a new printer name has been input
            // List order is kept, so the most recent entry, which AcceptUserInput puts at index 0,
            // lands in EZPRemoteAddress1.
            for (int i = 0; i < count; i++)
            {
                if (saveIndex > PrinterNamesSavedMax)
                    break;
                string printerName = PrinterSelect_comboBox.Items[i].ToString();
                // Here only names longer than 5 and shorter than 25 characters are written; for
                // example a 5-character name is skipped and saveIndex does not advance.
                if ((printerName.Length > PrinterNameStringLengthMin) && (printerName.Length < PrinterNameStringLengthMax))
                {
                    regKey.SetValue(EZPRemoteAddress + saveIndex.ToString(), printerName);
                    saveIndex ++;
                }
            }
            this.Close();
            this.Dispose();
        }

        public void DoPowerUpLEDs(bool quickStart,bool dictateMode)
        {
            // 99 is past the 36-tick limit of the demo sequence, so the first tick goes straight
            // to the status-driven logic.
            if (quickStart)
            {
                m_timerTickCount = 99; //short circuit the printer power up sequence for demos
            }
            m_dictateMode = dictateMode;
            if (m_dictateMode == false)
            {
                m_simMode = true;
            }

            // The simulation flag always comes from EZPstatus, whatever the dictateMode branch
            // above set.
            m_simMode = m_EZPstatus.GetSimulationMode();//override so it's always evaluated
            if(m_simMode == false)
            {
                Address_label.Visible = true;
                PrinterSelect_comboBox.Visible = true;
                //the address was saved in the registry or supplied on the command line
                PrinterSelect_comboBox.Text = GetRemoteAddress();      
                // Without auto-reconnect the main form's display timer is stopped and the comm
                // state waits until the user presses Connect or Enter, which restarts that timer
                // in AcceptUserInput.
                if (m_autoReconnect == false)
                {
                    EZPrinter_Form.Self.DisplayUpdate_timer.Enabled = false;
                    m_printerStatus.SetSSIctrlCommState(PrinterStatus.CommState_t.WaitingForInput);
                    EZPrinter_Form.Self.ConnectionStatus_label.Text = "Please enter a printer name and press Connect.";
                }
                // The address is handed to EZPstatus even if RecordRemoteAddress finds it invalid;
                // only the registry write depends on validation.
                m_EZPstatus.Address = PrinterSelect_comboBox.Text;
                RecordRemoteAddress(m_EZPstatus.Address);
            }

            // LEDs are enabled and the timer started in every mode, including simulation.
            Power_LED_UC.Enabled = true;
            BusyIdle_LED_UC.Enabled = true;
            Caution_LED_UC.Enabled = true;
            Intervention_LED_UC.Enabled = true;
            UpdateLEDs_timer.Enabled = true;

        }
       

        public void DoPowerDownLEDs()
        {
            UpdateLEDs_timer.Enabled = false;  //Stop the 25Hz timer.
        }

        private void DoUpdateLEDs()
        {

            // Each LED shows grey when its state is LED_Off and its own colour otherwise, and it
            // blinks only for LED_Blink.
            if(m_dictateMode == true)
            {
                //The state of all the LED's are dictated to the EZPGUI by the Activity logic.
                LEDDevices.LEDState_t pwrLEDState = m_LEDdevices.PowerLED.GetLEDState();
                Power_LED_UC.Blink = (pwrLEDState == LEDDevices.LEDState_t.LED_Blink) ? true : false;
                Power_LED_UC.ColorIndex = (pwrLEDState == LEDDevices.LEDState_t.LED_Off) ? LED_UC.LGREY8 : LED_UC.GREEN;

                LEDDevices.LEDState_t busyLEDState = m_LEDdevices.BusyLED.GetLEDState();
                BusyIdle_LED_UC.Blink = (busyLEDState == LEDDevices.LEDState_t.LED_Blink) ? true : false;
                BusyIdle_LED_UC.ColorIndex = (busyLEDState == LEDDevices.LEDState_t.LED_Off) ? LED_UC.LGREY8 : LED_UC.YELLOW;

                LEDDevices.LEDState_t cautionLEDState = m_LEDdevices.CautionLED.GetLEDState();
                Caution_LED_UC.Blink = (cautionLEDState == LEDDevices.LEDState_t.LED_Blink) ? true : false;
                Caution_LED_UC.ColorIndex = (cautionLEDState == LEDDevices.LEDState_t.LED_Off) ? LED_UC.LGREY8 : LED_UC.ORANGE;

                LEDDevices.LEDState_t interventionLEDState = m_LEDdevices.InterventionLED.GetLEDState();
                Intervention_LED_UC.Blink = (interventionLEDState == LEDDevices.LEDState_t.LED_Blink) ? true : false;
                Intervention_LED_UC.ColorIndex = (interventionLEDState == LEDDevices.LEDState_t.LED_Off) ? LED_UC.LGREY8 : LED_UC.RED;
            }
            else
            {
                //Demo mode.
                PrinterStatus.PrinterState_t printerState = m_printerStatus.GetSystemState();
                // Intervention starts as steady grey; it becomes red only in the fault checks
                // below and stays grey during Init_st.
                bool busyFlag;
                bool interventionFlash = false;
                int interventionColorIndex = LED_UC.LGREY8;
                PlateDevice.PlateState_t plateState;

                //Turn LEDs on and off in sequence
                if (m_timerTickCount++ <=36)
                {
                    // Counts 2 to 21 repeat a four-step cycle five times, turning off one LED at a
                    // time (Power, Busy, Caution, Intervention); for example count 8 greys
                    // Caution. All other counts light all four.
                    switch (m_timerTickCount)
                    {
                        case 2:
                        case 6:
                        case 10:
                        case 14:
                        case 18:
                            {
                                Power_LED_UC.ColorIndex = LED_UC.LGREY8;
                                BusyIdle_LED_UC.ColorIndex = LED_UC.YELLOW;
                                Caution_LED_UC.ColorIndex = LED_UC.ORANGE;
                                Intervention_LED_UC.ColorIndex = LED_UC.RED;
                                break;
                            }
                        case 3:
                        case 7:
                        case 11:
                        case 15:
                        case 19:
                            {
                                Power_LED_UC.ColorIndex = LED_UC.GREEN;
                                BusyIdle_LED_UC.ColorIndex = LED_UC.LGREY8;
                                Caution_LED_UC.ColorIndex = LED_UC.ORANGE;
                                Intervention_LED_UC.ColorIndex = LED_UC.RED;
                                break;
                            }
                        case 4:
                        case 8:
                        case 12:
                        case 16:
                        case 20:
                            {
                                Power_LED_UC.ColorIndex = LED_UC.GREEN;
                                BusyIdle_LED_UC.ColorIndex = LED_UC.YELLOW;
                                Caution_LED_UC.ColorIndex = LED_UC.LGREY8;
                                Intervention_LED_UC.ColorIndex = LED_UC.RED;
                                break;
                            }
                        case 5:
                        case 9:
                        case 13:
                        case 17:
                        case 21:
                            {
                                Power_LED_UC.ColorIndex = LED_UC.GREEN;
                                BusyIdle_LED_UC.ColorIndex = LED_UC.YELLOW;
                                Caution_LED_UC.ColorIndex = LED_UC.ORANGE;
                                Intervention_LED_UC.ColorIndex = LED_UC.LGREY8;
                                break;
                            }
                        default:
                            {
                                Power_LED_UC.ColorIndex = LED_UC.GREEN;
                                BusyIdle_LED_UC.ColorIndex = LED_UC.YELLOW;
                                Caution_LED_UC.ColorIndex = LED_UC.ORANGE;
                                Intervention_LED_UC.ColorIndex = LED_UC.RED;
                                break;
                            }
                    }
                    // During the sequence the status checks below are skipped, and blink flags
                    // keep whatever they held before.
                    return;
                }

                // Power's colour is not set after the sequence, so it keeps the green from the
                // last sequence tick; only its blink follows the state.
                busyFlag = m_EZPstatus.GetSystemBusyDoingPrep();               
                Power_LED_UC.Blink = ((printerState == PrinterStatus.PrinterState_t.Init_st) || (printerState == PrinterStatus.PrinterState_t.Standby_st)) ? true : false;
                BusyIdle_LED_UC.Blink = ((busyFlag == true) || (printerState == PrinterStatus.PrinterState_t.Init_st)) ? true : false;

                // Busy is yellow while prep is busy, during Init, Diagnostic or calibration, or
                // during a job whose model is not yet JobComplete; otherwise grey.
                BusyIdle_LED_UC.ColorIndex = (((busyFlag == true) || (printerState == PrinterStatus.PrinterState_t.Init_st) || (printerState == PrinterStatus.PrinterState_t.Diagnostic_st) ||
                    (printerState == PrinterStatus.PrinterState_t.CalRunning_st) ||
                    ((printerState == PrinterStatus.PrinterState_t.JobRunning_st) && (m_EZPstatus.GetJobModel().GetJobState() != JobModel.JobModelState_t.JobComplete))) ? LED_UC.YELLOW : LED_UC.LGREY8);

                // Caution blinks only at exactly LevelVeryLow or PaperDeviceLow, but the colour
                // test below uses <=, so any level ordered at or below those values lights it
                // steadily.
                Caution_LED_UC.Blink = ((m_tankDevices.GetMaterialLevel(MaterialKind_t.BuildMaterial) == TankDevices.MaterialLevel_t.LevelVeryLow) ||
                    (m_tankDevices.GetMaterialLevel(MaterialKind_t.SupportMaterial) == TankDevices.MaterialLevel_t.LevelVeryLow) ||
                    (m_paperDevice.GetPaperState() == PaperDevice.PaperState_t.PaperDeviceLow)) ? true : false;

                Caution_LED_UC.ColorIndex = (((m_tankDevices.GetMaterialLevel(MaterialKind_t.BuildMaterial) <= TankDevices.MaterialLevel_t.LevelVeryLow) ||
                    (m_tankDevices.GetMaterialLevel(MaterialKind_t.SupportMaterial) <= TankDevices.MaterialLevel_t.LevelVeryLow) ||
                    (m_paperDevice.GetPaperState() <= PaperDevice.PaperState_t.PaperDeviceLow)) ? LED_UC.ORANGE : LED_UC.LGREY8);

                plateState = m_EZPstatus.GetPlateDevice().GetPlateState();
                // Active faults or a required user interaction give steady red; cover, empty tank,
                // plate and paper problems give blinking red; when neither matches, the LED stays
                // grey.
                if ((printerState != PrinterStatus.PrinterState_t.Init_st))
                {
                    if ((m_EZPstatus.GetSystemAnyFaultActive()) ||
                      (m_printerStatus.GetUserInteractionRequired() == true))
                    {
                        interventionColorIndex = LED_UC.RED;
                        interventionFlash = false;
                    }
                    else if ((m_EZPstatus.GetPrinterStatus().GetCoverOpen()) ||
                        (m_tankDevices.GetMaterialLevel(MaterialKind_t.BuildMaterial) == TankDevices.MaterialLevel_t.LevelEmpty) ||
                        (m_tankDevices.GetMaterialLevel(MaterialKind_t.SupportMaterial) == TankDevices.MaterialLevel_t.LevelEmpty) ||
                        (plateState == PlateDevice.PlateState_t.PlateMissing) ||
                        (plateState == PlateDevice.PlateState_t.PlateRejected) ||
                        (plateState == PlateDevice.PlateState_t.PlateOutOfFoam) ||
                        (plateState == PlateDevice.PlateState_t.PlateMissing) ||
                        (m_paperDevice.GetPaperState() == PaperDevice.PaperState_t.PaperDeviceEmpty) ||
                        (m_paperDevice.GetPaperState() == PaperDevice.PaperState_t.PaperDeviceJammed) ||
                        (m_paperDevice.GetPaperState() == PaperDevice.PaperState_t.PaperDeviceFault) ||
                        (m_paperDevice.GetPaperState() == PaperDevice.PaperState_t.PaperSensorFault))
                    {
                        interventionColorIndex = LED_UC.RED;
                        interventionFlash = true;
                    }
                }
                Intervention_LED_UC.ColorIndex = interventionColorIndex;
                Intervention_LED_UC.Blink = interventionFlash;
            }
        }

        private void UpdateLEDs_timer_Tick(object sender, EventArgs e)
        {
            // LEDs are redrawn only when GetDirtyData reports a change, except in simulation mode
            // where they are redrawn on every tick.
            if((m_LEDdevices.GetDirtyData(ref m_LEDsDirtyDataCount)) || (m_simMode == true))
            {
                DoUpdateLEDs();
            }
            // The connection message is copied from the main form on each tick, so text set there
            // appears here within one interval.
            ConnectionStatus_label.Text = EZPrinter_Form.Self.ConnectionStatus_label.Text;
            string sn = m_EZPstatus.GetMachineSpecs().GetMachineKindSNString();
            string s = "LED Status Indicators" + (sn.Length == 0 ? "" : " - " + sn);
            // The title is reassigned only when the serial-number text changes, so the form is not
            // retitled on every tick.
            if (Text != s) Text = s;
            // Counts down the delay set by AcceptUserInput and re-enables the combo box when it
            // reaches zero.
            if (PrinterSelect_comboBox_Counter > 0)
                if (--PrinterSelect_comboBox_Counter == 0)
                {
                    PrinterSelect_comboBox.Enabled = true;
                    PrinterSelect_comboBox.UseWaitCursor = false;
                }

        }

        /// <summary>
        /// Uses the same order as the constructor (command line first, then registry, then
        /// DefaultAddress) but ignores Program.ServiceDiagArg.
        /// </summary>
        private string GetRemoteAddress()
        {
            string powerOnArg = DefaultAddress;
            RegistryKey regKey = null;
            string[] commandLineArgs = System.Environment.GetCommandLineArgs();
            int commandLineArgsCount = commandLineArgs.Length;
            if (commandLineArgs != null && commandLineArgs.Length > 1)
            {
                try
                {
                    powerOnArg = commandLineArgs[1];
                }
                catch
                {
                    powerOnArg = DefaultAddress;
                }
            }
            else
            {
                regKey = Registry.CurrentUser.CreateSubKey(RegistryKey);
                if (regKey != null)
                {
                    powerOnArg = regKey.GetValue(EZPRemoteAddress, DefaultAddress) as string;
                    regKey.Close();
                }
            }
            return powerOnArg;
        }
        /// <summary>
        /// A remote address can be a valid DNS name or an IP address with an optional port addume /portno 
        /// To validate it we use a DNS lookup for names and regular
        /// parsing for IP addresses
        /// </summary>
        /// <param name="address"></param>
        /// <returns>true if valid address</returns>
        private bool RecordRemoteAddress(string address)
        {
            bool validAddress = false;
            IPAddress parsedInput = null;
            string parseString = address;
            int slash = parseString.LastIndexOf("/");
            if (slash > 0)
            {
                parseString = parseString.Substring(0, slash);
            }
            if (IPAddress.TryParse(parseString, out parsedInput))
            {
                validAddress=true;
            }
            else
            {
                try
                {
                    // Any name that Dns.GetHostEntry resolves is accepted; any exception from the
                    // lookup makes the address invalid.
                    IPHostEntry entry = Dns.GetHostEntry(parseString);
                    validAddress = true;
                }
                catch (Exception)
                {
                    validAddress = false;
                }
            }
            if (validAddress == true)
            {
                //valid address, store it.
                RegistryKey regKey = null;
                regKey = Registry.CurrentUser.CreateSubKey(RegistryKey);
                if (regKey != null)
                {
                    // The full input string, port suffix included, is stored as the current
                    // address.
                    regKey.SetValue(EZPRemoteAddress, address);
                    regKey.Close();
                }

            }
            return validAddress;
        }


        private void AcceptUserInput()
        {
            // The main form's message is cleared first so an earlier error does not stay on
            // screen.
            EZPrinter_Form.Self.ConnectionStatus_label.Text = "";
            string s = PrinterSelect_comboBox.Text;
            // Names shorter than 25 characters are upper-cased, so "prn01" is stored and matched
            // as "PRN01".
            if (s.Length < PrinterNameStringLengthMax) s = s.ToUpper();
            PrinterSelect_comboBox.Enabled = false;
            PrinterSelect_comboBox.UseWaitCursor = true;
            // DoEvents lets the disabled combo box and wait cursor show before the DNS lookup in
            // RecordRemoteAddress.
            Application.DoEvents();
            // Turns one second into timer ticks; with the default 100 ms Interval this is 10
            // ticks, after which UpdateLEDs_timer_Tick re-enables the box.
            PrinterSelect_comboBox_Counter = 1000 / UpdateLEDs_timer.Interval;
            //RecordRemoteAddress will return true if address is valid.
            if (RecordRemoteAddress(s))
            {                
                int index = PrinterSelect_comboBox.FindStringExact(s);
                //remove it if it's already there
                if (index >= 0)
                {
                    // A name already in the list is moved rather than duplicated, and Text is set
                    // again after the removal so the box still shows the entered name.
                    PrinterSelect_comboBox.Items.RemoveAt(index);
                    PrinterSelect_comboBox.Text = s;
                }
                //insert the new item at the front
                PrinterSelect_comboBox.Items.Insert(0, s);
                //update EZPstatus
                m_EZPstatus.Address = s;
                //wake up EZPrinter form to start the connect sequence.
                EZPrinter_Form.Self.DisplayUpdate_timer.Enabled = true;
                EZPrinter_Form.Self.ConnectionStatus_label.Text = "Connecting...";
            }
            else // show the error message and nothing more.
            {
                string message = "Invalid address: " + s;
                // On an invalid address the combo box is still disabled and re-enabled by the tick
                // countdown, and the main form's timer is not started.
                MessageBox.Show(message, "Invalid Address", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

        }


        private void PrinterSelect_comboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing the Enter (carriage return) key will initiate server connect
            if (e.KeyChar == (char)13)
            {
                AcceptUserInput();
            }
            // Deletes the shown name from the history, so CloseOutForm no longer saves it.
            if (e.KeyChar == (char)127) // DEL key detected
            {
                //remove the currently displayed item from the comboBox Items list
                string s = PrinterSelect_comboBox.Text;//item to delete
                int index = PrinterSelect_comboBox.FindStringExact(s);
                if (index >= 0)
                {
                    PrinterSelect_comboBox.Items.Remove(s);
                }
            }
        }

        private void PrinterConnect_iconClickable_UC_Click(object sender, EventArgs e)
        {
            AcceptUserInput();
        }

        private void PowerIcon_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // The main form's timer is started so it can act on the quit flag; disabling the icon
            // blocks a second click.
            EZPrinter_Form.Self.DisplayUpdate_timer.Enabled = true;
            this.PowerIcon_iconClickable_UC.Enabled = false;
            m_EZPstatus.SetQuitGUI(true);
        }


        private void autoConnectCheckBox_Click(object sender, EventArgs e)
        {
            // Writes 1 or 0 to EZPRemoteReconnect; m_autoReconnect is not changed here, and the
            // stored value is read back by the constructor.
            int offOn= 0;
            if(autoConnectCheckBox.Checked)
            {
                offOn= 1;
            }
            Registry.SetValue(@"HKEY_CURRENT_USER\SOFTWARE\Zalbefen\R66", EZPRemoteReconnect, offOn);

        }

        private void PrinterSelect_comboBox_KeyUp(object sender, KeyEventArgs e)
        {
            //handle Ctrl+V, Ctrl+C and Ctrl+A in the printer name combo box
            if (e.KeyData == (Keys.V | Keys.Control))
            {
                // Ctrl+V replaces the whole box text with the clipboard text instead of inserting
                // at the caret.
                PrinterSelect_comboBox.Text = Clipboard.GetText();
            }
            if (e.KeyData == (Keys.C | Keys.Control))
            {
                // Copies only when there is text, because Clipboard.SetText throws on an empty
                // string.
                if (PrinterSelect_comboBox.Text.Length > 0)
                {
                    Clipboard.SetText(PrinterSelect_comboBox.Text);
                }
            }
            if (e.KeyData == (Keys.A | Keys.Control))
            {
                if (PrinterSelect_comboBox.CanSelect)
                {
                    PrinterSelect_comboBox.SelectAll();
                }
            }

          
        }

        private void ZalbefenConnect_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // The icon is hidden and disabled in the constructor; if clicked, it opens a web page,
            // and any failure to start the process is ignored.
            try
            {
                Process.Start("http://connect.vendor.example", null);
            }
            catch
            {
                //nothing to do here 
            }

        }
    }
}
