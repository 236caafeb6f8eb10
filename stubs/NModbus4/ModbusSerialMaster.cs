// Stand-in for the NModbus4 package (not served by the registry): a Modbus RTU master with only
// the members this program calls. Functions 3 (read holding registers) and 6 (write single
// register), CRC-16 framing, answers checked against slave, function and CRC.
using System;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace Modbus.Device;

public interface IModbusSerialMaster
{
    ModbusSerialTransport Transport { get; }
    ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints);
    void WriteSingleRegister(byte slaveAddress, ushort registerAddress, ushort value);
}

/// <summary>
/// Retry and timeout settings. The timeouts are the port's own.
/// </summary>
public class ModbusSerialTransport
{
    private readonly SerialPort port;

    internal ModbusSerialTransport(SerialPort port)
    {
        this.port = port;
    }

    public int Retries { get; set; } = 3;
    public int WaitToRetryMilliseconds { get; set; } = 250;
    public int ReadTimeout { get => port.ReadTimeout; set => port.ReadTimeout = value; }
    public int WriteTimeout { get => port.WriteTimeout; set => port.WriteTimeout = value; }
}

public class ModbusSerialMaster : IModbusSerialMaster
{
    private readonly SerialPort port;
    // Several threads poll at once; one request and its answer must not interleave with another.
    private readonly object exchange = new object();

    private ModbusSerialMaster(SerialPort port)
    {
        this.port = port;
        Transport = new ModbusSerialTransport(port);
    }

    public ModbusSerialTransport Transport { get; }

    public static ModbusSerialMaster CreateRtu(SerialPort serialPort) => new ModbusSerialMaster(serialPort);

    public ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
    {
        byte[] answer = Request(slaveAddress, 3, startAddress, numberOfPoints, 5 + 2 * numberOfPoints);
        if (answer[2] != 2 * numberOfPoints)
            throw new IOException("Wrong byte count in the answer.");
        var registers = new ushort[numberOfPoints];
        for (int i = 0; i < numberOfPoints; i++)
            registers[i] = (ushort)((answer[3 + 2 * i] << 8) | answer[4 + 2 * i]);
        return registers;
    }

    public void WriteSingleRegister(byte slaveAddress, ushort registerAddress, ushort value)
    {
        Request(slaveAddress, 6, registerAddress, value, 8);
    }

    /// <summary>
    /// Sends one request and reads its answer. A timeout or a bad answer is retried Retries
    /// times, with WaitToRetryMilliseconds between; an error from a closed port goes straight out.
    /// </summary>
    private byte[] Request(byte slave, byte function, ushort first, ushort second, int answerLength)
    {
        byte[] frame = WithCrc(new byte[] { slave, function, (byte)(first >> 8), (byte)first, (byte)(second >> 8), (byte)second });
        lock (exchange)
        {
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    port.DiscardInBuffer();
                    port.Write(frame, 0, frame.Length);
                    return ReadAnswer(slave, function, answerLength);
                }
                catch (Exception e) when ((e is TimeoutException || e is IOException) && attempt < Transport.Retries)
                {
                    Thread.Sleep(Transport.WaitToRetryMilliseconds);
                }
            }
        }
    }

    private byte[] ReadAnswer(byte slave, byte function, int answerLength)
    {
        var answer = new byte[answerLength];
        ReadExactly(answer, 0, 2);
        if (answer[1] == (function | 0x80))
            answerLength = 5;                                   // Exception answer: slave, function, code, CRC.
        ReadExactly(answer, 2, answerLength - 2);
        byte[] body = new byte[answerLength - 2];
        Array.Copy(answer, body, body.Length);
        byte[] check = WithCrc(body);
        if (check[answerLength - 2] != answer[answerLength - 2] || check[answerLength - 1] != answer[answerLength - 1])
            throw new IOException("CRC mismatch in the answer.");
        if (answer[0] != slave)
            throw new IOException("Answer from slave " + answer[0] + " instead of " + slave + ".");
        if (answer[1] != function)
            throw new IOException("Slave exception " + answer[2] + " for function " + function + ".");
        return answer;
    }

    private void ReadExactly(byte[] buffer, int offset, int count)
    {
        while (count > 0)
        {
            int read = port.Read(buffer, offset, count);
            offset += read;
            count -= read;
        }
    }

    /// <summary>
    /// Appends the Modbus CRC-16 (polynomial 0xA001, start 0xFFFF), low byte first.
    /// </summary>
    public static byte[] WithCrc(byte[] body)
    {
        ushort crc = 0xFFFF;
        foreach (byte b in body)
        {
            crc ^= b;
            for (int bit = 0; bit < 8; bit++)
                crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
        }
        var frame = new byte[body.Length + 2];
        body.CopyTo(frame, 0);
        frame[body.Length] = (byte)crc;
        frame[body.Length + 1] = (byte)(crc >> 8);
        return frame;
    }
}
