using System;
using System.Collections.Generic;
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
    /// The info screens of issue 8 (gui-forms-b) on a real EZPstatus whose RemoteIO is connected
    /// to a controller played by the test: a TcpListener on a loopback address of its own, at the
    /// GUI's port, that pushes Data frames and reads the GUI's command frames.
    /// Run under xvfb-run (the forms need a display).
    /// </summary>
    public class GuiFormsBTests
    {
        sealed class Controller : IDisposable
        {
            public readonly EZPstatus Status = new EZPstatus();
            readonly TcpListener m_listener;
            readonly Socket m_socket;

            public Controller()
            {
                string address = "127.0.0." + new Random().Next(20, 250);
                m_listener = new TcpListener(IPAddress.Parse(address), 65259);
                m_listener.Start();
                Status.Address = address;
                Assert.True(Status.GetRemoteIO().Start());
                var accept = m_listener.AcceptSocketAsync();
                Assert.True(accept.Wait(5000));
                m_socket = accept.Result;
                m_socket.ReceiveTimeout = 5000;
                // As EZPrinter_Form does once the link is up.
                Status.GetPrinterStatus().SetSSIctrlCommState(PrinterStatus.CommState_t.Connected);
            }

            /// <summary>
            /// Sends one Data frame (TLV of tag/value pairs) and lets the GUI process it.
            /// </summary>
            public void Push(EZPDatastore.SubType subType, params object[] tagValues)
            {
                var tlv = new MemoryStream();
                for (int i = 0; i < tagValues.Length; i += 2)
                {
                    byte[] value;
                    object v = tagValues[i + 1];
                    if (v is bool) value = new byte[] { (byte)((bool)v ? 1 : 0) };
                    else if (v is byte) value = new byte[] { (byte)v };
                    else if (v is float) value = BitConverter.GetBytes((float)v);
                    else value = BitConverter.GetBytes((int)v);
                    tlv.WriteByte((byte)(int)tagValues[i]);
                    tlv.Write(BitConverter.GetBytes((ushort)value.Length), 0, 2);
                    tlv.Write(value, 0, value.Length);
                }
                byte[] body = tlv.ToArray();
                var data = new MemoryStream();
                data.Write(BitConverter.GetBytes((ushort)body.Length), 0, 2);
                data.Write(body, 0, body.Length);
                byte[] tlvObject = data.ToArray();

                var cmd = new MemoryStream();
                cmd.WriteByte((byte)EZPDatastore.CommandId.Data);
                cmd.Write(BitConverter.GetBytes((ushort)tlvObject.Length), 0, 2);
                cmd.WriteByte((byte)subType);
                cmd.Write(tlvObject, 0, tlvObject.Length);
                byte[] command = cmd.ToArray();

                byte[] frame = new byte[32 + command.Length];
                BitConverter.GetBytes(0x55AA55AA).CopyTo(frame, 0);
                BitConverter.GetBytes(frame.Length).CopyTo(frame, 4);
                command.CopyTo(frame, 32);
                m_socket.Send(frame);

                DateTime end = DateTime.Now.AddSeconds(5);
                while (Status.GetRemoteIO().ReceiveQueueCount == 0 && DateTime.Now < end)
                    Thread.Sleep(10);
                Assert.True(Status.GetRemoteIO().ReceiveQueueCount > 0, "the GUI received no frame");
                Status.ProcessRemoteData();
            }

            /// <summary>
            /// The next command the GUI sends with the given opcode (opcode byte and payload).
            /// </summary>
            public byte[] NextCommand(byte opcode)
            {
                while (true)
                {
                    byte[] header = ReadExactly(8);
                    int length = BitConverter.ToInt32(header, 4);
                    byte[] rest = ReadExactly(length - 8);
                    byte[] command = new byte[length - 32];
                    Array.Copy(rest, 24, command, 0, command.Length);
                    if (command[0] == opcode)
                        return command;
                }
            }

            byte[] ReadExactly(int count)
            {
                byte[] buf = new byte[count];
                int got = 0;
                while (got < count)
                {
                    int n = m_socket.Receive(buf, got, count - got, SocketFlags.None);
                    Assert.True(n > 0, "the GUI closed the link");
                    got += n;
                }
                return buf;
            }

            public void Dispose()
            {
                // RemoteIO's receiver stops itself when the link closes, waiting up to 5 s on its own
                // thread; Close waits for it, so it runs off the test's thread.
                m_socket.Close();
                m_listener.Stop();
                ThreadPool.QueueUserWorkItem(delegate { Status.Close(); });
            }
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// A user's click on the icon (raises its Click event).
        /// </summary>
        static void Click(Control icon)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(icon, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void CameraMaint_LightsWaitForTheCameraEnableThenSendTheCameraCommand()
        {
            using (var controller = new Controller())
            {
                var form = new CameraMaint_Form(controller.Status);
                controller.Status.m_cameraMaint_Form = form;
                form.Show();
                try
                {
                    Control side = Find<Control>(form, "LightsSide_iconClickable_UC");
                    Assert.False(side.Enabled);

                    controller.Push(EZPDatastore.SubType.CmdDataCommandEnables, 16, true);
                    form.UpdateAllData();
                    Assert.True(side.Enabled);

                    Click(side);
                    byte[] command = controller.NextCommand(15);
                    Assert.Equal((byte)EZPDatastore.CommandIdSubType.CameraLightSide, command[1]);
                    Assert.Equal((short)CameraDevice.LightState_t.LightToggle, BitConverter.ToInt16(command, 2));
                    Assert.False(side.Enabled);

                    Click(Find<Control>(form, "CameraPowerOff_iconClickable_UC"));
                    command = controller.NextCommand(15);
                    Assert.Equal((byte)EZPDatastore.CommandIdSubType.CameraPower, command[1]);
                    Assert.Equal(0, BitConverter.ToInt16(command, 2));
                }
                finally
                {
                    form.CloseOutForm();
                }
                Assert.True(form.IsDisposed);
                Assert.Null(controller.Status.m_cameraMaint_Form);
            }
        }

        [Fact]
        public void TableInfo_DoneHibernatesAndWakingShowsTheTableAsItIsNow()
        {
            using (var controller = new Controller())
            {
                var form = new TableInfo_Form(controller.Status);
                controller.Status.m_tableInfo_Form = form;
                form.Show();
                try
                {
                    Label position = Find<Label>(form, "TablePosition_label");
                    Label explanation = Find<Label>(form, "TableExplanation_label");
                    Assert.Equal("Table status unknown.", explanation.Text);

                    Click(Find<Control>(form, "Done_iconClickable_UC"));
                    Assert.True(form.GetHibernate());
                    Assert.False(form.Visible);
                    Assert.False(form.IsDisposed);
                    Assert.Same(form, controller.Status.m_tableInfo_Form);

                    controller.Push(EZPDatastore.SubType.CmdDataTable, 0, 1.25f, 1, 2.5f, 2, (byte)EZPDatastore.TableStatus_t.tableAtPosition);
                    Assert.Equal("Table status unknown.", explanation.Text);

                    // As TableMaint_Form wakes it.
                    form.SetHibernate(false);
                    form.UpdateAllData();
                    Assert.True(form.Visible);
                    Assert.Equal("Table at position.", explanation.Text);
                    Assert.Contains("1250", position.Text);
                    Assert.Contains("2500", position.Text);

                    controller.Push(EZPDatastore.SubType.CmdDataTable, 0, 1.25f, 2, (byte)EZPDatastore.TableStatus_t.tableMovingDown);
                    form.UpdateAllData();
                    Assert.Equal("Position: in motion", position.Text);
                }
                finally
                {
                    form.Close();
                    form.Dispose();
                }
            }
        }

        [Fact]
        public void ThermalProperties_SetPointStaysInItsRangeAndIsSentForTheDeviceShown()
        {
            using (var controller = new Controller())
            {
                // Build jet: set point 60, reading 58, tolerance 55..65, range 50..62, default 60.
                controller.Push(EZPDatastore.SubType.CmdDataThermalDevice, 0, 60, 1, 58, 2, 65, 3, 55, 4, 62, 5, 50, 6, 60, 11, (byte)EZPDatastore.ThermalDevices.BuildJet);
                ThermalDevices thermal = controller.Status.GetThermalDevices();
                var form = new ThermalDeviceProperties_Form(controller.Status, thermal.BuildJet);
                controller.Status.m_thermalProperties_Form = form;
                form.Show();
                try
                {
                    Button plus = Find<Button>(form, "SetPointPlus_button");
                    Control send = Find<Control>(form, "SetPointSend_iconClickable_UC");
                    // Unchanged set point: nothing to send.
                    Assert.False(send.Enabled);

                    plus.PerformClick();
                    plus.PerformClick();
                    Assert.False(plus.Enabled);
                    plus.PerformClick();
                    Assert.Equal("62 C", Find<Label>(form, "NewSetPoint_label").Text);
                    Assert.True(send.Enabled);

                    Click(send);
                    byte[] command = controller.NextCommand(22);
                    Assert.Equal((byte)EZPDatastore.CommandIdSubType.TableMoveRel, command[1]);     // the build jet's set point
                    Assert.Equal(62, BitConverter.ToInt16(command, 2));

                    // Done hibernates it; TemperatureInfo_Form wakes it for another device, here
                    // one whose set point is not configurable.
                    form.CloseOutForm();
                    Assert.True(form.GetHibernate());
                    form.SetHibernate(false, thermal.Chamber);
                    Assert.Equal(thermal.Chamber.GetName(), Find<Label>(form, "DeviceName_label").Text);
                    Assert.False(plus.Visible);
                    Assert.False(send.Visible);
                }
                finally
                {
                    form.Close();
                    form.Dispose();
                }
            }
        }

        [Fact]
        public void PrintheadVerification_VerifiesTheJetItShows()
        {
            using (var controller = new Controller())
            {
                controller.Push(EZPDatastore.SubType.CmdDataCommandEnables, 45, true, 46, true);
                var form = new PrintheadVerification_Form(controller.Status, JetKind_t.JetSpt);
                controller.Status.m_printheadVerification_Form = form;
                form.Show();
                try
                {
                    Click(Find<Control>(form, "VerifyLowVol_iconClickable_UC"));
                    byte[] support = controller.NextCommand(12);

                    form.CloseOutForm();
                    Assert.True(form.GetHibernate());
                    form.SetHibernate(false, JetKind_t.JetBld);
                    form.UpdateAllData();
                    Click(Find<Control>(form, "VerifyLowVol_iconClickable_UC"));
                    byte[] build = controller.NextCommand(12);

                    Assert.Equal(128, build[1]);      // the build jet's low volume verification
                    Assert.NotEqual(build[1], support[1]);
                }
                finally
                {
                    form.Close();
                    form.Dispose();
                }
            }
        }

        [Fact]
        public void PlateInfo_RescanOnlyAfterAFailedBarcodeRead()
        {
            using (var controller = new Controller())
            {
                controller.Push(EZPDatastore.SubType.CmdDataPlateStatus, 0, (byte)EZPDatastore.PlateCondition_t.PlateClean, 3, 1.0f);
                var form = new PlateInfo_Form(controller.Status);
                controller.Status.m_plateInfo_Form = form;
                form.Show();
                try
                {
                    Control rescan = Find<Control>(form, "PlateRescan_iconClickable_UC");
                    Assert.False(rescan.Enabled);

                    controller.Push(EZPDatastore.SubType.CmdDataPlateStatus, 0, (byte)EZPDatastore.PlateCondition_t.PlateBarcodeFail, 3, 1.0f);
                    form.UpdateAllData();
                    Assert.Equal("Unable to read plate barcode.", Find<Label>(form, "PlateExplanation_label").Text);
                    Assert.True(rescan.Enabled);

                    Click(rescan);
                    byte[] command = controller.NextCommand(29);
                    Assert.Equal((byte)EZPDatastore.BarcodeType.BT_Plate, command[1]);
                    Assert.Equal((byte)EZPDatastore.BarcodeStatusType.BST_Rescan, command[2]);
                }
                finally
                {
                    form.CloseOutForm();
                }
                Assert.Null(controller.Status.m_plateInfo_Form);
            }
        }
    }
}
