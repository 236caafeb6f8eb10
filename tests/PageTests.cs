/*
 * Hosts pages inside a shown parent form and drives their combo and text boxes. The tests check
 * that the stored NModBus values and the static docked sub-page follow each choice. Changing a
 * choice disposes the page that was docked before.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Banshee.nModbus4;
using CalroNia;
using Xunit;

namespace Turbonator.Tests;

/// <summary>
/// Opens pages as the main window docks them and works their controls.
/// </summary>
public class PageTests
{
    internal static T Open<T>(T page) where T : Form
    {
        // WinForms refuses to add a top-level form as a child control, so this flag must be
        // cleared before Controls.Add.
        page.TopLevel = false;
        var host = new Form();
        host.Controls.Add(page);
        host.Show();
        page.Show();
        return page;
    }

    /// <summary>
    /// Single throws if the name matches no control or more than one.
    /// </summary>
    internal static T Find<T>(Form page, string name) where T : Control => (T)page.Controls.Find(name, true).Single();

    [Fact]
    public void ChoosingEachTurboStoresItsValueAndDocksItsPage()
    {
        // Stored select 2 shows Holset VGT. Index 0 then stores 10 and index 1 stores 1, so list
        // order is not value order.
        NModBus.ModbusTurboSelect = 2;
        var page = Open(new TreeViewTurboSelection());
        var list = Find<ComboBox>(page, "TurboSelectionComboBox");
        Assert.Equal("Holset VGT", list.Text);
        Assert.IsType<TreeViewTurboSelectionHolsetLD>(TreeViewTurboSelection.DocktoTurboMainPanel);
        var holset = TreeViewTurboSelection.DocktoTurboMainPanel;

        list.SelectedIndex = 0;
        Assert.True(holset.IsDisposed);
        Assert.Equal(10, NModBus.ModbusTurboSelect);
        Assert.IsType<Turbonator.TreeViewTurboSelectionHeavyduty>(TreeViewTurboSelection.DocktoTurboMainPanel);
        list.SelectedIndex = 1;
        Assert.Equal(1, NModBus.ModbusTurboSelect);
        Assert.IsType<Turbonator.TreeViewTurboSelectionHeavyduty2>(TreeViewTurboSelection.DocktoTurboMainPanel);
        Assert.True(TreeViewTurboSelection.DocktoTurboMainPanel.Visible);

        // An unknown select value leaves no item chosen, docks the main panel and keeps the stored
        // value unchanged.
        NModBus.ModbusTurboSelect = 16000;
        page = Open(new TreeViewTurboSelection());
        Assert.Equal(-1, Find<ComboBox>(page, "TurboSelectionComboBox").SelectedIndex);
        Assert.IsType<TreeViewTurbo_MainPanel>(TreeViewTurboSelection.DocktoTurboMainPanel);
        Assert.Equal(16000, NModBus.ModbusTurboSelect);
    }

    [Fact]
    public void HeavyDutyTravelKeepsTenApartAndAtMostHundred()
    {
        // Min and max are kept at least ten apart: with max 60, min 55 is pulled down to 50.
        NModBus.Modbus_TurbonatorMinSpan = 55;
        NModBus.Modbus_TurbonatorMaxSpan = 60;
        var page = new Turbonator.TreeViewTurboSelectionHeavyduty();
        page.UpdateMinTravel();
        Assert.Equal(50, NModBus.Modbus_TurbonatorMinSpan);

        // Min 95 would push max to 105, but max is capped at 100.
        Find<TextBox>(page, "TextBox_MinTravel").Text = "95";
        Find<TextBox>(page, "TextBox_MaxTravel").Text = "99";
        page.UpdateMaxTravel();
        Assert.Equal(100, NModBus.Modbus_TurbonatorMaxSpan);

        // Max 120 is capped at 100, so the label shows 100 - 20 = 80%.
        Find<TextBox>(page, "TextBox_MaxTravel").Text = "120";
        Find<TextBox>(page, "TextBox_MinTravel").Text = "20";
        page.UpdateMaxTravel();
        Assert.Equal(100, NModBus.Modbus_TurbonatorMaxSpan);
        Assert.Equal("Operation Span: 80%", Find<Label>(page, "Label_OperationSpan").Text);
    }

    [Fact]
    public void HeavyDutyTravelTakesClearedOrSeparatedBoxesAndASmallMax()
    {
        var one = new Turbonator.TreeViewTurboSelectionHeavyduty();
        var two = new Turbonator.TreeViewTurboSelectionHeavyduty2();
        string separator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
        foreach (var (page, updateMin, updateMax) in new (Form, Action, Action)[]
                 { (one, one.UpdateMinTravel, one.UpdateMaxTravel), (two, two.UpdateMinTravel, two.UpdateMaxTravel) })
        {
            // Both page types must behave the same. A cleared min box shows the stored min 20
            // again.
            NModBus.Modbus_TurbonatorMinSpan = 20;
            Find<TextBox>(page, "TextBox_MaxTravel").Text = "80";
            Find<TextBox>(page, "TextBox_MinTravel").Text = "";
            updateMin();
            Assert.Equal("20", Find<TextBox>(page, "TextBox_MinTravel").Text);
            // A group separator is accepted, so "9,0" in a comma culture parses as 90.
            Find<TextBox>(page, "TextBox_MaxTravel").Text = "9" + separator + "0";
            updateMax();
            Assert.Equal(90, NModBus.Modbus_TurbonatorMaxSpan);

            // Max 5 leaves no room for a ten-point gap below it, so min is stored as 0.
            Find<TextBox>(page, "TextBox_MaxTravel").Text = "5";
            Find<TextBox>(page, "TextBox_MinTravel").Text = "3";
            updateMin();
            Assert.Equal(0, NModBus.Modbus_TurbonatorMinSpan);
        }
    }

    [Fact]
    public void HeavyDutyUnsetTravelStoresTheShownOneAndNinetyNine()
    {
        // Both spans zero counts as unset, and the constructor stores 1 and 99.
        NModBus.Modbus_TurbonatorMinSpan = 0;
        NModBus.Modbus_TurbonatorMaxSpan = 0;
        new Turbonator.TreeViewTurboSelectionHeavyduty();
        Assert.Equal(1, NModBus.Modbus_TurbonatorMinSpan);
        Assert.Equal(99, NModBus.Modbus_TurbonatorMaxSpan);
    }

    [Fact]
    public void AutomatedHolsetCycleCalibratesThenOperates()
    {
        // Status 6 with mode 0 makes the cycle command mode 2. Status 14 keeps it there, and
        // status 4 ends the thread with mode 1.
        NModBus.ModbusTurboSelect = 2;
        NModBus.ModbusTurboStatus = 6;
        NModBus.ModbusTurboMode = 0;
        MainScreen.Calibration_Open = true;
        var screen = new TreeViewTurboSelectionHolsetCalibration();
        var cycle = new Thread(screen.CalibrateTurboThread);
        cycle.Start();
        try
        {
            Thread.Sleep(200);
            Assert.Equal(2, NModBus.ModbusTurboMode);
            NModBus.ModbusTurboStatus = 14;
            Thread.Sleep(700);
            Assert.Equal(2, NModBus.ModbusTurboMode);
            NModBus.ModbusTurboStatus = 4;
            Assert.True(cycle.Join(2000));
            Assert.Equal(1, NModBus.ModbusTurboMode);
        }
        finally
        {
            MainScreen.Calibration_Open = false;
            cycle.Join();
        }
    }

    [Fact]
    public void MapPageShowsStoredRangeAndStoresChoice()
    {
        // MAP sensor value 3 selects index 2 and a 50 PSI range, while index 7 stores 8 and a 100
        // PSI range.
        NModBus.ModbusBoostSensorvalue = 3;
        var page = Open(new TreeViewInputMAP());
        var list = Find<ComboBox>(page, "BoostSensorComboBox");
        Assert.Equal(2, list.SelectedIndex);
        Assert.Equal(50, NModBus.MAP_Sensor_Max);
        Assert.IsType<TreeViewInputMAP_50PSIG>(TreeViewInputMAP.DocktoMAPPanel);
        var range = TreeViewInputMAP.DocktoMAPPanel;

        list.SelectedIndex = 7;
        Assert.True(range.IsDisposed);
        Assert.Equal(8, NModBus.ModbusBoostSensorvalue);
        Assert.Equal(100, NModBus.MAP_Sensor_Max);
        Assert.IsType<TreeViewInputMAP_100PSIG_SOLROTIA>(TreeViewInputMAP.DocktoMAPPanel);
        Assert.Equal("SOLROTIA 100 PSIg (Gauge)", TreeViewInputMAP.DocktoMAPPanel.Controls[0].Text);
    }

    [Fact]
    public void ExhaustPageShowsStoredRangeAndStoresChoice()
    {
        // Exhaust sensor value 9 selects index 7 and index 6 stores 7, an offset of two here.
        NModBus.Modbus_Banshee_Exhuast_Sensor_Sel = 9;
        var page = Open(new TreeViewInputExhaustPressureSensor());
        var list = Find<ComboBox>(page, "ExhuastSensorComboBox");
        Assert.Equal(7, list.SelectedIndex);
        Assert.IsType<TreeViewInputMAP_100PSIG_SOLROTIA>(TreeViewInputExhaustPressureSensor.DocktoExhuastPPanel);
        var range = TreeViewInputExhaustPressureSensor.DocktoExhuastPPanel;

        list.SelectedIndex = 6;
        Assert.True(range.IsDisposed);
        Assert.Equal(7, NModBus.Modbus_Banshee_Exhuast_Sensor_Sel);
        Assert.IsType<TreeViewInputMAP_150PSIG>(TreeViewInputExhaustPressureSensor.DocktoExhuastPPanel);
    }
}
