/*
 * Exercises the printer's info and maintenance screens against a ControllerLink that plays the
 * printer controller. Each test pushes Data frames into the link's EZPstatus, builds a form over
 * that status, registers it in the matching m_..._Form field, shows it and taps its icons. It then
 * reads back the command frames the form sent with NextCommand and checks their bytes. Some forms
 * hibernate on Done: they are hidden but kept, and SetHibernate(false, ...) wakes them for the
 * same or another device. Every test closes its form in a finally block, so a failed assertion
 * does not leave a window open for the next test.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using EZPrinterCE;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The info screens on a real EZPstatus whose RemoteIO is connected
    /// to the controller played by the test (ControllerLink), which pushes Data frames and reads
    /// the GUI's command frames.
    /// Run under xvfb-run (the forms need a display).
    /// </summary>
    public class GuiInfoScreensTests
    {
        /// <summary>
        /// Searches nested containers as well (the true argument). An unknown name makes the [0]
        /// index throw IndexOutOfRangeException, and a control of another type makes the cast throw
        /// InvalidCastException, so a renamed control fails the test at once.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// A user's click on the icon (raises its Click event).
        /// </summary>
        static void Click(Control icon)
        {
            // OnClick is protected, so it is reached by reflection; it raises Click whatever the
            // control's Enabled or Visible state, so the tests check Enabled themselves before
            // relying on a click.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(icon, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void CameraMaint_LightsWaitForTheCameraEnableThenSendTheCameraCommand()
        {
            // Disposing the link happens after the finally block has closed the form.
            using (var controller = new ControllerLink())
            {
                var form = new CameraMaint_Form(controller.Status);
                // CloseOutForm clears this field again, which the test checks once the form is
                // gone.
                controller.Status.m_cameraMaint_Form = form;
                form.Show();
                try
                {
                    Control side = Find<Control>(form, "LightsSide_iconClickable_UC");
                    // The side lights stay disabled until the controller reports the camera as
                    // enabled.
                    Assert.False(side.Enabled);

                    // The push only updates the status; the form picks up the new enable when
                    // UpdateAllData runs.
                    controller.Push(EZPDatastore.SubType.CmdDataCommandEnables, (int)EZPDatastore.tlvCommandEnables_t.CameraEnable_e, true);
                    form.UpdateAllData();
                    Assert.True(side.Enabled);

                    Click(side);
                    // The command's sub-type is at byte 1 and its Int16 argument starts at byte 2.
                    byte[] command = controller.NextCommand((byte)EZPDatastore.CommandId.CameraRequest);
                    Assert.Equal((byte)EZPDatastore.CommandIdSubType.CameraLightSide, command[1]);
                    Assert.Equal((short)CameraDevice.LightState_t.LightToggle, BitConverter.ToInt16(command, 2));
                    // After sending, the icon disables itself, so a second tap sends nothing until
                    // the form is refreshed.
                    Assert.False(side.Enabled);

                    Click(Find<Control>(form, "CameraPowerOff_iconClickable_UC"));
                    command = controller.NextCommand((byte)EZPDatastore.CommandId.CameraRequest);
                    Assert.Equal((byte)EZPDatastore.CommandIdSubType.CameraPower, command[1]);
                    // Power off goes out as the CameraPower sub-type with argument 0.
                    Assert.Equal(0, BitConverter.ToInt16(command, 2));
                }
                finally
                {
                    // For this form, CloseOutForm disposes it rather than hibernating it.
                    form.CloseOutForm();
                }
                Assert.True(form.IsDisposed);
                Assert.Null(controller.Status.m_cameraMaint_Form);
            }
        }

        [Fact]
        public void TableInfo_DoneHibernatesAndWakingShowsTheTableAsItIsNow()
        {
            using (var controller = new ControllerLink())
            {
                var form = new TableInfo_Form(controller.Status);
                controller.Status.m_tableInfo_Form = form;
                form.Show();
                try
                {
                    Label position = Find<Label>(form, "TablePosition_label");
                    Label explanation = Find<Label>(form, "TableExplanation_label");
                    // With no table data pushed yet, the explanation shows the unknown status.
                    Assert.Equal("Table status unknown.", explanation.Text);

                    // Done hides the form but keeps it alive and still registered in the status.
                    Click(Find<Control>(form, "Done_iconClickable_UC"));
                    Assert.True(form.GetHibernate());
                    Assert.False(form.Visible);
                    Assert.False(form.IsDisposed);
                    Assert.Same(form, controller.Status.m_tableInfo_Form);

                    // Tag 0 and tag 1 carry the two positions, 1.25 and 2.5, and tag 2 carries the
                    // table status.
                    controller.Push(EZPDatastore.SubType.CmdDataTable, 0, 1.25f, 1, 2.5f, 2, (byte)EZPDatastore.TableStatus_t.tableAtPosition);
                    // Pushing alone does not refresh a hibernating form; the label keeps its old
                    // text.
                    Assert.Equal("Table status unknown.", explanation.Text);

                    // As TableMaint_Form wakes it.
                    form.SetHibernate(false);
                    form.UpdateAllData();
                    Assert.True(form.Visible);
                    Assert.Equal("Table at position.", explanation.Text);
                    // The positions are shown scaled by 1000, so 1.25 appears as 1250 and 2.5 as
                    // 2500.
                    Assert.Contains("1250", position.Text);
                    Assert.Contains("2500", position.Text);

                    // Without tag 1 and with the table moving down, the position label shows
                    // motion instead of numbers.
                    controller.Push(EZPDatastore.SubType.CmdDataTable, 0, 1.25f, 2, (byte)EZPDatastore.TableStatus_t.tableMovingDown);
                    form.UpdateAllData();
                    Assert.Equal("Position: in motion", position.Text);
                }
                finally
                {
                    // The form is visible again at this point, so it is closed and then disposed
                    // explicitly.
                    form.Close();
                    form.Dispose();
                }
            }
        }

        [Fact]
        public void ThermalProperties_SetPointStaysInItsRangeAndIsSentForTheDeviceShown()
        {
            using (var controller = new ControllerLink())
            {
                // Build jet: set point 60, reading 58, tolerance 55..65, range 50..62, default 60.
                controller.Push(EZPDatastore.SubType.CmdDataThermalDevice, 0, 60, 1, 58, 2, 65, 3, 55, 4, 62, 5, 50, 6, 60, 11, (byte)EZPDatastore.ThermalDevices.BuildJet);
                // The pushed tags give the build jet set point 60 (tag 0), reading 58, tolerance
                // 65 and 55, range top 62 (tag 4) and bottom 50, and default 60; tag 11 names the
                // device.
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

                    // Starting from 60, two clicks reach 62, the top of the range from tag 4.
                    plus.PerformClick();
                    plus.PerformClick();
                    // At the range limit the plus button disables itself.
                    Assert.False(plus.Enabled);
                    // PerformClick does nothing on a disabled button, so the third click leaves
                    // the new set point at 62.
                    plus.PerformClick();
                    Assert.Equal("62 C", Find<Label>(form, "NewSetPoint_label").Text);
                    // Send enables once the new set point (62) differs from the current one (60).
                    Assert.True(send.Enabled);

                    Click(send);
                    byte[] command = controller.NextCommand((byte)EZPDatastore.CommandId.ThermalSetPoint);
                    Assert.Equal((byte)EZPDatastore.CommandIdSubType.BuildJetSetPt, command[1]);     // the build jet's set point
                    // The new set point goes out as an Int16 from byte 2.
                    Assert.Equal(62, BitConverter.ToInt16(command, 2));

                    // Done hibernates it; TemperatureInfo_Form wakes it for another device, here
                    // one whose set point is not configurable.
                    form.CloseOutForm();
                    // Unlike CameraMaint_Form, this form hibernates on CloseOutForm instead of
                    // being disposed.
                    Assert.True(form.GetHibernate());
                    // Waking with a device rebinds the form to it; the chamber's set point cannot
                    // be set, so the set point controls are hidden.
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
            using (var controller = new ControllerLink())
            {
                // Both the low and the high volume verifications are enabled before the form is
                // built.
                controller.Push(EZPDatastore.SubType.CmdDataCommandEnables, (int)EZPDatastore.tlvCommandEnables_t.JetVerifyChipLowVolEnable_e, true, (int)EZPDatastore.tlvCommandEnables_t.JetVerifyChipHighVolEnable_e, true);
                // The form first shows the support jet.
                var form = new PrintheadVerification_Form(controller.Status, JetKind_t.JetSpt);
                controller.Status.m_printheadVerification_Form = form;
                form.Show();
                try
                {
                    Click(Find<Control>(form, "VerifyLowVol_iconClickable_UC"));
                    // The support jet's command is kept to compare its sub-type with the build
                    // jet's.
                    byte[] support = controller.NextCommand((byte)EZPDatastore.CommandId.PrintheadRequest);

                    form.CloseOutForm();
                    Assert.True(form.GetHibernate());
                    // The form is woken for the build jet, and UpdateAllData then refreshes it for
                    // that jet.
                    form.SetHibernate(false, JetKind_t.JetBld);
                    form.UpdateAllData();
                    Click(Find<Control>(form, "VerifyLowVol_iconClickable_UC"));
                    byte[] build = controller.NextCommand((byte)EZPDatastore.CommandId.PrintheadRequest);

                    Assert.Equal((byte)EZPDatastore.CommandIdSubType.JetVerifyLowVolBld, build[1]);      // the build jet's low volume verification
                    // The sub-type sent depends on the jet the form shows at the time of the tap.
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
        public void PrintheadInfo_WakingTakesTheNewInfoOnlyMode()
        {
            using (var controller = new ControllerLink())
            {
                // As JobRunningState_Form's Build button opens it, then IdleState_Form's printhead icon wakes it.
                var form = new PrintheadInfo_Form(controller.Status, JetKind_t.JetBld, false);
                // Opened with info-only false, the form shows the recover panel and the more-info
                // icon.
                controller.Status.m_printheadInfo_Form = form;
                form.Show();
                try
                {
                    Control recover = Find<Control>(form, "JetRecoverBuild_panel");
                    Control more = Find<Control>(form, "MoreInfo_iconClickable_UC");
                    Assert.True(recover.Visible);
                    Assert.True(more.Visible);

                    Click(Find<Control>(form, "Done_iconClickable_UC"));
                    Assert.True(form.GetHibernate());
                    // The third argument true switches the woken form to info-only, which hides
                    // both controls.
                    form.SetHibernate(false, JetKind_t.JetBld, true);
                    Assert.False(recover.Visible);
                    Assert.False(more.Visible);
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
            using (var controller = new ControllerLink())
            {
                // A clean plate gives no reason to rescan, so the rescan icon starts disabled.
                controller.Push(EZPDatastore.SubType.CmdDataPlateStatus, 0, (byte)EZPDatastore.PlateCondition_t.PlateClean, 3, 1.0f);
                var form = new PlateInfo_Form(controller.Status);
                controller.Status.m_plateInfo_Form = form;
                form.Show();
                try
                {
                    Control rescan = Find<Control>(form, "PlateRescan_iconClickable_UC");
                    Assert.False(rescan.Enabled);

                    // Only a failed barcode read enables rescan, once UpdateAllData has read the
                    // new condition.
                    controller.Push(EZPDatastore.SubType.CmdDataPlateStatus, 0, (byte)EZPDatastore.PlateCondition_t.PlateBarcodeFail, 3, 1.0f);
                    form.UpdateAllData();
                    Assert.Equal("Unable to read plate barcode.", Find<Label>(form, "PlateExplanation_label").Text);
                    Assert.True(rescan.Enabled);

                    Click(rescan);
                    byte[] command = controller.NextCommand((byte)EZPDatastore.CommandId.ManualBarcode);
                    Assert.Equal((byte)EZPDatastore.BarcodeType.BT_Plate, command[1]);
                    // A rescan is sent as a ManualBarcode command for the plate with the rescan
                    // status, not with a typed code.
                    Assert.Equal((byte)EZPDatastore.BarcodeStatusType.BST_Rescan, command[2]);
                }
                finally
                {
                    form.CloseOutForm();
                }
                // CloseOutForm clears the status's reference to the form.
                Assert.Null(controller.Status.m_plateInfo_Form);
            }
        }

        [Fact]
        public void TankMaintenance_AddAsksForACredit_AndAFailedScanEndsInANotice()
        {
            using (var controller = new ControllerLink())
            {
                // The form manages the build tank taken from the status's tank devices.
                var form = new TankMaintenance_Form(controller.Status, controller.Status.GetTankDevices().BuildTank);
                controller.Status.m_tankMaintenance_Form = form;
                form.Show();
                UserNotice_Form notice = null;
                try
                {
                    Click(Find<Control>(form, "AddMaterialBuild_iconClickable_UC"));
                    // Adding material asks the controller for a package credit, with the material
                    // kind at byte 1.
                    byte[] command = controller.NextCommand((byte)EZPDatastore.CommandId.PackageCreditRemovalRequest);
                    Assert.Equal((byte)MaterialKind_t.BuildMaterial, command[1]);

                    // The controller's answer: the tag scanner did not answer (result code 3).
                    controller.Push(EZPDatastore.SubType.CmdDataRfidTagScanResult, 1, 3);
                    // The timer handler is private and is invoked directly, so one poll runs
                    // without waiting for the timer; it shows the scan failed notice, which is
                    // kept in a private field.
                    typeof(TankMaintenance_Form).GetMethod("UpdateTankProperties_timer_Tick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(form, new object[] { null, EventArgs.Empty });
                    notice = (UserNotice_Form)typeof(TankMaintenance_Form).GetField("m_scanFailed_Form", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    Assert.True(notice.Visible);
                    Assert.Equal("Tag scanner error (is scanner connected to printer?)", Find<Label>(notice, "OptionalMessageText_label").Text);
                }
                finally
                {
                    // The notice is its own form and needs its own Close; it stays null if the
                    // test fails before the notice is read.
                    if (notice != null)
                        notice.Close();
                    form.CloseOutForm();
                }
            }
        }
    }
}
