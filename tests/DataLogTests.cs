/*
 * Drives the data-log button as a click would. The first click starts logging and the second,
 * about 1.5 s later, stops it. The test then opens the one workbook written and checks the title,
 * the header row and the readings taken from NModBus.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Banshee.nModbus4;
using Banshee.UIControls;
using CalroNia;
using ClosedXML.Excel;
using Xunit;

namespace Turbonator.Tests;

public class DataLogTests
{
    [Fact]
    public void DataLogButtonWritesAWorkbookOfReadings()
    {
        // A per-run temporary folder replaces the desktop path, so the logs subfolder holds only
        // this run's file.
        string desktop = Path.Combine(Path.GetTempPath(), "desktop-" + Guid.NewGuid().ToString("N"));
        Datalogger.Filepath = desktop;
        NModBus.ModbusTurboCommandedPosition = 75;
        NModBus.ModbusBoostPSI = 30;
        NModBus.ModbusEngineRPM = 2100;
        NModBus.ModbusFirmware = 1.5;
        NModBus.Drive_MAP_Ratio_Deta = -0.002m;
        using var screen = new MainScreen();
        var button = (Button)screen.Controls.Find("DataLogButton", true)[0];
        var click = typeof(MainScreen).GetMethod("DataLogButton_Click", BindingFlags.NonPublic | BindingFlags.Instance);

        click.Invoke(screen, new object[] { button, EventArgs.Empty });
        Assert.Equal("Stop Data Log", button.Text);
        Thread.Sleep(1500);
        click.Invoke(screen, new object[] { button, EventArgs.Empty });
        // The second click ends the logging thread, and the 10 s bound keeps a hung thread from
        // stalling the test run.
        Assert.True(Datalogger.Datalogthread.Join(10000));

        string log = Directory.GetFiles(Path.Combine(desktop, "SOLROTIA Data Logs"), "SOLROTIA Log *.xlsx").Single();
        using var workbook = new XLWorkbook(log);
        var sheet = workbook.Worksheet(1);
        Assert.Equal("Turbonator VGT Controller", sheet.Cell("A2").GetString());
        Assert.Equal("Command POS", sheet.Cell("B3").GetString());
        // A header in row 3 and readings from row 4 mean at least two readings were written in 1.5
        // s.
        Assert.True(sheet.LastRowUsed().RowNumber() >= 5);
        Assert.Equal(75, sheet.Cell("B4").GetDouble());
        Assert.Equal(30, sheet.Cell("D5").GetDouble());
        Assert.Equal(2100, sheet.Cell("L5").GetDouble());
        Assert.Equal(1.5, sheet.Cell("S1").GetDouble());
        Assert.Equal(-0.002, sheet.Cell("J5").GetDouble());
        Assert.Equal("Start Data Log", button.Text);
        Directory.Delete(desktop, true);
    }
}
