/*
 * Converts a numeric or enum value into a big-endian byte array for Modbus registers. Enums are
 * first converted to a plain integer type, and each supported type is mapped to BitConverter
 * output, which is then reversed.
 */
using Opc.Ua;

namespace FendeNor
{
    public static class Shared
    {
        /// <summary>
        /// Преобразование значения в массив байтов для отправки по Modbus
        /// </summary>
        public static byte[] ObjectToBytes(object value)
        {
            ArgumentNullException.ThrowIfNull(value);

            Type valueType = value.GetType();

            if (valueType.IsEnum)
            {
                // Enums for which IsFlagEnum is false are sent as ushort (one register), so a
                // member value outside 0..65535 makes Convert.ChangeType throw OverflowException;
                // flag enums keep their underlying type's width.
                if (!valueType.IsFlagEnum())
                {
                    valueType = typeof(ushort);
                }
                else
                {
                    valueType = Enum.GetUnderlyingType(valueType);
                }

                value = Convert.ChangeType(value, valueType);
            }

            byte[] result = valueType.Name switch
            {
                nameof(Double) => BitConverter.GetBytes((double)value),
                nameof(Int16) => BitConverter.GetBytes((short)value),
                nameof(Int32) => BitConverter.GetBytes((int)value),
                nameof(Int64) => BitConverter.GetBytes((long)value),
                nameof(Single) => BitConverter.GetBytes((float)value),
                nameof(UInt16) => BitConverter.GetBytes((ushort)value),
                nameof(UInt32) => BitConverter.GetBytes((uint)value),
                nameof(UInt64) => BitConverter.GetBytes((ulong)value),
                nameof(Byte) => [(byte)value, 0],
                nameof(SByte) => BitConverter.GetBytes((short)(sbyte)value),
                _ => throw new NotSupportedException($"Тип {valueType.Name} не поддерживается."),
            };

            // On a little-endian machine, ushort 0x1234 comes out of BitConverter as 34 12 and is
            // reversed here to 12 34.
            Array.Reverse(result); // Modbus использует Big-Endian (старший байт первый)
            return result;
        }
    }
}
