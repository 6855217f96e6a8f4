using System;
using System.Diagnostics;
using System.Text;
using System.Threading;
using EZPrinterCE;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The GUI's EZPstatus and RemoteIO connected to the printer controller stand-in, started as
    /// its users start it (mono Controller.exe ADDRESS) on TCP port 65259 of a loopback address of
    /// its own, the address the GUI is given.
    /// </summary>
    public class ControllerTests : IDisposable
    {
        Process m_controller;
        StringBuilder m_output = new StringBuilder();
        EZPstatus m_status;
        string m_address = "127.6." + new Random().Next(1, 255) + "." + new Random().Next(1, 255);

        public ControllerTests()
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "Controller.exe " + m_address);
            info.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            m_controller = Process.Start(info);
            m_controller.OutputDataReceived += (s, e) => { lock (m_output) m_output.AppendLine(e.Data); };
            m_controller.BeginOutputReadLine();
            Assert.True(Wait(() => Output.Contains("listening on TCP " + m_address + ":65259"), 10000), Output);
        }

        public void Dispose()
        {
            if (m_status != null)
                m_status.Close();
            try { m_controller.Kill(); } catch (InvalidOperationException) { }
            m_controller.WaitForExit(5000);
            m_controller.Dispose();
        }

        string Output
        {
            get { lock (m_output) return m_output.ToString(); }
        }

        bool Wait(Func<bool> done, int timeout_ms)
        {
            for (int waited = 0; waited < timeout_ms; waited += 100)
            {
                if (m_status != null)
                    m_status.ProcessRemoteData();
                if (done())
                    return true;
                Thread.Sleep(100);
            }
            return false;
        }

        PrinterStatus.PrinterState_t State
        {
            get { return m_status.GetPrinterStatus().GetSystemState(); }
        }

        void Connect()
        {
            m_status = new EZPstatus();
            m_status.Address = m_address;
            Assert.True(m_status.GetRemoteIO().Start());
        }

        [Fact]
        public void ServerStatusStateBecomesThePrinterState()
        {
            m_controller.StandardInput.WriteLine("standby");
            Connect();

            Assert.True(Wait(() => State == PrinterStatus.PrinterState_t.Standby_st, 10000), State.ToString());
            m_controller.StandardInput.WriteLine("jobpaused");
            Assert.True(Wait(() => State == PrinterStatus.PrinterState_t.JobPaused_st, 10000), State.ToString());
            Assert.StartsWith("StandInJob", m_status.GetJobModel().GetJobName());
            Assert.Contains("GUI connected", Output);
        }

        [Fact]
        public void CommandsFromEZPstatusChangeTheReportedState()
        {
            m_controller.StandardInput.WriteLine("standby");
            Connect();
            Assert.True(Wait(() => State == PrinterStatus.PrinterState_t.Standby_st, 10000), State.ToString());

            m_status.CmdSystemWake();
            Assert.True(Wait(() => State == PrinterStatus.PrinterState_t.Idle_st, 10000), State.ToString());
            Assert.Contains("GUI -> WakeSystem", Output);

            m_status.CmdJobStart(false);
            Assert.True(Wait(() => State == PrinterStatus.PrinterState_t.JobRunning_st, 10000), State.ToString());
            m_status.CmdJobPause();
            Assert.True(Wait(() => State == PrinterStatus.PrinterState_t.JobPaused_st, 10000), State.ToString());
            m_status.CmdJobTerminate();
            Assert.True(Wait(() => State == PrinterStatus.PrinterState_t.Idle_st, 10000), State.ToString());
            Assert.Contains("GUI -> StartJob 0 0", Output);
            Assert.Contains("GUI -> TerminateJob", Output);
        }

        [Fact]
        public void PackageCreditRemovalMovesACreditToThePrinterAndAFailedScanIsReported()
        {
            Connect();
            m_controller.StandardInput.WriteLine("package mixed");
            m_controller.StandardInput.WriteLine("credits 2 2");
            TankDevices tanks = m_status.GetTankDevices();
            Assert.True(Wait(() => tanks.GetBuildCredits() == 2, 10000), tanks.GetBuildCredits().ToString());
            EZPDatastore.RfidTagScanResult result = new EZPDatastore.RfidTagScanResult();

            m_status.CmdPackageCreditRemovalRequested(MaterialKind_t.BuildMaterial);
            Assert.True(Wait(() => m_status.GetRfidTagScanDevice().GetScanResult(ref result), 10000), Output);
            Assert.Equal((int)EZPDatastore.RfidTagScanResult.ResultCode_t.Success, result.m_resultCode);
            Assert.Equal(3u, result.m_updatedCrayonCount);
            Assert.True(Wait(() => tanks.GetBuildCredits() == 3, 10000), tanks.GetBuildCredits().ToString());
            Assert.Equal(2u, tanks.GetSupportCredits());

            m_controller.StandardInput.WriteLine("scan fail");
            Assert.True(Wait(() => Output.Contains("next scan fails"), 10000), Output);
            m_status.CmdPackageScanRequested(MaterialKind_t.UnspecifiedMaterial);
            Assert.True(Wait(() => m_status.GetRfidTagScanDevice().GetScanResult(ref result), 10000), Output);
            Assert.Equal((int)EZPDatastore.RfidTagScanResult.ResultCode_t.TagScannerError, result.m_resultCode);
        }
    }
}
