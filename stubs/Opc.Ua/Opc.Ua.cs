// Stand-in for the OPC UA .NET stack (namespace Opc.Ua of OPCFoundation.NetStandard.Opc.Ua), which no
// package registry here serves. A plain in-memory address space: node states, ids, names, status codes and
// the write hook, with only the members that CytaVo calls. It does not speak the OPC UA wire protocol.
using System.Reflection;
using Microsoft.Extensions.Logging;

namespace Opc.Ua
{
    public sealed class NodeId : IEquatable<NodeId>
    {
        public NodeId(object identifier, ushort namespaceIndex = 0)
        {
            Identifier = identifier;
            NamespaceIndex = namespaceIndex;
        }

        public object Identifier { get; }
        public ushort NamespaceIndex { get; }

        public static implicit operator NodeId(uint value) => new(value);

        public bool Equals(NodeId other) => other is not null && NamespaceIndex == other.NamespaceIndex && Equals(Identifier, other.Identifier);
        public override bool Equals(object obj) => Equals(obj as NodeId);
        public override int GetHashCode() => HashCode.Combine(NamespaceIndex, Identifier);
    }

    public sealed class ExpandedNodeId(uint identifier, string namespaceUri)
    {
        public uint Identifier { get; } = identifier;
        public string NamespaceUri { get; } = namespaceUri;
    }

    public sealed class QualifiedName(string name, ushort namespaceIndex = 0)
    {
        public string Name { get; } = name;
        public ushort NamespaceIndex { get; } = namespaceIndex;

        public static implicit operator QualifiedName(string name) => new(name);
    }

    public sealed class LocalizedText(string text)
    {
        public string Text { get; } = text;

        public static implicit operator LocalizedText(string text) => text is null ? null : new(text);
    }

    public readonly struct StatusCode(uint code) : IEquatable<StatusCode>
    {
        public uint Code { get; } = code;

        public static implicit operator StatusCode(uint code) => new(code);
        public static bool operator ==(StatusCode a, StatusCode b) => a.Code == b.Code;
        public static bool operator !=(StatusCode a, StatusCode b) => a.Code != b.Code;
        public static bool operator ==(StatusCode a, uint b) => a.Code == b;
        public static bool operator !=(StatusCode a, uint b) => a.Code != b;

        public bool Equals(StatusCode other) => Code == other.Code;
        public override bool Equals(object obj) => obj is StatusCode other && Equals(other);
        public override int GetHashCode() => Code.GetHashCode();

        /// <summary>The symbolic name of the code, as the stack prints it.</summary>
        public override string ToString()
        {
            uint code = Code;
            return typeof(StatusCodes).GetFields(BindingFlags.Public | BindingFlags.Static)
                .FirstOrDefault(field => (uint)field.GetValue(null) == code)?.Name ?? $"0x{code:X8}";
        }
    }

    public static class StatusCodes
    {
        public const uint Good = 0;
        public const uint BadNoCommunication = 0x80310000;
        public const uint BadWaitingForInitialData = 0x80320000;
        public const uint BadNotWritable = 0x803B0000;
        public const uint BadOutOfRange = 0x803C0000;
        public const uint BadTypeMismatch = 0x80740000;
    }

    public class ServiceResult(StatusCode statusCode)
    {
        public StatusCode StatusCode { get; } = statusCode;

        public static ServiceResult Good { get; } = new(StatusCodes.Good);
        public static ServiceResult Bad { get; } = new(0x80000000);

        public static bool IsBad(ServiceResult result) => result is not null && (result.StatusCode.Code & 0x80000000) != 0;
    }

    public readonly struct NumericRange
    {
        public static NumericRange Empty => default;
    }

    public static class AccessLevels
    {
        public const byte CurrentRead = 1;
        public const byte CurrentWrite = 2;
        public const byte CurrentReadOrWrite = 3;
    }

    public static class ReferenceTypes
    {
        public const uint Organizes = 35;
    }

    public static class ObjectIds
    {
        public static readonly NodeId ObjectsFolder = new(85u);
    }

    public static class TypeInfo
    {
        private static readonly Dictionary<Type, uint> _builtInTypes = new()
        {
            [typeof(bool)] = 1, [typeof(sbyte)] = 2, [typeof(byte)] = 3, [typeof(short)] = 4, [typeof(ushort)] = 5,
            [typeof(int)] = 6, [typeof(uint)] = 7, [typeof(long)] = 8, [typeof(ulong)] = 9, [typeof(float)] = 10,
            [typeof(double)] = 11, [typeof(string)] = 12,
        };

