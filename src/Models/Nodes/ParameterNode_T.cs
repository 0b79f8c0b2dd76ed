/*
 * Parameter of any struct type without a range, with special handling for enumerations. Non-flag
 * enums must be defined members and travel as a two-byte register. Flag enums accept any bit
 * pattern and are published to OPC UA as their underlying integer. Other types are copied as raw
 * bytes. Writes from callers go through CanValueBeAssigned, which also accepts a plain int for
 * non-flag enums.
 */
using Opc.Ua;
using Point;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text.Json.Serialization;

namespace FendeNor.Models.Nodes
{
    public class ParameterNode<T> : ParameterNode where T : struct
    {
        [JsonIgnore]
        public T? Value
        {
            get => (T?)ValueObject;

            private set => ValueObject = value;
        }

        internal ParameterNode(ServerNode parent, DeviceType deviceType, string id, ushort addressStart, ushort addressCount, bool writeAvailable) : base(parent, deviceType, id, addressStart, addressCount, writeAvailable)
        {
        }

        public override byte[] GetBytes()
        {
            if (!Value.HasValue)
            {
                return null;
            }

            byte[] bytes;

            var type = typeof(T);

            if (type.IsEnum && !type.IsFlagEnum())
            {
                // A non-flag enum always produces two bytes, whatever AddressCount says: the first
                // stays zero and the second holds the value cast to byte.
                bytes = new byte[2];
                bytes[1] = (byte)_valueObject;
            }
            else
            {
                // Flag enums and non-enum types fill two bytes per register with the value's
                // native bytes.
                bytes = new byte[AddressCount * 2];
                MemoryMarshal.Write(bytes, Value.Value);
            }

            return bytes;
        }

        public override StatusCode UpdateValue(Span<byte> bytes)
        {
            var type = typeof(T);

            if (type.IsEnum)
            {
                if (TryReadEnum(bytes, out T valueRead))
                {
                    // Flag enums take the read bits as they are, with no check against declared
                    // members.
                    if (type.IsFlagEnum())
                    {
                        Value = valueRead;
                        return StatusCodes.Good;
                    }
                    else
                    {
                        // A non-flag value that matches no declared member is rejected with
                        // BadOutOfRange, and Value keeps its old content.
                        if (!Enum.IsDefined(type, valueRead))
                        {
                            return StatusCodes.BadOutOfRange;
                        }

                        Value = valueRead;
                        return StatusCodes.Good;
                    }
                }
            }
            else
            {
                // Non-enum types need at least as many bytes as the size of T; otherwise the
                // result is BadTypeMismatch.
                if (MemoryMarshal.TryRead(bytes, out T v))
                {
                    Value = v;
                    return StatusCodes.Good;
                }
            }

            return StatusCodes.BadTypeMismatch;
        }

        public override StatusCode UpdateValue(object valueToSet)
        {
            var status = CanValueBeAssigned(valueToSet);

            if (status == StatusCodes.Good)
            {
                Value = (T)valueToSet;
                return StatusCodes.Good;
            }

            return status;
        }

        private bool TryReadEnum(ReadOnlySpan<byte> input, out T result)
        {
            result = default;

            var size = Unsafe.SizeOf<T>();

            // Input at least as long as T is read directly, and extra bytes are ignored.
            if (input.Length >= size)
            {
                return MemoryMarshal.TryRead(input, out result);
            }

            // копируем в временный буфер нужного размера
            Span<byte> tmp = stackalloc byte[size];
            // Shorter input is zero-padded to the size of T before reading. Example: an int-based
            // enum given bytes 05 00 is read from 05 00 00 00, which is 5 on a little-endian
            // machine.
            tmp.Clear();
            input.CopyTo(tmp);

            return MemoryMarshal.TryRead(tmp, out result);
        }

        public override StatusCode CanValueBeAssigned(object valueToAssign)
        {
            ArgumentNullException.ThrowIfNull(valueToAssign);

            var type = typeof(T);

            // A boxed int is accepted for a non-flag enum when it names a defined member. For a
            // flag enum an int is refused, so flags must be passed as T itself.
            if (type.IsEnum && valueToAssign is int v)
            {
                if (type.IsFlagEnum())
                {
                    return StatusCodes.BadTypeMismatch;
                }

                if (!Enum.IsDefined(type, valueToAssign))
                {
                    return StatusCodes.BadOutOfRange;
                }

                return StatusCodes.Good;
            }

            // Everything else must be exactly of type T; a boxed value of any other type gives
            // BadTypeMismatch.
            if (valueToAssign is T)
            {
                return StatusCodes.Good;
            }
            else
            {
                return StatusCodes.BadTypeMismatch;
            }
        }

        public override object GetDefaultValue()
        {
            return default(T);
        }

        public override void UpdateOpcUaStateValue(ParameterVariableState parameterState, PointNodeManager nodeManager)
        {
            if (parameterState is ParameterVariableState<T> state)
            {
                state.StatusCode = _status;

                if (_timestamp.HasValue)
                {
                    state.Timestamp = _timestamp.Value;
                }

                if (_status == StatusCodes.Good)
                {
                    if (Value.HasValue)
                    {
                        var type = typeof(T);

                        // Flag values are converted to the enum's underlying integer type and set
                        // through the state's untyped Value.
                        if (type.IsFlagEnum())
                        {
                            parameterState.Value = Convert.ChangeType(Value, type.GetEnumUnderlyingType());
                        }
                        else
                        {
                            state.Value = Value.Value;
                        }
                    }
                }

                state.ClearChangeMasks(nodeManager.SystemContext, false);
            }
        }

        public override ParameterVariableState GetOpcUaParameterState(BaseInstanceState parent)
        {
            if (parent is not null)
            {
                if (parent is DeviceState || parent is ParametersFolderState)
                {
                    return new ParameterVariableState<T>(parent);
                }
            }

            throw new ArgumentException();
        }
    }
}
