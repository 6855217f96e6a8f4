/*
 * Exercises the GUI core against a simulated printer controller. ControllerLink plays the
 * controller's end: frames built with Wire.DataFrame and Wire.Tlv go in through Send, and
 * WaitForQueue holds until the expected number of frames is queued. Only then does
 * EZPstatus.ProcessRemoteData fold them into the device models that the getters read back.
 * Commands issued through EZPstatus travel the other way and are read off link.Controller with
 * Wire.ReadFrame. The other tests drive TlvObject parsing directly, catch Logger output on a local
 * UDP socket and fetch files from a local TftpServer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using EZPrinterCE;
using Tests;
using Xunit;

namespace GuiCoreTests
{
    public class RemoteLinkTests
    {
        [Fact]
        public void DataFramesFromTheController_ReachTheDeviceModels()
        {
            using (ControllerLink link = new ControllerLink())
            {
                link.Send(Wire.DataFrame(EZPDatastore.SubType.CmdDataServerStatus,
                    Wire.Tlv(0, (byte)EZPDatastore.SystemState_t.Idle_st, 9, (byte)1, 13, (byte)1)));
                link.Send(Wire.DataFrame(EZPDatastore.SubType.CmdDataThermalDevice,
                    Wire.Tlv(0, 70, 1, 68, 2, 73, 3, 67, 11, (byte)EZPDatastore.ThermalDevices.BuildJet)));
                link.Send(Wire.DataFrame(EZPDatastore.SubType.CmdDataTankDevices,
                    Wire.Tlv(0, (byte)EZPDatastore.MaterialLevel_t.LevelOK, 1, (byte)EZPDatastore.MaterialLevel_t.LevelLow,
                             2, (byte)80, 3, (byte)20, 23, 3.0f)));
                link.Send(Wire.DataFrame(EZPDatastore.SubType.CmdDataCommandEnables, Wire.Tlv((int)EZPDatastore.tlvCommandEnables_t.CrossPlateUsageConfirmedEnable_e, true)));
                link.Send(Wire.DataFrame(EZPDatastore.SubType.CmdDataRfidTagScanResult,
                    Wire.Tlv(0, (byte)2, 1, 1, 2, BitConverter.GetBytes(5u), 3, BitConverter.GetBytes(4u), 4, BitConverter.GetBytes(6u))));
                // a finished job: completion time (tag 1) 10:40, last layer (tag 2) 10:30
                link.Send(Wire.DataFrame(EZPDatastore.SubType.CmdDataJobStatus,
                    Wire.Tlv(1, Wire.Time(2026, 3, 5, 10, 40, 0), 2, Wire.Time(2026, 3, 5, 10, 30, 0), 14, (byte)EZPDatastore.JobState_t.JobFinished)));
                // Six frames were sent above. Processing before all of them are queued would leave
                // some models at their defaults and make the assertions depend on timing.
                link.WaitForQueue(6);

                EZPstatus s = link.Status;
                s.ProcessRemoteData();

                Assert.Equal(PrinterStatus.PrinterState_t.Idle_st, s.GetPrinterStatus().GetSystemState());
                Assert.Equal(CameraDevice.CameraDeviceState_t.CameraDeviceOK, s.GetCameraDevice().GetCameraState());
                Assert.True(s.GetCutterVacuumDevices().GetCutterReady());
                // Tags 0 to 3 carry the readings 70, 68, 73 and 67, and tag 11 selects BuildJet.
                // The BuildJet model reports 68, the tag 1 value.
                Assert.Equal(68, s.GetThermalDevices().BuildJet.GetReading_degC());
                Assert.Equal(TankDevices.MaterialLevel_t.LevelOK, s.GetTankDevices().GetMaterialLevel(MaterialKind_t.BuildMaterial));
                Assert.Equal(TankDevices.MaterialLevel_t.LevelLow, s.GetTankDevices().GetMaterialLevel(MaterialKind_t.SupportMaterial));
                // Tag 23 was sent as the float 3.0f and comes back as the unsigned credit count 3.
                Assert.Equal(3u, s.GetTankDevices().GetBuildCredits());
                Assert.True(s.GetSystemPlateCrossUsageConfirmRequest());
                EZPDatastore.RfidTagScanResult scan = new EZPDatastore.RfidTagScanResult();
                Assert.True(s.GetRfidTagScanDevice().GetScanResult(ref scan));
                Assert.Equal((int)EZPDatastore.RfidTagScanResult.ResultCode_t.Success, scan.m_resultCode);
                // Tag 2 carried 5 and tag 4 carried 6; the tag 3 value, 4, is not checked here.
                Assert.Equal(5u, scan.m_updatedCrayonCount);
                Assert.Equal(6u, scan.m_updatedSupportCrayonCount);
                // The finish time reported is 10:30, the tag 2 time, not the 10:40 of tag 1.
                Assert.Equal(new DateTime(2026, 3, 5, 10, 30, 0), s.GetJobModel().GetJobFinishTime());
            }
        }

        [Fact]
        public void CommandsOfEZPstatus_ArriveAsThePollCmdFrames()
        {
            using (ControllerLink link = new ControllerLink())
            {
                int length;
                link.Status.CmdSystemWake();
                byte[] cmd = Wire.ReadFrame(link.Controller, out length);
                // The frame length grows with the command payload: the one-byte wake command gives
                // 33, and the four-byte start command below gives 36.
                Assert.Equal(33, length);
                Assert.Equal(new byte[] { (byte)EZPDatastore.CommandId.WakeSystem }, cmd);

                link.Status.CmdJobStart(true);
                cmd = Wire.ReadFrame(link.Controller, out length);
                Assert.Equal(36, length);
                Assert.Equal(new byte[] { (byte)EZPDatastore.CommandId.StartJob, 0, 1, 0 }, cmd);

                link.Status.CmdTableMoveRelative(-5);
                cmd = Wire.ReadFrame(link.Controller, out length);
                // The move of -5 arrives as the 16-bit little-endian two's complement 0xFFFB, that
                // is bytes 0xFB then 0xFF.
                Assert.Equal(new byte[] { (byte)EZPDatastore.CommandId.TableMove, 1, 0xFB, 0xFF }, cmd);
            }
        }

        [Fact]
        public void AFrameWithABadMarker_IsSkipped_TheNextOneIsRead()
        {
            using (ControllerLink link = new ControllerLink())
            {
                link.Send(new byte[] { 1, 2, 3, 4, 36, 0, 0, 0, 9, 9, 9, 9 });
                // The pause separates the malformed bytes from the next frame on the wire. The
                // test then expects only that next frame to be queued.
                Thread.Sleep(500);
                link.Send(Wire.DataFrame(EZPDatastore.SubType.CmdDataServerStatus,
                    Wire.Tlv(0, (byte)EZPDatastore.SystemState_t.Standby_st)));
                link.WaitForQueue(1);
                link.Status.ProcessRemoteData();
                Assert.Equal(PrinterStatus.PrinterState_t.Standby_st, link.Status.GetPrinterStatus().GetSystemState());
            }
        }
    }

    public class TlvAndDeviceModelTests
    {
        [Fact]
        public void AbsentTags_GiveTheDefaults()
        {
            // only the job state and an unrelated tag are sent
            byte[] tlv = Wire.Tlv(14, (byte)3, 99, 12345);
            // Tag 14 holds 3 and tag 99 means nothing to JobStatus, so every other field must fall
            // back to its empty or zero default.
            EZPDatastore.JobStatus job = new EZPDatastore.JobStatus(tlv, 0);
            Assert.Equal(3, job.m_jobState);
            Assert.Equal("", job.m_jobName);
            Assert.Equal(0, job.m_jobTimeElapsed_sec);
            Assert.Equal(0, job.m_jobStartTime.year);

            EZPDatastore.TankDevices tanks = new EZPDatastore.TankDevices(tlv, 0);
            // The same buffer carries no tank tags, yet the pressure state comes back as
            // TankPressureOK.
            Assert.Equal((byte)EZPDatastore.TankPressureState_t.TankPressureOK, tanks.m_buildTankPressureState);

            // a value shorter than its type is taken as absent; an embedded object is read whole
            TlvObject o = new TlvObject(Wire.Tlv(1, (byte)7, 2, Wire.Tlv(0, (byte)5)), 0);
            // Tag 1 holds one byte, too short for an Int32, so the -1 default comes back, while
            // getByte on the same tag reads 7.
            Assert.Equal(-1, o.getInt32(1, -1));
            Assert.Equal(7, o.getByte(1, 0));
            Assert.Equal(5, o.getEmbeddedTlvObject(2).getByte(0, 0));
            Assert.Null(o.getEmbeddedTlvObject(3));
        }
    }

    public class LoggerTests
    {
        [Fact]
        public void LoggerLines_GoToTheLogServiceAddress_InItsLineFormat()
        {
            using (UdpClient server = new UdpClient(new IPEndPoint(IPAddress.Parse("127.1.1.1"), 61453)))
            {
                // The five-second timeout makes Receive throw instead of blocking forever if no
                // datagram comes.
                server.Client.ReceiveTimeout = 5000;
                string text = "logger test " + Guid.NewGuid();
                Logger.GetLogger().Warn(text);
                IPEndPoint from = null;
                byte[] data;
                // Other log lines may reach the same socket first, so datagrams are skipped until
                // the one holding this test's unique text arrives.
                do
                    data = server.Receive(ref from);
                while (!Encoding.ASCII.GetString(data).Contains(text));
                Assert.Equal(0, data[0]);    // LogCommands.LC_None
                // After the leading byte comes a yyyy/MM/dd HH:mm:ss stamp, two spaces, the level,
                // one space and the text, with nothing after it.
                Assert.Matches(@"^\d{4}/\d\d/\d\d \d\d:\d\d:\d\d  Warn " + Regex.Escape(text) + "$",
                    Encoding.ASCII.GetString(data, 1, data.Length - 1));
            }
        }
    }

    public class TftpTests
    {
        [Fact]
        public void TftpClient_FetchesAFile_AndReportsAMissingOne()
        {
            using (TftpServer server = new TftpServer())
            {
                string name = "tftp-test-" + Guid.NewGuid().ToString("N") + ".txt";
                // 700 'x' plus ' end' is 704 characters, which TFTP's 512-byte blocks split into
                // 512 and 192.
                string content = new string('x', 700) + " end";     // two blocks
                server.Put(name, content);
                string local = Path.Combine(Path.GetTempPath(), name);
                try
                {
                    Assert.Equal(TftpClient.Status.Success, Fetch(name, local));
                    Assert.Equal(content, File.ReadAllText(local));
                    Assert.Equal(TftpClient.Status.FileNotFound, Fetch("missing-" + name, local + ".2"));
                }
                finally
                {
                    // Both files are removed even when an assertion fails; the Guid makes each
                    // name unique.
                    File.Delete(local);
                    server.Delete(name);
                }
            }
        }

        /// <summary>
        /// Turns the callback-based client into a blocking call: the callback stores the status and
        /// sets the event this method waits on.
        /// </summary>
        static TftpClient.Status Fetch(string remote, string local)
        {
            ManualResetEvent done = new ManualResetEvent(false);
            // The callback overwrites ServerError; if it never runs, the wait below fails the test
            // before this value could be returned.
            TftpClient.Status result = TftpClient.Status.ServerError;
            TftpClient client = new TftpClient(null, delegate(TftpClient.Status status, bool fileSend, string filePath)
            {
                result = status;
                done.Set();
            });
            // A true return is asserted first. The transfer's outcome is taken from the callback,
            // not from this return value.
            Assert.True(client.ReceiveFile("127.0.0.1", remote, local));
            Assert.True(done.WaitOne(20000), "no end of transfer");
            return result;
        }
    }
}
