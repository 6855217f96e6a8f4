using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using EZPrinterCE;
using Xunit;

namespace GuiCoreTests
{
    /// <summary>
    /// Frames and TLV objects as the printer controller writes them (little-endian).
    /// </summary>
    static class Wire
    {
        public static byte[] Tlv(params object[] tagValue)
        {
            MemoryStream entries = new MemoryStream();
            for (int i = 0; i < tagValue.Length; i += 2)
            {
                object v = tagValue[i + 1];
                byte[] value =
                    v is bool ? new byte[] { (byte)((bool)v ? 1 : 0) } :
                    v is byte ? new byte[] { (byte)v } :
                    v is int ? BitConverter.GetBytes((int)v) :
                    v is float ? BitConverter.GetBytes((float)v) :
                    v is string ? Encoding.ASCII.GetBytes((string)v) :
                    (byte[])v;
                entries.WriteByte((byte)(int)tagValue[i]);
                entries.Write(BitConverter.GetBytes((ushort)value.Length), 0, 2);
                entries.Write(value, 0, value.Length);
            }
            MemoryStream o = new MemoryStream();
            o.Write(BitConverter.GetBytes((ushort)entries.Length), 0, 2);
            entries.WriteTo(o);
            return o.ToArray();
        }

        public static byte[] DataFrame(EZPDatastore.SubType subType, byte[] tlv)
        {
            MemoryStream s = new MemoryStream();
            foreach (int v in new int[] { 0x55AA55AA, 32 + 4 + tlv.Length, 1, 202, 1, 3, 0, 7 })
                s.Write(BitConverter.GetBytes(v), 0, 4);
            s.WriteByte(28);
            s.Write(BitConverter.GetBytes((ushort)tlv.Length), 0, 2);
            s.WriteByte((byte)subType);
            s.Write(tlv, 0, tlv.Length);
            return s.ToArray();
        }

        /// <summary>One frame from the GUI: the header's length and phc, and the command bytes.</summary>
        public static byte[] ReadFrame(NetworkStream s, out int length)
        {
            byte[] head = ReadFully(s, 32);
            Assert.Equal(0x55AA55AA, BitConverter.ToInt32(head, 0));
            length = BitConverter.ToInt32(head, 4);
            return ReadFully(s, length - 32);
        }

        static byte[] ReadFully(NetworkStream s, int count)
        {
            byte[] buf = new byte[count];
            int got = 0;
            while (got < count)
            {
                int n = s.Read(buf, got, count - got);
                Assert.True(n > 0, "connection closed");
                got += n;
            }
            return buf;
        }
    }

    /// <summary>
    /// The GUI's EZPstatus connected through its RemoteIO to a controller played by the test on
    /// 127.0.0.1:65259, the port RemoteIO uses.
    /// </summary>
    sealed class Link : IDisposable
    {
        public readonly EZPstatus Status = new EZPstatus();
        public readonly NetworkStream Controller;
        readonly TcpListener m_listener = new TcpListener(IPAddress.Loopback, 65259);
        readonly TcpClient m_client;

        public Link()
        {
            m_listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            m_listener.Start();
            Assert.True(Status.GetRemoteIO().Start(), "RemoteIO did not connect");
            m_client = m_listener.AcceptTcpClient();
            Controller = m_client.GetStream();
            Controller.ReadTimeout = 5000;
            // every new link starts with a NoOp
            int length;
            byte[] noop = Wire.ReadFrame(Controller, out length);
            Assert.Equal(0, noop[0]);
        }

        public void Send(byte[] frame)
        {
            Controller.Write(frame, 0, frame.Length);
        }

        public void WaitForQueue(int count)
        {
            Stopwatch w = Stopwatch.StartNew();
            while (Status.GetRemoteIO().ReceiveQueueCount < count && w.ElapsedMilliseconds < 5000)
                Thread.Sleep(20);
            Assert.Equal(count, Status.GetRemoteIO().ReceiveQueueCount);
        }

        public void Dispose()
        {
            m_client.Close();
            Status.Close();
            m_listener.Stop();
        }
    }

