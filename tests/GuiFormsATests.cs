using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EZPrinterCE;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The dialogs and the idle screen of the GUI (gui-forms-a), on a real EZPstatus. Commands are
    /// read as frames by a TcpListener standing where the printer controller listens. Needs a
    /// display: xvfb-run -a dotnet test.
    /// </summary>
    public class GuiFormsATests
    {
        const int ControllerPort = 65259;
        const int TimeoutMs = 10000;

        /// <summary>
        /// An EZPstatus whose RemoteIO is connected to a listener of this test, with the accepted
        /// socket on the controller's side.
        /// </summary>
        sealed class ControllerLink : IDisposable
        {
            public readonly EZPstatus Status = new EZPstatus();
            public readonly Socket Controller;
            readonly TcpListener m_listener;

            public ControllerLink(string address)
            {
                m_listener = new TcpListener(IPAddress.Parse(address), ControllerPort);
                m_listener.Start();
                RemoteIO remoteIO = Status.GetRemoteIO();
                remoteIO.Address = address;
                Assert.True(remoteIO.Start(), "RemoteIO did not connect to the test listener");
                IAsyncResult accept = m_listener.BeginAcceptSocket(null, null);
                Assert.True(accept.AsyncWaitHandle.WaitOne(TimeoutMs), "no connection from RemoteIO");
                Controller = m_listener.EndAcceptSocket(accept);
                Controller.ReceiveTimeout = TimeoutMs;
                // What EZPrinter_Form records once RemoteIO reports the link up.
                Status.GetPrinterStatus().SetSSIctrlCommState(PrinterStatus.CommState_t.Connected);
            }

            /// <summary>
            /// The command bytes (opcode first) of the next frame the GUI sends.
            /// </summary>
            public byte[] ReadCommand()
            {
                byte[] header = ReadExactly(8);
                Assert.True(EZPDatastore.CmdWrapper.IsMarkerValid(header));
                byte[] rest = ReadExactly(EZPDatastore.CmdWrapper.GetLength(header) - 8);
                byte[] command = new byte[rest.Length - 24];
                Array.Copy(rest, 24, command, 0, command.Length);
                return command;
            }

            /// <summary>
            /// The next command that is not a NoOp (the GUI opens every connection with one).
            /// </summary>
            public byte[] ReadCommandSkippingNoOp()
            {
                byte[] command;
                do { command = ReadCommand(); } while (command[0] == (byte)EZPDatastore.CommandId.NoOp);
                return command;
            }

            /// <summary>
            /// Pushes a Data frame as the controller does and lets EZPstatus process it, as the
            /// display timer does.
            /// </summary>
            public void PushData(EZPDatastore.SubType subType, byte[] tlv)
            {
                EZPDatastore d = new EZPDatastore(false);
                Version version = new Version(d.m_version.major, d.m_version.minor, d.m_version.build, d.m_version.revision);
                byte[] frame = new byte[1024];
                int length = EZPDatastore.CmdWrapper.Init(0, version, d.m_protocolVersion, frame, new CmdData(subType, tlv));
                Controller.Send(frame, length, SocketFlags.None);
                DateTime end = DateTime.Now.AddMilliseconds(TimeoutMs);
                while (Status.GetRemoteIO().ReceiveQueueCount == 0 && DateTime.Now < end)
                    Thread.Sleep(20);
                Status.ProcessRemoteData();
            }

            byte[] ReadExactly(int count)
            {
                byte[] buf = new byte[count];
                int got = 0;
                while (got < count)
                {
                    int n = Controller.Receive(buf, got, count - got, SocketFlags.None);
                    Assert.True(n > 0, "the GUI closed the link");
                    got += n;
                }
                return buf;
            }

            public void Dispose()
            {
                Status.GetRemoteIO().Stop();
                Controller.Close();
                m_listener.Stop();
            }
        }

        /// <summary>
        /// A TLV object of one-byte entries, in the controller's encoding.
        /// </summary>
        static byte[] TlvOfBytes(params byte[] tagValuePairs)
        {
            MemoryStream entries = new MemoryStream();
            for (int i = 0; i < tagValuePairs.Length; i += 2)
            {
                entries.WriteByte(tagValuePairs[i]);
                entries.Write(BitConverter.GetBytes((ushort)1), 0, 2);
                entries.WriteByte(tagValuePairs[i + 1]);
            }
            MemoryStream tlv = new MemoryStream();
            tlv.Write(BitConverter.GetBytes((ushort)entries.Length), 0, 2);
            entries.WriteTo(tlv);
            return tlv.ToArray();
        }

        /// <summary>
        /// A tap on a control of the form, found by its designer name.
        /// </summary>
        static void Tap(Form form, string controlName)
        {
            Control control = form.Controls.Find(controlName, true)[0];
            // A hidden or disabled control takes no touch.
            if (!control.Visible || !control.Enabled)
                return;
            if (control is Button)
            {
                ((Button)control).PerformClick();
                return;
            }
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void UserConfirm_CallsBackWithTheAnswerAndCloses()
        {
            EZPstatus status = new EZPstatus();
            foreach (bool yes in new bool[] { true, false })
            {
                int calls = 0;
                bool answer = !yes;
                UserConfirm_Form form = new UserConfirm_Form(status, UserConfirm_Form.QueryKind_t.JobTermination,
                                                             delegate (bool confirmed) { calls++; answer = confirmed; });
                form.Show();
                Tap(form, yes ? "Yes_iconClickable_UC" : "No_iconClickable_UC");
                Assert.Equal(1, calls);
                Assert.Equal(yes, answer);
                Assert.True(form.IsDisposed);
            }
        }

        [Fact]
        public void BarcodeEntry_SendsTheTypedCodeOnlyOnceSomethingIsTyped()
        {
            using (ControllerLink link = new ControllerLink("127.0.0.2"))
            {
                BarcodeEntry_Form form = new BarcodeEntry_Form(link.Status, EZPDatastore.BarcodeType.BT_MaterialSupport,
                                                               BarcodeEntry_Form.BarcodeEntryReason.BER_CantRead);
                link.Status.m_BarcodeEntry_Form = form;
                form.Show();
                // Apply with an empty entry sends nothing and keeps the form.
                Tap(form, "ApplyValue_iconClickable_UC");
                Assert.False(form.IsDisposed);
                Tap(form, "button0");
                Tap(form, "button4");
                Tap(form, "button7");
                Tap(form, "ApplyValue_iconClickable_UC");
                Assert.True(form.IsDisposed);
                Assert.Null(link.Status.m_BarcodeEntry_Form);

                byte[] command = link.ReadCommandSkippingNoOp();
                Assert.Equal(29, command[0]);   // CmdManualBarcode
                Assert.Equal((byte)EZPDatastore.BarcodeType.BT_MaterialSupport, command[1]);
                Assert.Equal((byte)EZPDatastore.BarcodeStatusType.BST_OK, command[2]);
                Assert.Equal(47UL, BitConverter.ToUInt64(command, 3));
            }
        }

        [Fact]
        public void IdleState_WakeInStandbySendsWakeSystem()
        {
            using (ControllerLink link = new ControllerLink("127.0.0.3"))
            {
                // The controller allows the wake (CommandEnables tag WakeSystemEnable_e).
                link.PushData(EZPDatastore.SubType.CmdDataCommandEnables,
                              TlvOfBytes((byte)EZPDatastore.tlvCommandEnables_t.WakeSystemEnable_e, 1));
                IdleState_Form form = new IdleState_Form(link.Status);
                form.Show();
                // Idle: there is nothing to wake.
                form.IdleStateUpdate(PrinterStatus.PrinterState_t.Idle_st);
                Tap(form, "Wake_iconClickable_UC");
                form.IdleStateUpdate(PrinterStatus.PrinterState_t.Standby_st);
                Tap(form, "Wake_iconClickable_UC");
                // A second tap right after is ignored until the icon re-enables.
                form.IdleStateUpdate(PrinterStatus.PrinterState_t.Standby_st);
                Tap(form, "Wake_iconClickable_UC");

                byte[] command = link.ReadCommandSkippingNoOp();
                Assert.Equal((byte)EZPDatastore.CommandId.WakeSystem, command[0]);
                link.Controller.ReceiveTimeout = 1000;
                Assert.Throws<SocketException>(() => link.ReadCommandSkippingNoOp());
                form.CloseOutForm();
            }
        }
    }
}
