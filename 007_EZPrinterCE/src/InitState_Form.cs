/*
 * Shows the printer's start-up tests as a names column, a results column, a progress bar and a
 * status icon. On Load the form takes each device model from the shared EZPstatus and writes the
 * fixed names column once. After that, each call to InitStateUpdate asks every device for its test
 * result and rebuilds the results text. It also picks the first test that has not passed and
 * chooses the icon, writing to a control only when its value has changed. InitStateUpdate needs
 * the device fields, so it can run only after Load has filled them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// Status screen for Init_st: the start-up tests in InitTestPhase_t order, each shown as
    /// checking, passed or failed from its device model. Written only in InitStateUpdate.
    /// </summary>
    public partial class InitState_Form : Form
    {
        /// <summary>
        /// The loops step phase++ from the first test to the last, so every enum value between
        /// these two counts as a test. For example, if the cable test were 1 and the plate test 10,
        /// there would be 10 - 1 + 1 = 10 tests.
        /// </summary>
        private const InitTestPhase_t c_firstTest = InitTestPhase_t.InitSystemCableTest;
        private const InitTestPhase_t c_lastTest = InitTestPhase_t.InitSystemPlateTest;

        /// <summary>
        /// When a device reports both ready and a fault, GetTestResult returns Failed. A device
        /// reporting neither gives Checking.
        /// </summary>
        private enum TestResult_t
        {
            Checking,
            Passed,
            Failed,
        }

        private EZPstatus m_EZPstatus;
        private PrinterStatus m_printerStatus;
        private CableCollection m_cableCollection;
        private CameraDevice m_cameraDevice;
        private CarriageDevice m_carriageDevice;
        private JetDevices m_jetDevices;
        private PaperDevice m_paperDevice;
        private PlateDevice m_plateDevice;
        private TableDevice m_tableDevice;
        private TankDevices m_tankDevices;
        private ThermalDevices m_thermalDevices;
        /// <summary>
        /// Starts as null, so the first update always writes the results text, which is never null.
        /// </summary>
        private string m_resultsTextLast;
        /// <summary>
        /// Starts at the same phase whose name, "Initializing", the designer already puts in
        /// CurrentTest_label.
        /// </summary>
        private InitTestPhase_t m_currentPhaseLast = InitTestPhase_t.InitSystemInitializing;

        // -----------------------------------------------------------------------
        // Constructors
        // -----------------------------------------------------------------------
        public InitState_Form(EZPstatus EZPstatus    // Overall status of the printer
                              )
        {
            InitializeComponent();
            m_EZPstatus = EZPstatus;
            // Set after InitializeComponent, so it replaces the size the designer gave the form.
            base.Size = m_EZPstatus.GetPrimaryScreenSize();     // Full-size on the screen we're running on
        }

        /// <summary>
        /// Device fields stay null until this runs, and InitStateUpdate reads them through
        /// GetTestResult.
        /// </summary>
        private void InitState_Form_Load(object sender, System.EventArgs e)
        {
            m_printerStatus = m_EZPstatus.GetPrinterStatus();
            m_cableCollection = m_EZPstatus.GetCableCollection();
            m_cameraDevice = m_EZPstatus.GetCameraDevice();
            m_carriageDevice = m_EZPstatus.GetCarriageDevice();
            m_jetDevices = m_EZPstatus.GetJetDevices();
            m_paperDevice = m_EZPstatus.GetPaperDevice();
            m_plateDevice = m_EZPstatus.GetPlateDevice();
            m_tableDevice = m_EZPstatus.GetTableDevice();
            m_tankDevices = m_EZPstatus.GetTankDevices();
            m_thermalDevices = m_EZPstatus.GetThermalDevices();

            // The names never change, so they are built once here. Each one ends in "\n", which
            // lines it up with its row in the results column.
            string names = "";
            for (InitTestPhase_t phase = c_firstTest; phase <= c_lastTest; phase++)
            {
                names += GetTestName(phase) + "\n";
            }
            TestNames_label.Text = names;
            InitProgress_progressBar.Minimum = 0;
            // The maximum equals the number of tests, so the bar fills only when InitStateUpdate
            // counts every test as passed.
            InitProgress_progressBar.Maximum = (int)c_lastTest - (int)c_firstTest + 1;
            // Fills the results, current test and icon at once, instead of leaving the designer's
            // placeholder texts on screen.
            InitStateUpdate();
        }

        // -----------------------------------------------------------------------
        // CloseOutForm - Get ready to destroy parent menu
        // -----------------------------------------------------------------------
        public void CloseOutForm()
        {
            this.Close();
            base.Dispose();
        }

        /// <summary>
        /// InitSystemComplete has its own text for the finished state. Any value without a case,
        /// including InitSystemInitializing, falls to "Initializing".
        /// </summary>
        private static string GetTestName(InitTestPhase_t phase)
        {
            switch (phase)
            {
                case InitTestPhase_t.InitSystemCableTest:      return "Cables";
                case InitTestPhase_t.InitSystemTableTest:      return "Build platform";
                case InitTestPhase_t.InitSystemThermalTest:    return "Heaters";
                case InitTestPhase_t.InitSystemCarriageHoming: return "Carriage homing";
                case InitTestPhase_t.InitSystemPaperTest:      return "Paper feeder";
                case InitTestPhase_t.InitSystemCameraTest:     return "Camera";
                case InitTestPhase_t.InitSystemTankTest:       return "Tanks";
                case InitTestPhase_t.InitSystemSupportJetTest: return "Support printhead";
                case InitTestPhase_t.InitSystemBuildJetTest:   return "Build printhead";
                case InitTestPhase_t.InitSystemPlateTest:      return "Plate";
                case InitTestPhase_t.InitSystemComplete:       return "All tests complete";
                default:                                       return "Initializing";
            }
        }

        /// <summary>
        /// A test has passed once its device reports ready, and failed while it reports a fault.
        /// </summary>
        private TestResult_t GetTestResult(InitTestPhase_t phase)
        {
            // Both flags start false, so a phase with no case below counts as Checking.
            bool passed = false, failed = false;
            switch (phase)
            {
                case InitTestPhase_t.InitSystemCableTest:
                    passed = m_cableCollection.GetCablesReady();
                    failed = m_cableCollection.GetAnyCableDisconnectActive();
                    break;
                case InitTestPhase_t.InitSystemTableTest:
                    failed = m_tableDevice.GetTableFaultActive();
                    // Passing needs both a known table state and no motion. A table that is still
                    // moving counts as Checking even when its state is known.
                    passed = m_tableDevice.GetTableState() != TableDevice.TableState_t.TableUnknown && !m_tableDevice.GetTableInMotion();
                    break;
                case InitTestPhase_t.InitSystemThermalTest:
                    failed = m_thermalDevices.GetAnyThermalFaultActive();
                    passed = m_thermalDevices.GetAnyThermalStatus() == ThermalDevices.ThermalStatus_t.ThermalDeviceOK;
                    break;
                case InitTestPhase_t.InitSystemCarriageHoming:
                    failed = m_carriageDevice.GetCarriageFaultActive();
                    passed = m_carriageDevice.GetCarriageState() == CarriageDevice.CarriageState_t.BothAxesReady;
                    break;
                case InitTestPhase_t.InitSystemPaperTest:
                    failed = m_paperDevice.GetPaperFaultActive();
                    passed = m_paperDevice.GetPaperReadyToStartJob();
                    break;
                case InitTestPhase_t.InitSystemCameraTest:
                    failed = m_cameraDevice.GetCameraFaultActive();
                    passed = m_cameraDevice.GetCameraReady();
                    break;
                case InitTestPhase_t.InitSystemTankTest:
                    failed = m_tankDevices.GetTankFaultActive();
                    // Passes when the tanks do not report not-ready.
                    passed = !m_tankDevices.GetTanksNotReady();
                    break;
                case InitTestPhase_t.InitSystemSupportJetTest:
                    // The fault is looked up by jet kind, while readiness comes from the matching
                    // jet object.
                    failed = m_jetDevices.GetJetFaulted(JetKind_t.JetSpt);
                    passed = m_jetDevices.SupportJet.GetJetReady();
                    break;
                case InitTestPhase_t.InitSystemBuildJetTest:
                    failed = m_jetDevices.GetJetFaulted(JetKind_t.JetBld);
                    passed = m_jetDevices.BuildJet.GetJetReady();
                    break;
                case InitTestPhase_t.InitSystemPlateTest:
                    failed = m_plateDevice.GetPlateFaultActive();
                    passed = m_plateDevice.GetPlateReadyToStartJob();
                    break;
            }
            // The fault check comes first, so a ready but faulted device shows FAILED.
            return failed ? TestResult_t.Failed : (passed ? TestResult_t.Passed : TestResult_t.Checking);
        }

        // -----------------------------------------------------------------------
        // InitStateUpdate - Show the progress of the start-up tests
        // -----------------------------------------------------------------------
        public void InitStateUpdate()
        {
            string results = "";
            int passedCount = 0;
            bool anyFailed = false;
            // InitSystemComplete marks that no unfinished test has been found yet. It stays that
            // way only if every test passes.
            InitTestPhase_t currentPhase = InitTestPhase_t.InitSystemComplete;

            // For example, if cables passed, the build platform is checking and the heaters
            // failed, currentPhase becomes the table test. The label then reads "Testing: Build
            // platform", and the icon shows not-ready.
            for (InitTestPhase_t phase = c_firstTest; phase <= c_lastTest; phase++)
            {
                TestResult_t result = GetTestResult(phase);
                switch (result)
                {
                    case TestResult_t.Passed:
                        passedCount++;
                        results += "passed\n";
                        break;
                    case TestResult_t.Failed:
                        anyFailed = true;
                        results += "FAILED\n";
                        break;
                    default:
                        results += "checking...\n";
                        break;
                }
                // The current test is the first one in order that has not passed.
                if (result != TestResult_t.Passed && currentPhase == InitTestPhase_t.InitSystemComplete)
                {
                    currentPhase = phase;
                }
            }

            // Texts are written only when they change, so an unchanged state causes no repaint.
            if (m_resultsTextLast != results)
            {
                // The bar moves only inside this check. That still keeps it in step, because each
                // passed test adds its own "passed" line, so any change in passedCount also
                // changes the text.
                m_resultsTextLast = TestResults_label.Text = results;
                InitProgress_progressBar.Value = passedCount;
            }
            if (m_currentPhaseLast != currentPhase)
            {
                m_currentPhaseLast = currentPhase;
                // Once all tests pass, the label drops the "Testing: " prefix and shows "All tests
                // complete".
                CurrentTest_label.Text = (currentPhase == InitTestPhase_t.InitSystemComplete)
                    ? GetTestName(currentPhase)
                    : "Testing: " + GetTestName(currentPhase);
            }

            ReadyStatus_48x48_UC.ReadyStatus_t readyStatus_icon;
            // A lost controller link outranks a failed test, except in simulation mode, where the
            // link state is ignored. With no failure the busy icon stays, even when all tests have
            // passed.
            if (m_printerStatus.GetSSIctrlCommState() != PrinterStatus.CommState_t.Connected && !m_EZPstatus.GetSimulationMode())
                readyStatus_icon = ReadyStatus_48x48_UC.ReadyStatus_t.NotConnectedIcon;
            else if (anyFailed)
                readyStatus_icon = ReadyStatus_48x48_UC.ReadyStatus_t.NotReadyIcon;
            else
                readyStatus_icon = ReadyStatus_48x48_UC.ReadyStatus_t.BusyIcon;
            // Assigned only on change, like the texts above, so repeated calls with the same state
            // leave the icon control alone.
            if (InitState_readyStatus_48x48_UC.ReadyStatus != readyStatus_icon)
            {
                InitState_readyStatus_48x48_UC.ReadyStatus = readyStatus_icon;
            }
        }
    }
}