    public class RemoteLinkTests
    {
        [Fact]
        public void DataFramesFromTheController_ReachTheDeviceModels()
        {
            using (Link link = new Link())
            {
                link.Send(Wire.DataFrame(EZPDatastore.SubType.CmdDataServerStatus,
                    Wire.Tlv(0, (byte)EZPDatastore.SystemState_t.Idle_st, 9, (byte)1, 13, (byte)1)));
                link.Send(Wire.DataFrame(EZPDatastore.SubType.CmdDataThermalDevice,
                    Wire.Tlv(0, 70, 1, 68, 2, 73, 3, 67, 11, (byte)EZPDatastore.ThermalDevices.BuildJet)));
                link.Send(Wire.DataFrame(EZPDatastore.SubType.CmdDataTankDevices,
                    Wire.Tlv(0, (byte)EZPDatastore.MaterialLevel_t.LevelOK, 1, (byte)EZPDatastore.MaterialLevel_t.LevelLow,
                             2, (byte)80, 3, (byte)20, 23, 3.0f)));
                link.Send(Wire.DataFrame(EZPDatastore.SubType.CmdDataCommandEnables, Wire.Tlv(8, true)));
                link.Send(Wire.DataFrame(EZPDatastore.SubType.CmdDataRfidTagScanResult,
                    Wire.Tlv(0, (byte)2, 1, 1, 2, BitConverter.GetBytes(5u), 3, BitConverter.GetBytes(4u), 4, BitConverter.GetBytes(6u))));
                link.WaitForQueue(5);

                EZPstatus s = link.Status;
                s.ProcessRemoteData();

                Assert.Equal(PrinterStatus.PrinterState_t.Idle_st, s.GetPrinterStatus().GetSystemState());
                Assert.Equal(CameraDevice.CameraDeviceState_t.CameraDeviceOK, s.GetCameraDevice().GetCameraState());
                Assert.True(s.GetCutterVacuumDevices().GetCutterReady());
                Assert.Equal(68, s.GetThermalDevices().BuildJet.GetReading_degC());
                Assert.Equal(TankDevices.MaterialLevel_t.LevelOK, s.GetTankDevices().GetMaterialLevel(MaterialKind_t.BuildMaterial));
                Assert.Equal(TankDevices.MaterialLevel_t.LevelLow, s.GetTankDevices().GetMaterialLevel(MaterialKind_t.SupportMaterial));
                Assert.Equal(3u, s.GetTankDevices().GetBuildCredits());
                Assert.True(s.GetSystemPlateCrossUsageConfirmRequest());
                EZPDatastore.RfidTagScanResult scan = new EZPDatastore.RfidTagScanResult();
                Assert.True(s.GetRfidTagScanDevice().GetScanResult(ref scan));
                Assert.Equal((int)EZPDatastore.RfidTagScanResult.ResultCode_t.Success, scan.m_resultCode);
                Assert.Equal(5u, scan.m_updatedCrayonCount);
                Assert.Equal(6u, scan.m_updatedSupportCrayonCount);
            }
        }

        [Fact]
        public void CommandsOfEZPstatus_ArriveAsThePollCmdFrames()
        {
            using (Link link = new Link())
            {
                int length;
                link.Status.CmdSystemWake();
                byte[] cmd = Wire.ReadFrame(link.Controller, out length);
                Assert.Equal(33, length);
                Assert.Equal(new byte[] { (byte)EZPDatastore.CommandId.WakeSystem }, cmd);

                link.Status.CmdJobStart(true);
                cmd = Wire.ReadFrame(link.Controller, out length);
                Assert.Equal(36, length);
                Assert.Equal(new byte[] { (byte)EZPDatastore.CommandId.StartJob, 0, 1, 0 }, cmd);

                link.Status.CmdTableMoveRelative(-5);
                cmd = Wire.ReadFrame(link.Controller, out length);
                Assert.Equal(new byte[] { (byte)EZPDatastore.CommandId.TableMove, 1, 0xFB, 0xFF }, cmd);
            }
        }

