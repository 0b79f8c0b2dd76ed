/*
 * Base for leaf nodes that hold one device parameter: its place in the device's register space
 * (start and count), whether it may be written, how often it is polled, and its last value with
 * OPC UA status and timestamp. Typed subclasses supply conversion to and from raw register bytes,
 * value checks and the OPC UA variable state, while this class keeps the boxed value and builds
 * its display text. Changing the value does not refresh that text; a caller must call
 * UpdateValueDisplayName afterwards. ResetValue returns the node to the uninitialised state.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Opc.Ua;
using Point;
using FendeNor.Converters;
using System.Text.Json.Serialization;

namespace FendeNor.Models.Nodes
{
    public abstract class ParameterNode : ServerNode
    {
        private static readonly string _nullValueDisplayName = "(Не инициализировано)";

        protected object _valueObject;
        private string _valueDisplayName = _nullValueDisplayName;
        private bool _readOneTime = false;
        /// <summary>
        /// Default poll interval of one minute; the setter rejects anything under five seconds.
        /// </summary>
        private int _pollingTimeInSeconds = 60;

        protected StatusCode _status;
        protected DateTime? _timestamp;
        public abstract byte[] GetBytes();
        public abstract StatusCode UpdateValue(Span<byte> bytes);
        public abstract StatusCode UpdateValue(object valueToSet);
        public abstract StatusCode CanValueBeAssigned(object valueToAssign);
        public abstract object GetDefaultValue();
        public abstract ParameterVariableState GetOpcUaParameterState(BaseInstanceState parent);
        public abstract void UpdateOpcUaStateValue(ParameterVariableState parameterState, PointNodeManager nodeManager);
        public DeviceType DeviceType { get; set; }
        public string Id { get; }

        [JsonIgnore]
        public object ValueObject
        {
            get => _valueObject;
            protected set => SetProperty(ref _valueObject, value);
        }
        [JsonIgnore]
        public string ValueDisplayName
        {
            get => _valueDisplayName;
            private set => SetProperty(ref _valueDisplayName, value);
        }

        [JsonIgnore]
        public ushort AddressStart { get; }
        [JsonIgnore]
        public ushort AddressCount { get; }
        [JsonIgnore]
        public bool WriteAvailable { get; }
        public bool ReadOneTime
        {
            get => _readOneTime;
            set => SetProperty(ref _readOneTime, value);
        }
        public int PollingTimeInSeconds
        {
            get => _pollingTimeInSeconds;
            set
            {
                // The check runs before SetProperty, so a rejected value leaves both the interval
                // and its change notifications untouched.
                if (value < 5)
                {
                    throw new ArgumentException();
                }

                SetProperty(ref _pollingTimeInSeconds, value);
            }
        }

        [JsonIgnore]
        public StatusCode Status { get => _status; set => SetProperty(ref _status, value); }
        [JsonIgnore]
        public DateTime? Timestamp { get => _timestamp; set => SetProperty(ref _timestamp, value); }

        protected ParameterNode(ServerNode parent, DeviceType deviceType, string id, ushort addressStart, ushort addressCount, bool writeAvailable) : base(parent)
        {
            DeviceType = deviceType;
            Id = id;
            // Setting SymbolicName from the id rebuilds BrowseName under the parent that the base
            // constructor attached, and it throws if a sibling already uses this id.
            SymbolicName = id;
            AddressStart = addressStart;
            AddressCount = addressCount;
            WriteAvailable = writeAvailable;
        }

        protected override bool ValidateAddChild(ServerNode child)
        {
            // Parameter nodes are leaves: any attempt to add a child throws
            // InvalidOperationException here, instead of the ArgumentException that a false result
            // would produce.
            throw new InvalidOperationException();
        }

        public void ResetValue(StatusCode? status = null)
        {
            ValueObject = null;
            ValueDisplayName = _nullValueDisplayName;
            Timestamp = null;

            if (status.HasValue)
            {
                Status = status.Value;
            }
            else
            {
                // Without an explicit status the node is marked BadWaitingForInitialData, which
                // the parameter colour converter shows in light yellow.
                Status = StatusCodes.BadWaitingForInitialData;
            }
        }

        public override BaseInstanceState GetOpcUaState(BaseInstanceState parent)
        {
            return GetOpcUaParameterState(parent);
        }

        public void UpdateValueDisplayName(PointNodeManager nodeManager)
        {
            ValueDisplayName = GetValueDisplayName(_valueObject, nodeManager);
        }

        private string GetValueDisplayName(object value, PointNodeManager nodeManager)
        {
            if (value == null)
            {
                return _nullValueDisplayName;
            }

            // The element type is read from the concrete generic subclass: T of ParameterNode<T>
            // or of ParameterNodeWithRange<T>.
            var type = GetType().GenericTypeArguments[0];

            if (type.IsEnum)
            {
                if (type.IsFlagEnum())
                {
                    return GetOptionSetLocalizedValueName(type, Convert.ToUInt64(value), nodeManager);
                }
                else
                {
                    return nodeManager.GetEnumValueDisplayName(type, Convert.ToUInt64(value));
                }
            }
            else
            {
                return value.ToString();
            }
        }

        private static string GetOptionSetLocalizedValueName(Type optionSetType, ulong value, PointNodeManager nodeManager)
        {
            if (value == 0)
            {
                // A zero flag value yields null rather than an empty string, so ValueDisplayName
                // can become null.
                return null;
            }

            var valuesAll = Enum.GetValues(optionSetType);
            List<string> valuesStrings = new List<string>();

            foreach (var item in valuesAll)
            {
                var itemUlong = Convert.ToUInt64(item);

                // Zero-valued members are skipped, since every value would match them.
                if (itemUlong == 0)
                {
                    continue;
                }

                // A member is listed only if all of its bits are set. Example with members 1, 2
                // and 4 and value 5: the names for 1 and 4 are output, each prefixed with a dash
                // and joined by a comma and a newline.
                if ((value & itemUlong) == itemUlong)
                {
                    var itemName = nodeManager.GetEnumValueDisplayName(optionSetType, itemUlong);

                    if (!string.IsNullOrEmpty(itemName))
                    {
                        valuesStrings.Add($"-{itemName}");
                    }
                }
            }

            return string.Join(",\n", valuesStrings);
        }
    }
}
