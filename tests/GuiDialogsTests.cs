using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using EZPrinterCE;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The dialogs and the idle screen of the GUI, on a real EZPstatus whose commands
    /// ControllerLink reads as the printer controller. Needs a display: xvfb-run -a dotnet test.
    /// </summary>
    public class GuiDialogsTests
    {
        /// <summary>
        /// A tap on a control of the form, found by its designer name.
        /// </summary>
        internal static void Tap(Form form, string controlName)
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
            using (ControllerLink link = new ControllerLink())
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

                byte[] command = link.NextCommand((byte)EZPDatastore.CommandId.ManualBarcode);
                Assert.Equal((byte)EZPDatastore.BarcodeType.BT_MaterialSupport, command[1]);
                Assert.Equal((byte)EZPDatastore.BarcodeStatusType.BST_OK, command[2]);
                Assert.Equal(47UL, BitConverter.ToUInt64(command, 3));
            }
        }

        [Fact]
        public void IdleState_WakeInStandbySendsWakeSystem()
        {
            using (ControllerLink link = new ControllerLink())
            {
                // The controller allows the wake (CommandEnables tag WakeSystemEnable_e).
                link.Push(EZPDatastore.SubType.CmdDataCommandEnables, (int)EZPDatastore.tlvCommandEnables_t.WakeSystemEnable_e, true);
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

                link.NextCommand((byte)EZPDatastore.CommandId.WakeSystem);
                link.Controller.ReadTimeout = 1000;
                Assert.Throws<IOException>(() => link.NextCommand((byte)EZPDatastore.CommandId.WakeSystem));
                form.CloseOutForm();
            }
        }
    }
}
