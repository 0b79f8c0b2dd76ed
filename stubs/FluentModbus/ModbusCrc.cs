// Part of the FluentModbus stand-in: the CRC-16 of a Modbus RTU frame (also compiled into the device stand-in).
namespace FluentModbus
{
    internal static class ModbusCrc
    {
        public static ushort Compute(ReadOnlySpan<byte> bytes)
        {
            ushort crc = 0xFFFF;

            foreach (byte b in bytes)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                {
                    crc = (crc & 1) != 0 ? (ushort)(crc >> 1 ^ 0xA001) : (ushort)(crc >> 1);
                }
            }

            return crc;
        }
    }
}
