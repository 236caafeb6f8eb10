/*
 * Runs NModBus.Pull_Modbus on the test thread with a RegisterImage as the master. The call returns
 * once the loop has dropped BansheeConnected. Configured gives the preset values the decoding
 * tests start from.
 */
using System;
using Banshee.nModbus4;
using Xunit;

namespace Turbonator.Tests;

public class PollTests
{
    /// <summary>
    /// Runs the poll loop as MainScreen starts it, until the image's link fails.
    /// </summary>
    internal static RegisterImage Poll(RegisterImage image)
    {
        NModBus.master = image;
        NModBus.BansheeConnected = true;
        NModBus.Pull_Modbus();
        return image;
    }

    internal static RegisterImage Configured()
    {
        var image = new RegisterImage();
        image.Registers[0] = 1;
        image.Registers[1] = 10;
        return image;
    }

    [Fact]
    public void PollDecodesLiveReadingsUntilTheLinkFails()
    {
        var image = Configured();
        image.Registers[25] = 1500;
        // Registers hold pairs of readings. Register 26 has feedback 80 high and commanded 75 low,
        // and register 106 has 21 high, read as 2.1 bar, and 30 PSI low.
        image.Registers[26] = 80 << 8 | 75;
        image.Registers[27] = 6 << 8 | 3;
        image.Registers[106] = 21 << 8 | 30;
        image.Registers[112] = 45 << 8 | 31;
        // Turbine RPM spans two registers, low word first: 1 * 65536 + 34464 = 100000.
        image.Registers[108] = 34464;
        image.Registers[109] = 1;
        image.Registers[30] = 2 << 8 | 3;
        // The drive ratio is 45 / 30 = 1.5. Its delta against the stored 1000 ratio, read as 1.0,
        // is 0.5.
        NModBus.Modbus_BoostDriveRatio = 1000;
        NModBus.ReadMobusSettings = false;
        NModBus.USBdesynced = false;

        Poll(image);

        Assert.Equal(1.5, NModBus.ModbusFirmware);
        Assert.Equal(75, NModBus.ModbusTurboCommandedPosition);
        Assert.Equal(80, NModBus.ModbusTurboFeedbackPosition);
        Assert.Equal(3, NModBus.ModbusTurboRxStatusError);
        Assert.Equal(6, NModBus.ModbusTurboStatus);
        Assert.Equal(30, NModBus.ModbusBoostPSI);
        Assert.Equal(2.1m, NModBus.ModbusBoostBar);
        Assert.Equal(45, NModBus.ModbusDrivePressurePSI);
        Assert.Equal(3.1m, NModBus.ModbusDrivePressureBar);
        Assert.Equal(100000u, NModBus.ModbusTurbineRPM);
        Assert.Equal(2 * 256 + 3u, NModBus.ModbusTurboError2);
        Assert.Equal(1.5m, NModBus.ModbusDrivePressureRatio_Calulated);
        Assert.Equal(0.5m, NModBus.Drive_MAP_Ratio_Deta);
        Assert.True(NModBus.USBdesynced);
        Assert.False(NModBus.BansheeConnected);
    }

    [Fact]
    public void ReadTimeoutFlagsTheLinkLost()
    {
        var image = Configured();
        // The image throws this on reads, and the loop responds by setting USBdesynced and
        // dropping the connection.
        image.Failure = new TimeoutException();
        NModBus.ReadMobusSettings = false;
        NModBus.USBdesynced = false;

        Poll(image);

        Assert.True(NModBus.USBdesynced);
        Assert.False(NModBus.BansheeConnected);
    }
}
