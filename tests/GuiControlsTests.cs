using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EZPrinterCE;
using Xunit;

// The GUI's user controls (EZPrinterCE): the state each status icon shows for its device's state,
// the thermal device's status from its descriptor, the numeric entry's limits and the value it
// hands on, and the size of a status icon on Ready Status. Controls need a display: run under
// xvfb-run.
public class GuiControlsTests
{
    private static T Child<T>(Control parent) where T : Control
    {
        return parent.Controls.OfType<T>().First();
    }

    private static void Tap(Control control)
    {
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                       .Invoke(control, new object[] { EventArgs.Empty });
    }

    private static ThermalStatusIcon30x48_UC.ThermalStatus_t ShownStatus(bool readingOnly, ThermalDevices.ThermalDeviceDescriptor_t device)
    {
        using (ThermalDevice_UC deviceControl = new ThermalDevice_UC(readingOnly))
        {
            deviceControl.DeviceUpdate(device);
            return Child<ThermalStatusIcon30x48_UC>(deviceControl).ThermalStatus;
        }
    }

    [Fact]
    public void ThermalDeviceShowsCommOverUnderAndStabilizingFromItsDescriptor()
    {
        ThermalDevices devices = new ThermalDevices();
        ThermalDevices.ThermalDeviceDescriptor_t jet = devices.BuildJet;

        // Set point 70, band -3..+3.
        jet.SetValues(70, 74, 70, 0, 3, -3, 90, 50, false, false, 0, 0);
        Assert.Equal(ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultOver, ShownStatus(false, jet));
        jet.SetValues(70, 66, 70, 0, 3, -3, 90, 50, false, false, 0, 0);
        Assert.Equal(ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultUnder, ShownStatus(false, jet));
        jet.SetValues(70, 73, 70, 0, 3, -3, 90, 50, false, false, 0, 0);
        Assert.Equal(ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalNormal, ShownStatus(false, jet));
        // Warming up is not a fault, however far off the reading is.
        jet.SetValues(70, 20, 70, 0, 3, -3, 90, 50, false, true, 0, 0);
        Assert.Equal(ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalStablization, ShownStatus(false, jet));
        // A comm fault wins over the reading.
        jet.SetValues(70, 90, 70, 0, 3, -3, 90, 50, true, false, 0, 0);
        Assert.Equal(ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultComm, ShownStatus(false, jet));

        // A controlled heater without a set point yet is unknown; the chamber, not controlled, is
        // read only and normal.
        Assert.Equal(ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalUnknown, ShownStatus(false, devices.SupportJet));
        Assert.Equal(ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalNormal, ShownStatus(true, devices.Chamber));
    }

    [Fact]
    public void StatusIconsFoldDeviceStatesIntoTheStatesTheyShow()
    {
        using (ThermalStatusIcon30x48_UC thermal = new ThermalStatusIcon30x48_UC())
        {
            thermal.SetThermalStatus(ThermalDevices.ThermalStatus_t.ThermalOutOfRange);
            Assert.Equal(ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalBeyondRange, thermal.ThermalStatus);
            thermal.SetThermalStatus(ThermalDevices.ThermalStatus_t.ThermalFaultUnder);
            Assert.Equal(ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultUnder, thermal.ThermalStatus);
        }
        using (PaperStatusIcon48x48_UC paper = new PaperStatusIcon48x48_UC())
        {
            paper.SetPaperStatus(PaperDevice.PaperState_t.PaperSensorFault);
            Assert.Equal(PaperStatusIcon48x48_UC.PaperStatus_t.PaperFault, paper.PaperStatus);
            paper.SetPaperStatus(PaperDevice.PaperState_t.PaperDeviceJammed);
            Assert.Equal(PaperStatusIcon48x48_UC.PaperStatus_t.PaperJammed, paper.PaperStatus);
        }
        using (CameraStatusIcon48x48_UC camera = new CameraStatusIcon48x48_UC())
        {
            camera.SetCameraStatus(CameraDevice.CameraDeviceState_t.CameraDeviceImageFocusFault);
            Assert.Equal(CameraStatusIcon48x48_UC.CameraStatus_t.CameraFault, camera.CameraStatus);
            camera.SetCameraStatus(CameraDevice.CameraDeviceState_t.CameraDeviceOffsetCalFault);
            Assert.Equal(CameraStatusIcon48x48_UC.CameraStatus_t.CameraCalWarning, camera.CameraStatus);
        }
        using (CutterStatusIcon48x48_UC cutter = new CutterStatusIcon48x48_UC())
        {
            cutter.SetCutterStatus(CutterVacuumDevices.CutterState_t.CutterDeviceDullBlade);
            Assert.Equal(CutterStatusIcon48x48_UC.CutterStatus_t.CutterCaution, cutter.CutterStatus);
            cutter.SetCutterStatus(CutterVacuumDevices.CutterState_t.CutterDeviceInUseHighCurrent);
            Assert.Equal(CutterStatusIcon48x48_UC.CutterStatus_t.CutterInUseCaution, cutter.CutterStatus);
        }
        using (CommConnectStatusIcon_48x48_UC comm = new CommConnectStatusIcon_48x48_UC())
        {
            comm.SetCommStatus(PrinterStatus.CommState_t.Connected);
            comm.SetCommStatus(PrinterStatus.CommState_t.WaitingForInput);
            Assert.Equal(CommConnectStatusIcon_48x48_UC.PrinterCommStatus_t.CommUnknown, comm.PrinterCommStatus);
        }
        using (TableStatusIcon48x48_UC table = new TableStatusIcon48x48_UC())
        {
            table.SetTableStatus(TableDevice.TableState_t.TableAtTOF);
            Assert.Equal(TableStatusIcon48x48_UC.TableStatus_t.TableTopOfFoam, table.TableStatus);
        }
        // A status change stops the warning flash until the screen raises it again.
        using (PlateStatusIcon48x48_UC plate = new PlateStatusIcon48x48_UC())
        {
            plate.WarningActive = true;
            plate.SetPlateStatus(PlateDevice.PlateState_t.PlateOutOfFoam);
            Assert.Equal(PlateStatusIcon48x48_UC.PlateStatus_t.PlateOutOfFoam, plate.PlateStatus);
            Assert.False(plate.WarningActive);
        }
    }

