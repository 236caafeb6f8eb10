/*
 * Tests that each settings or gauge page shows the values held in the static NModBus fields and
 * writes control edits back to them. Each test first sets the fields it checks, then opens a page
 * with Open and picks controls with Find by the same name as the field. Because those fields are
 * shared static state, every test sets its inputs afresh, and the assembly turns off parallel test
 * runs. One test carries its edits through PollTests into a register image to check how the values
 * are packed into registers.
 */
using System.Windows.Forms;
using Banshee.nModbus4;
using CalroNia;
using Xunit;
using static Turbonator.Tests.PageTests;

namespace Turbonator.Tests;

public class SettingsPageTests
{
    [Fact]
    public void DriveBoostRatioPageShowsAndEditsRatioAndGains()
    {
        NModBus.Modbus_BoostDriveRatio = 1500;
        NModBus.ModbustestPgain = 300;
        NModBus.ModbusDrivePressureRatio_Calulated = 1.4m;
        var page = Open(new TreeViewLogicPID());
        // The ratio is kept in thousandths, so the stored 1500 shows as 1.5 and the 2.125 entered
        // below must store 2125.
        Assert.Equal(1.5m, Find<NumericUpDown>(page, "Modbus_BoostDriveRatio").Value);
        Assert.Equal(300, Find<NumericUpDown>(page, "ModbustestPgain").Value);
        Assert.Equal("1.4", Find<TextBox>(page, "ModbusDrivePressureRatio_Calulated").Text);

        Find<NumericUpDown>(page, "Modbus_BoostDriveRatio").Value = 2.125m;
        Find<NumericUpDown>(page, "ModbustestIgain").Value = 40;
        Assert.Equal(2125, NModBus.Modbus_BoostDriveRatio);
        Assert.Equal(40, NModBus.ModbustestIgain);
    }

    [Fact]
    public void VariableRatioPageShowsAndEditsPointsInTheirBytes()
    {
        NModBus.Modbus_Logic_PID_Variable_Enable = 0;
        NModBus.Modbus_Logic_PID_Variable_Ratio_10 = 150;
        NModBus.Modbus_Logic_PID_Variable_Boost_PSI_4 = 35;
        var page = Open(new TreeViewLogicPID_VariableRatio());
        // Variable-ratio points are kept in hundredths (150 shows as 1.5), and the 2.55 maximum
        // below is the largest byte value, 255, at that scale.
        Assert.Equal(1.5m, Find<NumericUpDown>(page, "Modbus_Logic_PID_Variable_Ratio_10").Value);
        Assert.Equal(35, Find<NumericUpDown>(page, "Modbus_Logic_PID_Variable_Boost_PSI_4").Value);
        Assert.Equal(2.55m, Find<NumericUpDown>(page, "Modbus_Logic_PID_Variable_Ratio_1").Maximum);
        Assert.Equal(255, Find<NumericUpDown>(page, "Modbus_Logic_PID_Variable_Boost_PSI_1").Maximum);

        // Setting index 1 on the enable combo must store 1, so the combo's item order maps
        // directly to the stored value.
        Find<ComboBox>(page, "Modbus_Logic_PID_Variable_Enable").SelectedIndex = 1;
        Find<NumericUpDown>(page, "Modbus_Logic_PID_Variable_Ratio_10").Value = 2.05m;
        Assert.Equal(1, NModBus.Modbus_Logic_PID_Variable_Enable);
        Assert.Equal(205, NModBus.Modbus_Logic_PID_Variable_Ratio_10);
    }

