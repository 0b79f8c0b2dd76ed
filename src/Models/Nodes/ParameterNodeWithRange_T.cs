/*
 * Numeric parameter with an inclusive range, for any struct type T that implements INumber<T>. Raw
 * register bytes and values from callers pass the same range check before Value changes.
 * Out-of-range or wrongly typed input returns a Bad status code and leaves the stored value
 * unchanged. The OPC UA variable state is then refreshed from the stored status, timestamp and
 * value.
 */
using Opc.Ua;
using Point;
using System.Numerics;
using System.Runtime.InteropServices;
using System.Text.Json.Serialization;

namespace FendeNor.Models.Nodes
{
    public partial class ParameterNodeWithRange<T> : ParameterNodeWithRange where T : struct, INumber<T>
    {
        [JsonIgnore]
        public T Min
        {
            get => (T)MinObject;
            private set => MinObject = value;
        }
        [JsonIgnore]
        public T Max
        {
            get => (T)MaxObject;
            private set => MaxObject = value;
        }

        [JsonIgnore]
        public T? Value
        {
            get => (T?)ValueObject;
            private set => ValueObject = value;
        }

        internal ParameterNodeWithRange(ServerNode parent, DeviceType deviceType, string id, T min, T max, ushort addressStart, ushort addressCount, bool writeAvailable) : base(parent, deviceType, id, addressStart, addressCount, writeAvailable)
        {
            Min = min;
            Max = max;
        }

        private bool IsValueWithinRange(object value)
        {
            // Bounds are inclusive and the type must be exactly T. With Min 0 and Max 100, 100
            // passes, while 101 fails, and so does a boxed int given to a short node.
            return value is T v && v >= Min && v <= Max;
        }

        public override byte[] GetBytes()
        {
            if (_valueObject == null)
            {
                return null;
            }

            // The buffer has two bytes per register, and MemoryMarshal.Write stores the value's
            // native bytes at its front; e.g. a float over two registers fills all four bytes.
            // Write throws if AddressCount * 2 is smaller than the size of T.
            var bytes = new byte[AddressCount * 2];
            MemoryMarshal.Write(bytes, Value.Value);

            return bytes;
        }

        public override StatusCode UpdateValue(Span<byte> bytes)
        {
            // TryRead fails when fewer bytes than the size of T arrive, which is reported as
            // BadTypeMismatch; extra bytes are ignored.
            if (MemoryMarshal.TryRead(bytes, out T v))
            {
                if (!IsValueWithinRange(v))
                {
                    return StatusCodes.BadOutOfRange;
                }

                Value = v;
                return StatusCodes.Good;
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

        public override StatusCode CanValueBeAssigned(object valueToAssign)
        {
            // Null throws instead of returning a status code.
            ArgumentNullException.ThrowIfNull(valueToAssign);

            if (valueToAssign is not T)
            {
                return StatusCodes.BadTypeMismatch;
            }

            if (!IsValueWithinRange(valueToAssign))
            {
                return StatusCodes.BadOutOfRange;
            }

            return StatusCodes.Good;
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

                // Status and timestamp are always copied, but the value only on Good status. After
                // a failed read the state therefore keeps its last good value alongside the bad
                // status code.
                if (_status == StatusCodes.Good)
                {
                    if (Value.HasValue)
                    {
                        state.Value = Value.Value;
                    }
                }

                // ClearChangeMasks publishes the changed attributes to OPC UA subscribers without
                // descending into child nodes.
                state.ClearChangeMasks(nodeManager.SystemContext, false);
            }
        }

        public override ParameterVariableState GetOpcUaParameterState(BaseInstanceState parent)
        {
            // Only a device state or a parameters-folder state may own the variable; a null or
            // other parent throws ArgumentException.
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