        /// <summary>
        /// Only these twelve scalar types map to data type ids here. Any other type, such as
        /// DateTime, an enum or an array, gives null, unlike the stack, which also maps its other
        /// built-in types.
        /// </summary>
        public static NodeId GetDataTypeId(Type type) => _builtInTypes.TryGetValue(type, out uint id) ? new NodeId(id) : null;
    }

    public static class Utils
    {
        public static string GetHostName() => System.Net.Dns.GetHostName();

        public static object Clone(object value) => value is ICloneable cloneable ? cloneable.Clone() : value;
    }

    public class NamespaceTable
    {
        private readonly List<string> _uris = ["http://opcfoundation.org/UA/"];

        public ushort GetIndexOrAppend(string uri)
        {
            lock (_uris)
            {
                int index = _uris.IndexOf(uri);
                if (index < 0)
                {
                    _uris.Add(uri);
                    index = _uris.Count - 1;
                }
                return (ushort)index;
            }
        }
    }

    public interface ISystemContext
    {
        NamespaceTable NamespaceUris { get; }
        INodeIdFactory NodeIdFactory { get; set; }
    }

    public interface INodeIdFactory
    {
        NodeId New(ISystemContext context, NodeState node);
    }

    public interface IReference
    {
        NodeId ReferenceTypeId { get; }
        bool IsInverse { get; }
        NodeState Target { get; }
    }

    public class NodeStateReference(NodeId referenceTypeId, bool isInverse, NodeState target) : IReference
    {
        public NodeId ReferenceTypeId { get; } = referenceTypeId;
        public bool IsInverse { get; } = isInverse;
        public NodeState Target { get; } = target;
    }

    public abstract class NodeState
    {
        private readonly List<BaseInstanceState> _children = [];
        private readonly List<(NodeId ReferenceTypeId, bool IsInverse, NodeId TargetId)> _references = [];

        protected NodeState(NodeState parent)
        {
            Parent = parent;
        }

        public NodeState Parent { get; private set; }
        public NodeId NodeId { get; set; }
        public QualifiedName BrowseName { get; set; }
        public LocalizedText DisplayName { get; set; }
        public LocalizedText Description { get; set; }
        public string SymbolicName { get; set; }
        public bool ChangesPending { get; protected set; }
        public IReadOnlyList<BaseInstanceState> Children => _children;
        public IReadOnlyList<(NodeId ReferenceTypeId, bool IsInverse, NodeId TargetId)> References => _references;

        public void Create(ISystemContext context, NodeId nodeId, QualifiedName browseName, LocalizedText displayName, bool assignNodeIds)
        {
            BrowseName = browseName;
            DisplayName = displayName;
            NodeId = nodeId ?? (assignNodeIds ? context.NodeIdFactory.New(context, this) : null);

            if (assignNodeIds)
            {
                AssignNodeIds(context, this);
            }
        }

        private static void AssignNodeIds(ISystemContext context, NodeState node)
        {
            foreach (BaseInstanceState child in node._children)
            {
                child.NodeId ??= context.NodeIdFactory.New(context, child);
                AssignNodeIds(context, child);
            }
        }

        public void AddChild(BaseInstanceState child)
        {
            child.Parent = this;
            _children.Add(child);
        }

        public BaseInstanceState FindChild(ISystemContext context, QualifiedName browseName)
        {
            // Children are matched by name only, and the namespace index is ignored, unlike the
            // stack, which compares the whole qualified name.
            return _children.FirstOrDefault(child => child.BrowseName?.Name == browseName.Name);
        }

        public void AddReference(NodeId referenceTypeId, bool isInverse, NodeId targetId)
        {
            _references.Add((referenceTypeId, isInverse, targetId));
        }

        public void ClearChangeMasks(ISystemContext context, bool includeChildren)
        {
            // Only the flag is reset here. The stack also reports the pending changes at this call
            // to the node's listeners, such as monitored items.
            ChangesPending = false;

            if (includeChildren)
            {
                foreach (BaseInstanceState child in _children)
                {
                    child.ClearChangeMasks(context, true);
                }
            }
        }
    }

    public class BaseInstanceState(NodeState parent) : NodeState(parent);

    public class BaseObjectState(NodeState parent) : BaseInstanceState(parent);

    public class FolderState(NodeState parent) : BaseObjectState(parent);

    public class DataTypeState() : NodeState(null);

    public delegate ServiceResult NodeValueEventHandler(ISystemContext context, NodeState node, NumericRange indexRange,
        QualifiedName dataEncoding, ref object value, ref StatusCode statusCode, ref DateTime timestamp);

    public class BaseVariableState(NodeState parent) : BaseInstanceState(parent)
    {
        private object _value;
        private StatusCode _statusCode;
        private DateTime _timestamp;

