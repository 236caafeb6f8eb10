using System;
using System.Collections.Generic;
using Modbus.Device;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Turbonator.Tests;

/// <summary>
/// A controller's 125 holding registers behind the master interface: reads answer the image,
/// writes change it. After ReadsLeft reads the link fails with Failure, a closed port's by default.
/// </summary>
public class RegisterImage : IModbusSerialMaster
{
    public ushort[] Registers = new ushort[125];
    public int ReadsLeft = 1;
    public Exception Failure = new InvalidOperationException("The port is closed.");
    public List<ushort> Written = new List<ushort>();

    public ModbusSerialTransport Transport => null;

    public ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
    {
        Assert.Equal(21, slaveAddress);
        if (ReadsLeft-- <= 0)
            throw Failure;
        return (ushort[])Registers.Clone();
    }

    public void WriteSingleRegister(byte slaveAddress, ushort registerAddress, ushort value)
    {
        Assert.Equal(21, slaveAddress);
        Registers[registerAddress] = value;
        Written.Add(registerAddress);
    }
}