    [Fact]
    public void UserEntryKeepsTheValueWithinItsLimitsAndHandsItOn()
    {
        using (UserEntry_UC entry = new UserEntry_UC())
        {
            List<int> handedOn = new List<int>();
            entry.ImpliedDecimalPt = true;
            entry.Minimum = 0;
            entry.Maximum = 40;             // 4.0
            entry.InitValue = 25;
            entry.SetUserEnteredValueCallback(new UserEntry_UC.UserValueCallback(value => handedOn.Add(value)));

            TextBox valueBox = Child<TextBox>(entry);
            IconClickable_UC enter = Child<IconClickable_UC>(entry);
            UpDownArrow_UC up = entry.Controls.OfType<UpDownArrow_UC>().Single(a => a.ArrowDirection == UpDownArrow_UC.ArrowDirection_t.ArrowUp);
            UpDownArrow_UC down = entry.Controls.OfType<UpDownArrow_UC>().Single(a => a.ArrowDirection == UpDownArrow_UC.ArrowDirection_t.ArrowDown);
            Assert.Equal("2.5", valueBox.Text);

            // Typed tenths with the implied decimal point.
            valueBox.Text = "3.2";
            Tap(enter);
            // Above the maximum and below the minimum.
            valueBox.Text = "9.9";
            Tap(enter);
            valueBox.Text = "-1";
            Tap(enter);
            // Not a number: the last value stands.
            Tap(up);
            valueBox.Text = "abc";
            Tap(enter);
            Assert.Equal(new[] { 32, 40, 0, 1 }, handedOn.ToArray());

            // The arrows step one tenth and stop at the limits.
            Tap(down);
            Tap(down);
            Assert.Equal("0.0", valueBox.Text);
            entry.InitValue = 39;
            Tap(up);
            Tap(up);
            Assert.Equal("4.0", valueBox.Text);

            // A lower maximum pulls the value down with it; without the implied decimal point the
            // value is whole.
            entry.Maximum = 30;
            entry.ImpliedDecimalPt = false;
            Assert.Equal("30", valueBox.Text);
            valueBox.Text = "7";
            Tap(enter);
            Assert.Equal(7, handedOn.Last());
        }
    }

    [Fact]
    public void ReadyStatusShowsAStatusIconThatSetsNoSizeAt48x48()
    {
        // Before any data the tanks read unknown, not ready, so Ready Status lists the tank icon,
        // whose class sets no size of its own.
        ReadyStatus_Form form = new ReadyStatus_Form(new EZPstatus());
        form.Show();
        TankStatusIcon48x48_UC tank = null;
        for (int i = 0; i < 100 && tank == null; i++)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(50);
            tank = form.Controls.OfType<TankStatusIcon48x48_UC>().FirstOrDefault();
        }
        Assert.NotNull(tank);
        Assert.Equal(new System.Drawing.Size(48, 48), tank.Size);
        form.CloseOutForm();
    }
}