        [Fact]
        public void AFrameWithABadMarker_IsSkipped_TheNextOneIsRead()
        {
            using (Link link = new Link())
            {
                link.Send(new byte[] { 1, 2, 3, 4, 36, 0, 0, 0, 9, 9, 9, 9 });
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
            EZPDatastore.JobStatus job = new EZPDatastore.JobStatus(tlv, 0);
            Assert.Equal(3, job.m_jobState);
            Assert.Equal("", job.m_jobName);
            Assert.Equal(0, job.m_jobTimeElapsed_sec);
            Assert.Equal(0, job.m_jobStartTime.year);

            EZPDatastore.TankDevices tanks = new EZPDatastore.TankDevices(tlv, 0);
            Assert.Equal((byte)EZPDatastore.TankPressureState_t.TankPressureOK, tanks.m_buildTankPressureState);

            // a value shorter than its type is taken as absent; an embedded object is read whole
            TlvObject o = new TlvObject(Wire.Tlv(1, (byte)7, 2, Wire.Tlv(0, (byte)5)), 0);
            Assert.Equal(-1, o.getInt32(1, -1));
            Assert.Equal(7, o.getByte(1, 0));
            Assert.Equal(5, o.getEmbeddedTlvObject(2).getByte(0, 0));
            Assert.Null(o.getEmbeddedTlvObject(3));
        }

        [Fact]
        public void DirtyData_IsReportedOncePerChangeToEachReader()
        {
            CableCollection cables = new CableCollection();
            uint formA = 0, formB = 0;
            Assert.False(cables.GetDirtyData(ref formA));

            cables.SetValuesDataStore(new EZPDatastore.ConnectionStatus(
                Wire.Tlv(0, (int)EZPDatastore.connection_Status.connector_Pump), 0));
            Assert.True(cables.GetDirtyData(ref formA));
            Assert.False(cables.GetDirtyData(ref formA));
            Assert.True(cables.GetDirtyData(ref formB));
            Assert.True(cables.GetAnyCableDisconnectActive());
            Assert.False(cables.GetCablesReady());

            cables.ForceDirtyData();
            Assert.True(cables.GetDirtyData(ref formA));
        }
    }

    public class LoggerTests
    {
        [Fact]
        public void LoggerLines_GoToTheLogServiceAddress_InItsLineFormat()
        {
            using (UdpClient server = new UdpClient(new IPEndPoint(IPAddress.Parse("127.1.1.1"), 61453)))
            {
                server.Client.ReceiveTimeout = 5000;
                string text = "gui-core logger " + Guid.NewGuid();
                Logger.GetLogger().Warn(text);
                IPEndPoint from = null;
                byte[] data;
                do
                    data = server.Receive(ref from);
                while (!Encoding.ASCII.GetString(data).Contains(text));
                Assert.Equal(0, data[0]);    // LogCommands.LC_None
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
                string name = "gui-core-" + Guid.NewGuid().ToString("N") + ".txt";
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
                    File.Delete(local);
                    server.Delete(name);
                }
            }
        }

        static TftpClient.Status Fetch(string remote, string local)
        {
            ManualResetEvent done = new ManualResetEvent(false);
            TftpClient.Status result = TftpClient.Status.ServerError;
            TftpClient client = new TftpClient(null, delegate(TftpClient.Status status, bool fileSend, string filePath)
            {
                result = status;
                done.Set();
            });
            Assert.True(client.ReceiveFile("127.0.0.1", remote, local));
            Assert.True(done.WaitOne(20000), "no end of transfer");
            return result;
        }

        /// <summary>
        /// Debian's tftpd-hpa: the running service's folder when it serves port 69, else
        /// in.tftpd started here on 127.0.0.1:69 over a folder of its own.
        /// </summary>
        sealed class TftpServer : IDisposable
        {
            readonly string m_dir;
            readonly Process m_process;

            public TftpServer()
            {
                bool portFree;
                try
                {
                    using (new UdpClient(new IPEndPoint(IPAddress.Loopback, 69)))
                        portFree = true;
                }
                catch (SocketException)
                {
                    portFree = false;
                }
                if (!portFree)
                {
                    m_dir = "/srv/tftp";
                    return;
                }
                m_dir = Path.Combine(Path.GetTempPath(), "gui-core-tftp-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(m_dir);
                Process.Start("chmod", "755 " + m_dir).WaitForExit();
                m_process = Process.Start(new ProcessStartInfo("/usr/sbin/in.tftpd", "-L -a 127.0.0.1:69 -s " + m_dir) { UseShellExecute = false });
                Thread.Sleep(500);
            }

            public void Put(string name, string content)
            {
                string path = Path.Combine(m_dir, name);
                File.WriteAllText(path, content);
                Process.Start("chmod", "644 " + path).WaitForExit();
            }

            public void Delete(string name)
            {
                File.Delete(Path.Combine(m_dir, name));
            }

            public void Dispose()
            {
                if (m_process != null)
                {
                    m_process.Kill();
                    m_process.WaitForExit(5000);
                    Directory.Delete(m_dir, true);
                }
            }
        }
    }
}
