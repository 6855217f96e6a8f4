using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using EZPrinterCE;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Frames and TLV objects as the printer controller writes them (little-endian).
    /// </summary>
    static class Wire
    {
        /// <summary>Tag/value pairs; a value is a bool, byte, int, float, string or byte[] (e.g. an embedded Tlv).</summary>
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

        /// <summary>A time stamp: an embedded Tlv of year, month, day, hour, minute and second as int16 at tags 0 to 5.</summary>
        public static byte[] Time(int year, int month, int day, int hour, int minute, int second)
        {
            int[] parts = { year, month, day, hour, minute, second };
            object[] tagValues = new object[12];
            for (int i = 0; i < 6; i++)
            {
                tagValues[2 * i] = i;
                tagValues[2 * i + 1] = BitConverter.GetBytes((short)parts[i]);
            }
            return Tlv(tagValues);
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

        /// <summary>One frame from the GUI: the header's length, and the command bytes (opcode first).</summary>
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
                Assert.True(n > 0, "the GUI closed the link");
                got += n;
            }
            return buf;
        }
    }

    /// <summary>
    /// The printer controller played by a test: a TcpListener at the GUI's port 65259 on a loopback
    /// address, and the link the GUI opens to it. By default the GUI's side is an EZPstatus of its
    /// own whose RemoteIO connects here; a running GUI connects through its own start.
    /// </summary>
    public sealed class ControllerLink : IDisposable
    {
        public const int TimeoutMs = 15000;
        public readonly EZPstatus Status;
        public readonly NetworkStream Controller;
        readonly TcpListener m_listener;
        readonly TcpClient m_client;
        readonly bool m_ownStatus;

        public ControllerLink() : this(null, "127.0.0." + new Random().Next(40, 250), null)
        {
        }

        public ControllerLink(EZPstatus status, string address, Action connect)
        {
            m_ownStatus = connect == null;
            Status = status ?? new EZPstatus();
            m_listener = new TcpListener(IPAddress.Parse(address), 65259);
            m_listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            m_listener.Start();
            if (m_ownStatus)
            {
                Status.Address = address;
                Assert.True(Status.GetRemoteIO().Start(), "RemoteIO did not connect to " + address);
                // As EZPrinter_Form records once RemoteIO reports the link up.
                Status.GetPrinterStatus().SetSSIctrlCommState(PrinterStatus.CommState_t.Connected);
            }
            else
                connect();
            IAsyncResult accept = m_listener.BeginAcceptTcpClient(null, null);
            Assert.True(accept.AsyncWaitHandle.WaitOne(TimeoutMs), "the GUI did not connect to " + address);
            m_client = m_listener.EndAcceptTcpClient(accept);
            Controller = m_client.GetStream();
            Controller.ReadTimeout = TimeoutMs;
            // every new link starts with a NoOp
            int length;
            Assert.Equal(0, Wire.ReadFrame(Controller, out length)[0]);
        }

        public void Send(byte[] frame)
        {
            Controller.Write(frame, 0, frame.Length);
        }

        /// <summary>Waits until the GUI's RemoteIO has queued this many received frames.</summary>
        public void WaitForQueue(int count)
        {
            Stopwatch w = Stopwatch.StartNew();
            while (Status.GetRemoteIO().ReceiveQueueCount < count && w.ElapsedMilliseconds < TimeoutMs)
                Thread.Sleep(10);
            Assert.Equal(count, Status.GetRemoteIO().ReceiveQueueCount);
        }

        /// <summary>One Data frame of these tag/value pairs, processed as the display timer does.</summary>
        public void Push(EZPDatastore.SubType subType, params object[] tagValues)
        {
            Send(Wire.DataFrame(subType, Wire.Tlv(tagValues)));
            WaitForQueue(1);
            Status.ProcessRemoteData();
        }

        /// <summary>The next command the GUI sends with this opcode (opcode byte and payload).</summary>
        public byte[] NextCommand(byte opcode)
        {
            int length;
            byte[] command;
            do
                command = Wire.ReadFrame(Controller, out length);
            while (command[0] != opcode);
            return command;
        }

        public void Dispose()
        {
            m_client.Close();
            m_listener.Stop();
            // RemoteIO's receiver stops itself when the link closes, waiting up to 5 s on its own
            // thread; Close waits for it, so it runs off the test's thread.
            if (m_ownStatus)
                ThreadPool.QueueUserWorkItem(delegate { Status.Close(); });
        }
    }
}
