/*
 * Drives two GUI flows from controller data. ControllerLink.Push delivers a device-state frame,
 * and EZPstatus opens or updates forms in response. Taps made through GuiDialogsTests.Tap act on
 * those forms, and NextCommand reads off the link the command each tap produced. WaitFor keeps the
 * message loop turning for checks that depend on form timers.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using EZPrinterCE;
using Xunit;

namespace Tests
{
    /// <summary>
    /// GUI jobs that the controller's device states reach: a failed plate barcode scan opens Barcode
    /// Entry, and a faulted MDS is calibrated from MDS Information. The test plays the controller
    /// (ControllerLink). Needs a display: xvfb-run -a dotnet test.
    /// </summary>
    public class GuiDeviceStatesTests
    {
        /// <summary>
        /// Lets the forms' timers run until the condition holds (at most 10 s).
        /// </summary>
        static void WaitFor(Func<bool> condition)
        {
            // Application.DoEvents runs pending messages on this thread, which lets the forms'
            // timers fire until the ten-second deadline.
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
                Application.DoEvents();
            // The condition is checked once more so that reaching the deadline fails the test.
            Assert.True(condition());
        }

        [Fact]
        public void FailedPlateScan_OpensBarcodeEntry_WhoseRescanGoesToTheController()
        {
            using (ControllerLink link = new ControllerLink())
            {
                link.Push(EZPDatastore.SubType.CmdDataBarcodeScanResult,
                          (int)EZPDatastore.tlvBarcodeScanResult_t.barcodeType_e, (byte)EZPDatastore.BarcodeType.BT_Plate,
                          (int)EZPDatastore.tlvBarcodeScanResult_t.success_e, (byte)0);
                // The test creates no form: EZPstatus opened this one when the failed plate scan
                // arrived.
                BarcodeEntry_Form form = link.Status.m_BarcodeEntry_Form;
                Assert.NotNull(form);
                Assert.True(form.Visible);

                GuiDialogsTests.Tap(form, "Rescan_iconClickable_UC");
                Assert.True(form.IsDisposed);
                // In the ManualBarcode command, byte 1 carries the barcode type and byte 2 its
                // status, here Rescan.
                byte[] command = link.NextCommand((byte)EZPDatastore.CommandId.ManualBarcode);
                Assert.Equal((byte)EZPDatastore.BarcodeType.BT_Plate, command[1]);
                Assert.Equal((byte)EZPDatastore.BarcodeStatusType.BST_Rescan, command[2]);
            }
        }

        [Fact]
        public void FaultedMds_CalibrateStartsTheCalibration_AndAConfirmedAbortTerminatesIt()
        {
            using (ControllerLink link = new ControllerLink())
            {
                link.Push(EZPDatastore.SubType.CmdDataServerStatus,
                          (int)EZPDatastore.tlvServerStatus_t.ss_coverOpenState_e, (byte)EZPDatastore.CoverOpenState_t.COS_CoverIsClosed);
                link.Push(EZPDatastore.SubType.CmdDataMDSStatus,
                          (int)EZPDatastore.tlvMDSDevice_t.state_e, (byte)EZPDatastore.MDSstate_t.MDS_Fault);
                MDSInfo_Form info = new MDSInfo_Form(link.Status, false);
                info.Show();
                GuiDialogsTests.Tap(info, "MDSCalibration_iconClickable_UC");
                // The calibration form is reached through the field EZPstatus holds once the
                // calibrate icon has opened it.
                MDSCalibration_Form calibration = link.Status.m_MDScalibration_Form;
                Assert.NotNull(calibration);

                // Both printheads (piezo) are ticked: MDSCalRequest MDScalAll.
                GuiDialogsTests.Tap(calibration, "ProceedMDScalibration_iconClickable_UC");
                byte[] command = link.NextCommand((byte)EZPDatastore.CommandId.MDSCalRequest);
                Assert.Equal((byte)EZPDatastore.CommandIdSubType.MDScalAll, command[1]);

                link.Push(EZPDatastore.SubType.CmdDataMDSStatus,
                          (int)EZPDatastore.tlvMDSDevice_t.state_e, (byte)EZPDatastore.MDSstate_t.MDS_Calibrating,
                          (int)EZPDatastore.tlvMDSDevice_t.calSequenceNumber_e, (byte)EZPDatastore.MDScalSequence_t.MDS_DoingCalChips);
                Control abort = calibration.Controls.Find("AbortMDScalibration_iconClickable_UC", true)[0];
                // The abort icon is not visible at once after the Calibrating state arrives.
                // Messages are pumped until it is, because a hidden control takes no tap.
                WaitFor(() => abort.Visible);
                GuiDialogsTests.Tap(calibration, "AbortMDScalibration_iconClickable_UC");
                // The confirmation dialog is held in a private field, read by reflection so its
                // Yes icon can be tapped.
                UserConfirm_Form confirm = (UserConfirm_Form)typeof(MDSCalibration_Form)
                    .GetField("m_confirmAbortMDSProcess", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(calibration);
                GuiDialogsTests.Tap(confirm, "Yes_iconClickable_UC");
                command = link.NextCommand((byte)EZPDatastore.CommandId.MDSCalRequest);
                Assert.Equal((byte)EZPDatastore.CommandIdSubType.MDSCalTerminate, command[1]);

                // Both forms are closed through CloseOutForm before the using block disposes the
                // link.
                calibration.CloseOutForm();
                info.CloseOutForm();
            }
        }
    }
}
