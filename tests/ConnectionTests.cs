/*
 * Tests connection and settings behaviour against shared static state on NModBus, MainScreen and
 * FindFdtiUsbDevices, so each test first sets the values it relies on. The register tests run the
 * real poll loop through PollTests.Poll on a RegisterImage. The settings flags decide whether a
 * poll writes the settings out or reads them back.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Banshee.nModbus4;
using Banshee.UIControls;
using Banshee.USBSerialPort;
using CalroNia;
using Xunit;

namespace Turbonator.Tests;

public class ConnectionTests
{
    [Fact]
    public void PortSearchPicksTheFtdiDevice()
    {
        // A GUID-named folder keeps links left over from other runs out of the search, which lists
        // only usb-* entries.
        string folder = Path.Combine(Path.GetTempPath(), "by-id-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        // The searcher splits each name after usb- at the first underscore, so this link gives
        // Manufacturer FTDI and the Prolific link gives Prolific. The expected port is the FTDI
        // link's own path.
        string ftdi = Path.Combine(folder, "usb-FTDI_FT232R_USB_UART_A1-if00-port0");
        File.WriteAllText(Path.Combine(folder, "usb-Prolific_Technology_Inc._USB-Serial-if00-port0"), "");
        File.WriteAllText(ftdi, "");
        Environment.SetEnvironmentVariable("TURBONATOR_SERIAL_BY_ID", folder);
        try
        {
            // Cleared first so that a value left behind by another test cannot pass the assertion.
            MainScreen.ftdiCOMPort = null;
            FindFdtiUsbDevices.MainFTDIPorts();
            Assert.Equal(ftdi, MainScreen.ftdiCOMPort);
        }
        finally
        {
            // Runs even when the assertion fails, so the timeout, its count and the environment
            // variable do not leak into later tests.
            FindFdtiUsbDevices.USBTimeOut.CancelAsync();
            FindFdtiUsbDevices.FindUSBTimeOut = 0;
            Environment.SetEnvironmentVariable("TURBONATOR_SERIAL_BY_ID", null);
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void ServiceLogsWithNoLogFolderLeavesTheProgramRunning()
    {
        // The folder opener the thread runs, here on the test's own thread: it must return.
        var logs = new OpenServiceLogs();
        // The method is non-public, so it is reached by reflection. The test passes if the call
        // returns without throwing.
        typeof(OpenServiceLogs).GetMethod("OpenProductMSDSFolder", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(logs, null);
    }

    [Fact]
    public void AfterUsbNotDetectedConnectStartsAgain()
    {
        using var screen = new MainScreen();
        // Runs the not-detected handler on the test thread and then inspects the Connect button it
        // leaves behind.
        typeof(MainScreen).GetMethod("USBNotdectedThread", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen, null);
        var connect = (Button)screen.Controls.Find("ConnectButton", true)[0];

        // Runconnenctionthread starts a connection only on these texts.
        Assert.Contains(connect.Text, new[] { "Connect", "Disconnected" });
        Assert.True(connect.Enabled);
    }

    [Fact]
    public void SaveWritesPackedRegistersThatRestoreReadsBack()
    {
        // Starts with the write flag set on a configured unit, so the first poll saves the
        // settings and then swaps the flags.
        var image = PollTests.Configured();
        NModBus.ReadMobusSettings = false;
        NModBus.WriteMobusSettings = true;
        NModBus.ModbusTurboSelect = 2;
        NModBus.Modbus_TurbonatorMinSpan = 20;
        NModBus.Modbus_TurbonatorMaxSpan = 80;
        NModBus.ModbusBoostSensorvalue = 3;
        NModBus.Modbus_Banshee_EB_RPM_Bypass_Enable = 1;
        NModBus.Modbus_BoostDriveRatio = 1500;
        NModBus.Modbus_Banshee_Exhuast_Sensor_Sel = 9;
        NModBus.Modbus_Banshee_Exhuast_Warmup_Pressure = 12;
        NModBus.Modbus_Banshee_EB_Trigger_Voltage = 4.5m;
        NModBus.Modbus_Banshee_EB_Starting_Force = 20;
        NModBus.Modbus_Banshee_EB_Trigger_Voltage_DEC = 3.5m;
        NModBus.Modbus_Logic_PID_Variable_Ratio_3 = 150;
        NModBus.Modbus_Table1_Enable = 1;

        PollTests.Poll(image);

        Assert.False(NModBus.WriteMobusSettings);
        Assert.True(NModBus.ReadMobusSettings);
        Assert.Equal(2, image.Registers[1]);
        // Two settings share each register, high byte then low byte. For example, register 5 holds
        // max 80 and min 20 as 80 * 256 + 20 = 20500.
        Assert.Equal(80 * 256 + 20, image.Registers[5]);
        Assert.Equal(256 + 3, image.Registers[80]);
        Assert.Equal(1500, image.Registers[81]);
        Assert.Equal(9 * 256 + 12, image.Registers[82]);
        // Voltages are stored scaled. The 3.5 V value is stored as 3500, and the 4.5 V trigger
        // becomes 45 in the high byte of register 89.
        Assert.Equal(3500, image.Registers[83]);
        Assert.Equal(45 * 256 + 20, image.Registers[89]);
        Assert.Equal(150, image.Registers[71]);
        Assert.Equal(0, image.Registers[91]);               // Switched-off features are saved off.

        // With the values zeroed, the second poll can pass only by reading them back from the
        // registers.
        NModBus.ModbusTurboSelect = 0;
        NModBus.Modbus_TurbonatorMinSpan = NModBus.Modbus_TurbonatorMaxSpan = 0;
        NModBus.ModbusBoostSensorvalue = NModBus.Modbus_Banshee_Exhuast_Sensor_Sel = 0;
        NModBus.Modbus_BoostDriveRatio = NModBus.Modbus_Logic_PID_Variable_Ratio_3 = 0;
        NModBus.Modbus_Banshee_EB_Trigger_Voltage = NModBus.Modbus_Banshee_EB_Trigger_Voltage_DEC = 0;
        image.ReadsLeft = 1;

        PollTests.Poll(image);

        Assert.False(NModBus.ReadMobusSettings);
        Assert.Equal(2, NModBus.ModbusTurboSelect);
        Assert.Equal(20, NModBus.Modbus_TurbonatorMinSpan);
        Assert.Equal(80, NModBus.Modbus_TurbonatorMaxSpan);
        Assert.Equal(3, NModBus.ModbusBoostSensorvalue);
        Assert.Equal(9, NModBus.Modbus_Banshee_Exhuast_Sensor_Sel);
        Assert.Equal(1500, NModBus.Modbus_BoostDriveRatio);
        Assert.Equal(4.5m, NModBus.Modbus_Banshee_EB_Trigger_Voltage);
        Assert.Equal(3.5m, NModBus.Modbus_Banshee_EB_Trigger_Voltage_DEC);
        Assert.Equal(150, NModBus.Modbus_Logic_PID_Variable_Ratio_3);
    }

    [Fact]
    public void UnconfiguredUnitGetsDefaults()
    {
        // Only the high byte of register 80 is set. The poll must supply select 10 and sensors 8
        // and 9 while keeping that byte.
        var image = new RegisterImage();
        image.Registers[80] = 1 << 8;
        NModBus.ReadMobusSettings = true;
        NModBus.WriteMobusSettings = false;

        PollTests.Poll(image);

        Assert.Equal(1, image.Registers[0]);
        Assert.Equal(10, image.Registers[1]);
        Assert.Equal(256 + 8, image.Registers[80]);
        Assert.Equal(9, image.Registers[82] >> 8);
        Assert.Equal(10, NModBus.ModbusTurboSelect);
        Assert.Equal(8, NModBus.ModbusBoostSensorvalue);
        Assert.Equal(100, NModBus.MAP_Sensor_Max);
        Assert.Equal(9, NModBus.Modbus_Banshee_Exhuast_Sensor_Sel);
    }

    [Fact]
    public void StatusBoxFollowsTurboAndStatusThenLinkEnd()
    {
        // The status thread keeps running while BansheeConnected is set. Each row waits 400 ms so
        // the thread can update the text and colour.
        NModBus.BansheeConnected = true;
        var status = new Thread(UIStatusboxUpdate.UIUpdateThread);
        status.Start();
        try
        {
            foreach (var (select, turboStatus, text, colour) in new[]
            {
                ((ushort)16000, (ushort)0, "Select Turbo", Color.OrangeRed),
                ((ushort)1, (ushort)0, "SOLROTIA Turbonator", Color.Green),
                ((ushort)2, (ushort)0, "Not Detected", Color.Yellow),
                ((ushort)2, (ushort)4, "Actuator Error", Color.Red),
                ((ushort)2, (ushort)6, "Operating", Color.Green),
                ((ushort)2, (ushort)14, "Calibrating", Color.Orange),
            })
            {
                NModBus.ModbusTurboSelect = select;
                NModBus.ModbusTurboStatus = turboStatus;
                Thread.Sleep(400);
                Assert.Equal(text, UIStatusboxUpdate.VGTStatusboxString);
                Assert.Equal(colour, UIStatusboxUpdate.VGTStatusboxColor);
            }
        }
        finally
        {
            // Clearing the flag lets the thread finish, so the unbounded Join returns and the
            // final text can be checked.
            NModBus.BansheeConnected = false;
            status.Join();
        }
        Assert.Equal("System Not Connected", UIStatusboxUpdate.VGTStatusboxString);
        Assert.Equal(Color.OrangeRed, UIStatusboxUpdate.VGTStatusboxColor);
    }
}
