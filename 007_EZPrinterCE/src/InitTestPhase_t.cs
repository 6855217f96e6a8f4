using System;
using System.Linq;

namespace EZPrinterCE
{
    /// <summary>
    /// Selectors for initialization tests; used to select test name for on-screen text throughout testing
    /// </summary>
    public enum InitTestPhase_t
    {
        /// <summary>
        /// Values are implicit and count up from 0 here, so inserting or reordering members shifts
        /// every later value.
        /// </summary>
        InitSystemInitializing,     // setting up even handler
        InitSystemStartTests,           // getting tests run - all start with start_test command to printer, then await rsp from printer.
        InitSystemCableTest,
        InitSystemTableTest,            // build platform test
        InitSystemThermalTest,          // heater test
        InitSystemCarriageHoming,       // carriage homing test
        InitSystemPaperTest,            // paper feeder
        InitSystemCameraTest,           // camera
        InitSystemTankTest,             // tanks
        InitSystemSupportJetTest,       // support jetting
        InitSystemBuildJetTest,         // build and support jetting
        InitSystemPlateTest,            // x-y motions
        /// <summary>
        /// Counting from InitSystemInitializing at 0, this member is 12.
        /// </summary>
        InitSystemComplete,             //results of all tests complete
    }
}