    [Fact]
    public void ExhaustBrakePageEditsReachTheSavedRegisters()
    {
        NModBus.Modbus_Banshee_EB_Trigger_Voltage = 4.5m;
        NModBus.Modbus_Banshee_EB_Trigger_Voltage_Selection = 1;
        NModBus.Modbus_Banshee_EB_RPM_Trigger = 1800;
        var page = Open(new TreeViewLogicExhuastBrakeControl());
        Assert.Equal(4.5m, Find<NumericUpDown>(page, "Modbus_Banshee_EB_Trigger_Voltage").Value);
        // Selection value 1 must show as the combo's second item text.
        Assert.Equal("3 - 4 V", Find<ComboBox>(page, "Modbus_Banshee_EB_Trigger_Voltage_Selection").Text);
        Assert.Equal(1800, Find<NumericUpDown>(page, "Modbus_Banshee_EB_RPM_Trigger").Value);
        // The maximum 25.5 is 255 in tenths, so one byte holds the voltage; the 2.3 entered below
        // becomes 23.
        Assert.Equal(25.5m, Find<NumericUpDown>(page, "Modbus_Banshee_EB_Trigger_Voltage").Maximum);

        Find<NumericUpDown>(page, "Modbus_Banshee_EB_Trigger_Voltage").Value = 2.3m;
        Find<NumericUpDown>(page, "Modbus_Banshee_EB_Starting_Force").Value = 200;
        Find<NumericUpDown>(page, "Modbus_Banshee_EB_PID_Threshold").Value = 7;
        Find<ComboBox>(page, "Modbus_Banshee_EB_Knob_Inversion").SelectedIndex = 1;
        // The two flags are set just before polling, and the assertions that follow read the
        // registers of the image that Poll returns.
        NModBus.ReadMobusSettings = false;
        NModBus.WriteMobusSettings = true;
        var image = PollTests.Poll(PollTests.Configured());

        // Register 89 packs two bytes: high byte 23 from the 2.3 V trigger, low byte 200 from the
        // starting force, so 23 × 256 + 200 = 6088.
        Assert.Equal(23 * 256 + 200, image.Registers[89]);
        // Register 10 must hold the PID threshold 7 in its high byte and 1 in its low byte.
        Assert.Equal(7 * 256 + 1, image.Registers[10]);
        Assert.Equal(1, image.Registers[93] >> 8);
    }

    [Fact]
    public void ColdStartPageShowsAndEditsItsSettings()
    {
        NModBus.Modbus_Banshee_Cold_Start_Enable = 1;
        NModBus.Modbus_Banshee_WetStack_Time_Min = 15;
        var page = Open(new TreeViewLogicColdStart());
        // Enable value 1 must display as "On".
        Assert.Equal("On", Find<ComboBox>(page, "Modbus_Banshee_Cold_Start_Enable").Text);
        Assert.Equal(15, Find<NumericUpDown>(page, "Modbus_Banshee_WetStack_Time_Min").Value);

        Find<ComboBox>(page, "Modbus_Banshee_WetStack_Enable").SelectedIndex = 1;
        Find<NumericUpDown>(page, "Modbus_Banshee_Exhuast_Warmup_Pressure").Value = 25;
        Find<NumericUpDown>(page, "Modbus_Banshee_Exhuast_Warmup_Threshold").Value = 1200;
        Assert.Equal(1, NModBus.Modbus_Banshee_WetStack_Enable);
        Assert.Equal(25, NModBus.Modbus_Banshee_Exhuast_Warmup_Pressure);
        Assert.Equal(1200, NModBus.Modbus_Banshee_Exhuast_Warmup_Threshold);
    }

    [Fact]
    public void GaugePagesShowTheReadings()
    {
        NModBus.ModbusBoostPSI = 30;
        NModBus.ModbusBoostBar = 2.1m;
        NModBus.ModbusTurbineRPM = 100000;
        NModBus.ModbusCPUtempC = 41;
        NModBus.ModbusSystemVoltage = 13.8;
        NModBus.ModbusInput2_Voltage = 5.12m;
        var gauges = Open(new TreeViewGauges());
        Assert.Equal("30", Find<TextBox>(gauges, "ModbusBoostPSI").Text);
        Assert.Equal("2.1", Find<TextBox>(gauges, "ModbusBoostBar").Text);
        Assert.Equal("100000", Find<TextBox>(gauges, "ModbusTurbineRPM").Text);
        Assert.Equal("41", Find<TextBox>(gauges, "ModbusCPUtempC").Text);
        // Gauge readings must show in read-only text boxes.
        Assert.True(Find<TextBox>(gauges, "ModbusBoostPSI").ReadOnly);

        var voltages = Open(new TreeViewGaugeVoltages());
        Assert.Equal("5.12", Find<TextBox>(voltages, "ModbusInput2_Voltage").Text);
        Assert.Equal("13.8", Find<TextBox>(voltages, "ModbusSystemVoltage").Text);
    }
}
