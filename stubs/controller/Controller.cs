// Device stand-in for the VGT controller: a Modbus RTU slave, address 21, with 125 holding
// registers, on a serial device path (one end of a pseudo-terminal pair). Starting values come
// from reg=value arguments, more reg=value lines from standard input while it runs. Function 3
// is answered from the registers and function 6 writes into them; each write is printed.
//
//   mono controller.exe <device path> [reg=value ...]
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Modbus.Device;

namespace Controller;

static class Controller
{
    const byte Slave = 21;
    static readonly ushort[] Registers = new ushort[125];

    static void Main(string[] args)
    {
        for (int i = 1; i < args.Length; i++)
            Set(args[i]);
        new Thread(ReadStandardInput) { IsBackground = true }.Start();

        using var device = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
        var pending = new List<byte>();
        var chunk = new byte[256];
        int read;
        while ((read = device.Read(chunk, 0, chunk.Length)) > 0)
        {
            for (int i = 0; i < read; i++)
                pending.Add(chunk[i]);
            // Both requests are 8 bytes long. Bytes that start no valid request are dropped one
            // at a time until a frame lines up again.
            while (pending.Count >= 8)
            {
                byte[] frame = pending.GetRange(0, 8).ToArray();
                byte[] check = ModbusSerialMaster.WithCrc(pending.GetRange(0, 6).ToArray());
                if (check[6] != frame[6] || check[7] != frame[7] || (frame[1] != 3 && frame[1] != 6))
                {
                    pending.RemoveAt(0);
                    continue;
                }
                pending.RemoveRange(0, 8);
                if (frame[0] != Slave)
                    continue;
                byte[] answer = Answer(frame[1], (ushort)(frame[2] << 8 | frame[3]), (ushort)(frame[4] << 8 | frame[5]));
                device.Write(answer, 0, answer.Length);
                device.Flush();
            }
        }
    }

    static byte[] Answer(byte function, ushort address, ushort value)
    {
        lock (Registers)
        {
            if (function == 3)
            {
                if (value < 1 || address + value > Registers.Length)
                    return ModbusSerialMaster.WithCrc(new byte[] { Slave, 0x83, 2 });
                var body = new byte[3 + 2 * value];
                body[0] = Slave;
                body[1] = 3;
                body[2] = (byte)(2 * value);
                for (int i = 0; i < value; i++)
                {
                    body[3 + 2 * i] = (byte)(Registers[address + i] >> 8);
                    body[4 + 2 * i] = (byte)Registers[address + i];
                }
                return ModbusSerialMaster.WithCrc(body);
            }
            if (address >= Registers.Length)
                return ModbusSerialMaster.WithCrc(new byte[] { Slave, 0x86, 2 });
            if (Registers[address] != value)
                Console.WriteLine("register " + address + " = " + value);
            Registers[address] = value;
            return ModbusSerialMaster.WithCrc(new byte[] { Slave, 6, (byte)(address >> 8), (byte)address, (byte)(value >> 8), (byte)value });
        }
    }

    static void ReadStandardInput()
    {
        string line;
        while ((line = Console.ReadLine()) != null)
            foreach (string pair in line.Split(new[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries))
                Set(pair);
    }

    static void Set(string pair)
    {
        string[] parts = pair.Split('=');
        if (parts.Length == 2 && ushort.TryParse(parts[0], out ushort register) && register < Registers.Length
            && ushort.TryParse(parts[1], out ushort value))
        {
            lock (Registers)
                Registers[register] = value;
        }
        else
        {
            Console.Error.WriteLine("ignored: " + pair + " (give reg=value, reg 0 to 124, value 0 to 65535)");
        }
    }
}