        public NodeId DataType { get; set; }
        public byte AccessLevel { get; set; } = AccessLevels.CurrentRead;
        public byte UserAccessLevel { get; set; } = AccessLevels.CurrentRead;
        public NodeValueEventHandler OnWriteValue;

        public object Value { get => _value; set { _value = value; ChangesPending = true; } }
        public StatusCode StatusCode { get => _statusCode; set { _statusCode = value; ChangesPending = true; } }
        public DateTime Timestamp { get => _timestamp; set { _timestamp = value; ChangesPending = true; } }

        /// <summary>
        /// What a client's Write of the Value attribute does: the access level is checked, the node's
        /// OnWriteValue handler sees the value first, and only a good result is stored.
        /// </summary>
        public ServiceResult WriteValue(ISystemContext context, object value)
        {
            // Only UserAccessLevel is checked, and no data type check comes before the handler.
            // The stack, by contrast, also rejects with BadTypeMismatch a value whose type does
            // not fit DataType.
            if ((UserAccessLevel & AccessLevels.CurrentWrite) == 0)
            {
                return new ServiceResult(StatusCodes.BadNotWritable);
            }

            StatusCode statusCode = StatusCodes.Good;
            DateTime timestamp = DateTime.UtcNow;
            ServiceResult result = OnWriteValue?.Invoke(context, this, NumericRange.Empty, null, ref value, ref statusCode, ref timestamp)
                ?? ServiceResult.Good;

            if (ServiceResult.IsBad(result))
            {
                return statusCode == StatusCodes.Good ? result : new ServiceResult(statusCode);
            }

            Value = value;
            StatusCode = statusCode;
            Timestamp = timestamp;
            return result;
        }
    }

    public class BaseDataVariableState(NodeState parent) : BaseVariableState(parent);

    public class PropertyState(NodeState parent) : BaseVariableState(parent);

    public class PropertyState<T>(NodeState parent) : PropertyState(parent)
    {
        /// <summary>
        /// A stored value of another type reads as default(T) here, unlike the stack, which throws
        /// on that cast.
        /// </summary>
        public new T Value { get => base.Value is T value ? value : default; set => base.Value = value; }
    }

    /// <summary>
    /// A set of nodes. The stand-in reads its own plain text form of a predefined-nodes resource:
    /// "Namespace|uri" once, then "DataType|id|name|propertyId|propertyName|text1;text2;..." per data type.
    /// </summary>
    public class NodeStateCollection : List<NodeState>
    {
        /// <summary>
        /// binaryFile is ignored, and a line with any other first field is skipped. The stack
        /// instead decodes a UA Binary stream holding nodes of any class.
        /// </summary>
        public void LoadFromBinaryResource(ISystemContext context, string resourcePath, Assembly assembly, bool binaryFile)
        {
            using Stream stream = assembly.GetManifestResourceStream(resourcePath)
                ?? throw new InvalidOperationException($"Resource '{resourcePath}' not found.");
            using StreamReader reader = new(stream);

            ushort namespaceIndex = 0;
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                string[] fields = line.Split('|');
                switch (fields[0])
                {
                    case "Namespace":
                        namespaceIndex = context.NamespaceUris.GetIndexOrAppend(fields[1]);
                        break;
                    case "DataType":
                        DataTypeState dataType = new()
                        {
                            NodeId = new NodeId(uint.Parse(fields[1]), namespaceIndex),
                            BrowseName = new QualifiedName(fields[2], namespaceIndex),
                            DisplayName = fields[2],
                            SymbolicName = fields[2],
                        };
                        PropertyState<LocalizedText[]> property = new(dataType)
                        {
                            NodeId = new NodeId(uint.Parse(fields[3]), namespaceIndex),
                            BrowseName = fields[4],
                            DisplayName = fields[4],
                            SymbolicName = fields[4],
                            Value = [.. fields[5].Split(';').Select(text => new LocalizedText(text))],
                        };
                        dataType.AddChild(property);
                        Add(dataType);
                        break;
                }
            }
        }
    }

    public interface ITelemetryContext
    {
        ILoggerFactory LoggerFactory { get; }
    }

    public static class DefaultTelemetry
    {
        private sealed class TelemetryContext(ILoggerFactory loggerFactory) : ITelemetryContext
        {
            public ILoggerFactory LoggerFactory { get; } = loggerFactory;
        }

        public static ITelemetryContext Create(Action<ILoggingBuilder> configure)
        {
            return new TelemetryContext(Microsoft.Extensions.Logging.LoggerFactory.Create(configure));
        }
    }

    public static class TelemetryExtensions
    {
        public static ILogger<T> CreateLogger<T>(this ITelemetryContext telemetry) => telemetry.LoggerFactory.CreateLogger<T>();
    }
}
