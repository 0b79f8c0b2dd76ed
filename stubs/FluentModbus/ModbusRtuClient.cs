// Stand-in for FluentModbus (its ModbusRtuClient), which no package registry here serves: a small Modbus RTU
// master over System.IO.Ports.SerialPort with the members CytaVo's ModbusService calls. Functions 0x03 (read
// holding registers) and 0x06 (write single register), CRC-16 framing; a device's exception reply and a
// timeout are raised as exceptions.
using System.IO.Ports;
using System.Runtime.InteropServices;

namespace FluentModbus
{
    public enum ModbusEndianness
    {
        LittleEndian,
        BigEndian,
    }

    public class ModbusException(string message) : Exception(message);

    public class ModbusRtuClient
    {
        private SerialPort _serialPort;

        public int BaudRate { get; set; } = 9600;
        public Parity Parity { get; set; } = Parity.Even;
        public StopBits StopBits { get; set; } = StopBits.One;
        public int ReadTimeout { get; set; } = 1000;
        public int WriteTimeout { get; set; } = 1000;
        public bool IsConnected => _serialPort?.IsOpen == true;

        public void Connect(string port, ModbusEndianness endianness)
        {
            _serialPort = new SerialPort(port, BaudRate, Parity, 8, StopBits)
            {
                ReadTimeout = ReadTimeout,
                WriteTimeout = WriteTimeout,
            };
            _serialPort.Open();
        }

        public void Close()
        {
            _serialPort?.Close();
        }

        /// <summary>
        /// Reads holding registers that hold <paramref name="count"/> values of <typeparamref name="T"/>;
        /// the bytes are returned in the order they come off the line.
        /// </summary>
        public Task<Memory<T>> ReadHoldingRegistersAsync<T>(int unitIdentifier, int startingAddress, int count) where T : unmanaged
        {
            int registerCount = (count * Marshal.SizeOf<T>() + 1) / 2;

            return Task.Run(() =>
            {
                byte[] response = Transact((byte)unitIdentifier, 0x03, [(byte)(startingAddress >> 8), (byte)startingAddress,
                    (byte)(registerCount >> 8), (byte)registerCount], reply => 1 + reply);
                byte[] data = response[3..(3 + response[2])];
                return new Memory<T>(MemoryMarshal.Cast<byte, T>(data).ToArray());
            });
        }

        /// <summary>
        /// Writes one register; <paramref name="value"/> holds its two bytes in line order.
        /// </summary>
        public Task WriteSingleRegisterAsync(int unitIdentifier, int registerAddress, byte[] value)
        {
            if (value.Length != 2)
            {
                throw new ArgumentException("A register holds two bytes.", nameof(value));
            }

            return Task.Run(() => Transact((byte)unitIdentifier, 0x06,
                [(byte)(registerAddress >> 8), (byte)registerAddress, value[0], value[1]], _ => 4));
        }

        private byte[] Transact(byte unitIdentifier, byte functionCode, byte[] payload, Func<byte, int> bytesAfterThird)
        {
            if (!IsConnected)
            {
                throw new InvalidOperationException("The port is not open.");
            }

            byte[] request = [unitIdentifier, functionCode, .. payload, 0, 0];
            ushort crc = ModbusCrc.Compute(request.AsSpan(0, request.Length - 2));
            request[^2] = (byte)crc;
            request[^1] = (byte)(crc >> 8);

            _serialPort.DiscardInBuffer();
            _serialPort.Write(request, 0, request.Length);

            byte[] head = ReadExactly(3);
            int rest = (head[1] & 0x80) != 0 ? 2 : bytesAfterThird(head[2]) + 1;
            byte[] response = [.. head, .. ReadExactly(rest)];

            if (ModbusCrc.Compute(response.AsSpan(0, response.Length - 2)) != (ushort)(response[^2] | response[^1] << 8))
            {
                throw new ModbusException("The response has a wrong CRC.");
            }

            if (head[0] != unitIdentifier || (head[1] & 0x7F) != functionCode)
            {
                throw new ModbusException("The response does not answer the request.");
            }

            if ((head[1] & 0x80) != 0)
            {
                throw new ModbusException($"The device answered with exception code {head[2]}.");
            }

            return response;
        }

        private byte[] ReadExactly(int count)
        {
            byte[] buffer = new byte[count];
            int offset = 0;

            while (offset < count)
            {
                offset += _serialPort.Read(buffer, offset, count - offset);
            }

            return buffer;
        }
    }
}
