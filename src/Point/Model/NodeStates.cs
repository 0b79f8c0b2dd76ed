/*
 * Builds the typed node classes of the OPC UA address space for the Modbus model. Folder classes
 * mark the root, device and parameter levels. Channel, device, address and range objects create
 * their settings as child properties in their constructors. Each such property goes through
 * AddProperty, which names the node and attaches it to its parent in one step. A parameter
 * variable always carries an Address child holding its first register and register count, and its
 * generic form exposes the value as T.
 */
using Opc.Ua;

namespace Point
{
    /// <summary>
    /// Корневая папка модели: узел, под которым в адресном пространстве стоят каналы связи.
    /// </summary>
    public class RootFolderState(NodeState parent) : FolderState(parent);

    /// <summary>
    /// Группа устройств канала связи.
    /// </summary>
    public class DevicesFolderState(NodeState parent) : FolderState(parent);

    /// <summary>
    /// Группа параметров устройства.
    /// </summary>
    public class ParametersFolderState(NodeState parent) : FolderState(parent);

    /// <summary>
    /// Канал связи RS-485 со свойствами порта.
    /// </summary>
    public class CommunicationChannelState : BaseObjectState
    {
        public CommunicationChannelState(NodeState parent) : base(parent)
        {
            // Each property becomes a child node as soon as the channel is constructed. A property
            // whose value was never set reads as the default of its type through the typed Value.
            ComPort = this.AddProperty<string>(BrowseNames.ComPort);
            BaudRating = this.AddProperty<Rs485BaudRating>(BrowseNames.BaudRating);
            Parity = this.AddProperty<Rs485Parity>(BrowseNames.Parity);
            StopBits = this.AddProperty<Rs485StopBits>(BrowseNames.StopBits);
            ReadTimeoutInMs = this.AddProperty<uint>(BrowseNames.ReadTimeoutInMs);
            WriteTimeoutInMs = this.AddProperty<uint>(BrowseNames.WriteTimeoutInMs);
        }

        public PropertyState<string> ComPort { get; }
        public PropertyState<Rs485BaudRating> BaudRating { get; }
        public PropertyState<Rs485Parity> Parity { get; }
        public PropertyState<Rs485StopBits> StopBits { get; }
        public PropertyState<uint> ReadTimeoutInMs { get; }
        public PropertyState<uint> WriteTimeoutInMs { get; }
    }

    /// <summary>
    /// Устройство Modbus со свойствами опроса.
    /// </summary>
    public class DeviceState : BaseObjectState
    {
        public DeviceState(NodeState parent) : base(parent)
        {
            // A byte keeps the slave address within 0..255; a value outside that range cannot be
            // stored here.
            SlaveId = this.AddProperty<byte>(BrowseNames.SlaveId);
            DeviceType = this.AddProperty<DeviceType>(BrowseNames.DeviceType);
            ErrorCount = this.AddProperty<uint>(BrowseNames.ErrorCount);
            DelayAfterErrorInSeconds = this.AddProperty<uint>(BrowseNames.DelayAfterErrorInSeconds);
        }

        public PropertyState<byte> SlaveId { get; }
        public PropertyState<DeviceType> DeviceType { get; }
        public PropertyState<uint> ErrorCount { get; }
        public PropertyState<uint> DelayAfterErrorInSeconds { get; }
    }

    /// <summary>
    /// Адрес параметра: первый регистр и количество регистров.
    /// </summary>
    public class AddressObjectState : BaseObjectState
    {
        public AddressObjectState(NodeState parent) : base(parent)
        {
            // Both are ushort, so the first register and the register count stay within the 16-bit
            // range 0..65535 of a Modbus register address.
            Start = this.AddProperty<ushort>(BrowseNames.Start);
            Count = this.AddProperty<ushort>(BrowseNames.Count);
        }

        public PropertyState<ushort> Start { get; }
        public PropertyState<ushort> Count { get; }
    }

    /// <summary>
    /// Диапазон допустимых значений параметра.
    /// </summary>
    public class ValueRangeState : BaseObjectState
    {
        public ValueRangeState(NodeState parent) : base(parent)
        {
            // Typed as object so that one range class can bound a parameter of any value type; the
            // caller must store bounds comparable with the parameter's value.
            Min = this.AddProperty<object>(BrowseNames.Min);
            Max = this.AddProperty<object>(BrowseNames.Max);
        }

        public PropertyState<object> Min { get; }
        public PropertyState<object> Max { get; }
    }

    /// <summary>
    /// Переменная параметра устройства с его адресом.
    /// </summary>
    public class ParameterVariableState : BaseDataVariableState
    {
        public ParameterVariableState(NodeState parent) : base(parent)
        {
            // Address gets a SymbolicName and BrowseName but no DisplayName, unlike properties
            // made by AddProperty, which set all three.
            Address = new AddressObjectState(this) { SymbolicName = BrowseNames.Address, BrowseName = BrowseNames.Address };
            AddChild(Address);
        }

        public AddressObjectState Address { get; }
    }

    /// <summary>
    /// Переменная параметра со значением типа <typeparamref name="T"/>.
    /// </summary>
    public class ParameterVariableState<T>(NodeState parent) : ParameterVariableState(parent)
    {
        /// <summary>
        /// Reads the untyped base value back as T, and any other type or null gives default(T). For
        /// example, with T = ushort a stored int 5 reads as 0, because the is test does no numeric
        /// conversion. Writes pass the value to the base unchanged.
        /// </summary>
        public new T Value { get => base.Value is T value ? value : default; set => base.Value = value; }
    }

    internal static class NodeStateExtensions
    {
        /// <summary>
        /// One string serves as symbolic, browse and display name. Children are appended in call
        /// order, and the property is returned so that constructors can keep it in get-only
        /// properties.
        /// </summary>
        public static PropertyState<T> AddProperty<T>(this BaseInstanceState parent, string browseName)
        {
            PropertyState<T> property = new(parent) { SymbolicName = browseName, BrowseName = browseName, DisplayName = browseName };
            parent.AddChild(property);
            return property;
        }
    }
}
