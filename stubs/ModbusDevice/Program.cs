// Stand-in for a device on the RS-485 line: a Modbus RTU slave on a serial port (the far end of a socat pty
// pair). It holds registers 0..999 (and up to the highest one named) in memory, starting at 0 or at the value
// given on its command line, and answers 0x03 (read holding registers) and 0x06 (write single register); an
// address it does not hold gets exception 02, another function 01.
// Usage: ModbusDevice <port> <slave id> [register=value ...]
using System.IO.Ports;
using FluentModbus;

if (args.Length < 2)
{
    Console.Error.WriteLine("Usage: ModbusDevice <port> <slave id> [register=value ...]");
    return 2;
}

byte slaveId = byte.Parse(args[1]);
Dictionary<ushort, ushort> values = args.Skip(2).Select(item => item.Split('='))
    .ToDictionary(pair => ushort.Parse(pair[0]), pair => (ushort)short.Parse(pair[1]));
Dictionary<ushort, ushort> registers = Enumerable.Range(0, Math.Max(1000, values.Keys.DefaultIfEmpty().Max() + 1))
    .ToDictionary(item => (ushort)item, item => values.GetValueOrDefault((ushort)item));

using SerialPort port = new(args[0]) { ReadTimeout = SerialPort.InfiniteTimeout };
port.Open();
Console.WriteLine($"Slave {slaveId} on {args[0]}, registers 0..{registers.Count - 1}.");

while (true)
{
    byte[] request = ReadExactly(port, 8);
    if (ModbusCrc.Compute(request.AsSpan(0, 6)) != (ushort)(request[6] | request[7] << 8))
    {
        port.DiscardInBuffer();
        continue;
    }

    if (request[0] != slaveId)
    {
        continue;
    }

    ushort address = (ushort)(request[2] << 8 | request[3]);
    ushort operand = (ushort)(request[4] << 8 | request[5]);
    byte[] response;

    switch (request[1])
    {
        case 0x03 when Enumerable.Range(address, operand).All(item => registers.ContainsKey((ushort)item)):
            response = [slaveId, 0x03, (byte)(operand * 2), .. Enumerable.Range(address, operand)
                .SelectMany(item => new[] { (byte)(registers[(ushort)item] >> 8), (byte)registers[(ushort)item] })];
            break;
        case 0x06 when registers.ContainsKey(address):
            registers[address] = operand;
            Console.WriteLine($"Register {address} = {operand}");
            response = request[..6];
            break;
        case 0x03 or 0x06:
            response = [slaveId, (byte)(request[1] | 0x80), 0x02];
            break;
        default:
            port.DiscardInBuffer();
            response = [slaveId, (byte)(request[1] | 0x80), 0x01];
            break;
    }

    ushort crc = ModbusCrc.Compute(response);
    byte[] frame = [.. response, (byte)crc, (byte)(crc >> 8)];
    port.Write(frame, 0, frame.Length);
}

static byte[] ReadExactly(SerialPort port, int count)
{
    byte[] buffer = new byte[count];
    for (int offset = 0; offset < count;)
    {
        offset += port.Read(buffer, offset, count - offset);
    }
    return buffer;
}
