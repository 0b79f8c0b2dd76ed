/*
 * Builds the server's address space from the ServerNode tree. Predefined types are loaded from an
 * embedded binary nodeset, then each node marked InWork is turned into its OPC UA state
 * recursively and linked under the standard Objects folder. While building, device, channel and
 * parameter settings are copied onto the states, and each parameter state is indexed by browse
 * name and wired to OnWriteValue. A client write is checked by the ParameterNode and, if accepted,
 * handed to ModbusService as bytes; otherwise the old value and the rejecting status are put back.
 * CreateAddressSpace must run before any lookup, because it sets the namespace index and fills the
 * dictionary.
 */
using Opc.Ua;
using Opc.Ua.Server;

using Point;

using FendeNor.Models.Nodes;

using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;

namespace FendeNor.Models
{
	public class PointNodeManager : CustomNodeManager2
	{
		/// <summary>
		/// Set in CreateAddressSpace and used for every browse name and data type lookup
		/// afterwards.
		/// </summary>
		private ushort _namespaceIndex;

		private readonly RootFolderNode _root;
		/// <summary>
		/// Keyed by ParameterNode.BrowseName; Add throws on a duplicate, so parameter browse names
		/// must be unique across the whole tree.
		/// </summary>
		private readonly Dictionary<string, (ParameterNode node, ParameterVariableState state)> _parametersDictionary;
		private readonly ModbusService _modbusService;

		public PointNodeManager(IServerInternal server, RootFolderNode root, ModbusService modbusService, params string[] namespaceUris)
			: base(server, namespaceUris)
		{
			_root = root ?? throw new ArgumentNullException(nameof(root));
			_modbusService = modbusService ?? throw new ArgumentNullException(nameof(modbusService));

			_parametersDictionary = new Dictionary<string, (ParameterNode node, ParameterVariableState state)>();
		}

		public override void CreateAddressSpace(IDictionary<NodeId, IList<IReference>> externalReferences)
		{
			_namespaceIndex = Server.NamespaceUris.GetIndexOrAppend(Namespaces.Nodes);

			LoadPredefinedNodes(SystemContext, externalReferences);

			// New ids continue after the highest predefined numeric id: if that is 15000, created
			// nodes start at 15001. Unboxing to uint throws InvalidCastException if any predefined
			// identifier is not a uint.
			uint predefinedNodesStartId = PredefinedNodes.Keys.Max(item => (uint)item.Identifier) + 1;

			SystemContext.NodeIdFactory = new NodeIdFactory(_namespaceIndex, predefinedNodesStartId);

			RootFolderState rootFolderState = CreateNodeSet(_root);

			// Creates the list on first use so the Organizes reference from Objects can be added.
			if (!externalReferences.TryGetValue(Opc.Ua.ObjectIds.ObjectsFolder, out IList<IReference> references))
			{
				externalReferences[Opc.Ua.ObjectIds.ObjectsFolder] = references = new List<IReference>();
			}

			// References are added in both directions so clients can browse from Objects to the
			// root and back.
			references.Add(new NodeStateReference(ReferenceTypes.Organizes, false, rootFolderState));
			rootFolderState.AddReference(ReferenceTypes.Organizes, true, Opc.Ua.ObjectIds.ObjectsFolder);

			AddPredefinedNode(SystemContext, rootFolderState);
		}

		protected override NodeStateCollection LoadPredefinedNodes(ISystemContext context)
		{
			NodeStateCollection predefinedNodes = new();
			// The resource name must match the embedded resource in this assembly exactly, or
			// loading fails.
			predefinedNodes.LoadFromBinaryResource(context, "Point.PredefinedNodes.uanodes", typeof(PointNodeManager).GetTypeInfo().Assembly, binaryFile: true);

			return predefinedNodes;
		}

		private RootFolderState CreateNodeSet(RootFolderNode root)
		{
			return (RootFolderState)CreateNodeStateRecursively(root, parent: null);
		}

		/// <summary>
		/// Steps run in order: GetOpcUaState checks the parent type, Create names the state,
		/// properties are filled, the state is attached, then children follow. A child that is not
		/// InWork is skipped together with its whole subtree.
		/// </summary>
		private BaseInstanceState CreateNodeStateRecursively(ServerNode node, BaseInstanceState parent)
		{
			ArgumentNullException.ThrowIfNull(node, nameof(node));

			BaseInstanceState nodeState = node.GetOpcUaState(parent);

			QualifiedName browseName = new(node.BrowseName, _namespaceIndex);

			nodeState.Create(SystemContext, null, browseName, node.DisplayName, true);

			nodeState.SymbolicName = node.SymbolicName;
			nodeState.Description = node.Description;

			AssignOpcUaStateProperties(node, nodeState);

			// The root has no parent state here; CreateAddressSpace links it to Objects instead.
			parent?.AddChild(nodeState);

			foreach (var child in node.Children)
			{
				if (child.InWork)
				{
					_ = CreateNodeStateRecursively(child, nodeState);
				}
			}

			// Runs after the whole subtree exists, so one call clears the change masks of this
			// node and every descendant.
			nodeState.ClearChangeMasks(SystemContext, true);

			return nodeState;
		}

		private void AssignOpcUaStateProperties(ServerNode node, BaseInstanceState nodeState)
		{
			switch (nodeState)
			{
				case DeviceState deviceState:
					{
						DeviceNode deviceNode = (DeviceNode)node;

						AssignPropertyValue(deviceState.DeviceType, deviceNode.BrowseName, "Тип устройства", deviceNode.DeviceType);
						AssignPropertyValue(deviceState.SlaveId, deviceNode.BrowseName, "Slave ID", deviceNode.SlaveId);
						AssignPropertyValue(deviceState.ErrorCount, deviceNode.BrowseName, "Количество ошибок устройства", deviceNode.ErrorCount);
						AssignPropertyValue(deviceState.DelayAfterErrorInSeconds, deviceNode.BrowseName, "Пауза после ошибки, с", deviceNode.DelayAfterErrorInSeconds);

						break;
					}
				case CommunicationChannelState channelState:
					{
						CommunicationChannelNode channelNode = (CommunicationChannelNode)node;

						AssignPropertyValue(channelState.ComPort, channelNode.BrowseName, "COM порт", channelNode.ComPort);

						// Only these twelve rates map: 9600 gives Baud9600, while 14400 throws and
						// aborts the build.
						Rs485BaudRating baudRate = channelNode.BaudRating switch
						{
							300 => Rs485BaudRating.Baud300,
							600 => Rs485BaudRating.Baud600,
							1200 => Rs485BaudRating.Baud1200,
							2400 => Rs485BaudRating.Baud2400,
							4800 => Rs485BaudRating.Baud4800,
							9600 => Rs485BaudRating.Baud9600,
							19200 => Rs485BaudRating.Baud19200,
							38400 => Rs485BaudRating.Baud38400,
							43000 => Rs485BaudRating.Baud43000,
							56000 => Rs485BaudRating.Baud56000,
							57600 => Rs485BaudRating.Baud57600,
							115200 => Rs485BaudRating.Baud115200,
							_ => throw new InvalidOperationException(),
						};

						AssignPropertyValue(channelState.BaudRating, channelNode.BrowseName, "Скорость порта", baudRate);

						// Mark and Space pass the node's Enum.IsDefined check but have no case
						// here and throw.
						Rs485Parity parity = channelNode.Parity switch
						{
							System.IO.Ports.Parity.Even => Rs485Parity.Even,
							System.IO.Ports.Parity.Odd => Rs485Parity.Odd,
							System.IO.Ports.Parity.None => Rs485Parity.None,
							_ => throw new InvalidOperationException(),
						};

						AssignPropertyValue(channelState.Parity, channelNode.BrowseName, "Четность", parity);

						// StopBits.None is also a defined enum value, so the node accepts it, but
						// it throws here.
						Rs485StopBits stopBits = channelNode.StopBits switch
						{
							System.IO.Ports.StopBits.One => Rs485StopBits.OneBit,
							System.IO.Ports.StopBits.OnePointFive => Rs485StopBits.OnePointFiveBit,
							System.IO.Ports.StopBits.Two => Rs485StopBits.TwoBits,
							_ => throw new InvalidOperationException(),
						};

						AssignPropertyValue(channelState.StopBits, channelNode.BrowseName, "Стоп биты", stopBits);

						AssignPropertyValue(channelState.ReadTimeoutInMs, channelNode.BrowseName, "Таймаут чтения, мс", channelNode.ReadTimeoutInMs);
						AssignPropertyValue(channelState.WriteTimeoutInMs, channelNode.BrowseName, "Таймаут записи, мс", channelNode.WriteTimeoutInMs);

						break;
					}
				case ParameterVariableState parameterState:
					{
						ParameterNode parameterNode = (ParameterNode)node;

						// Writable parameters get read and write access at both node and user
						// level; all others stay read-only.
						parameterState.AccessLevel = parameterNode.WriteAvailable ? AccessLevels.CurrentReadOrWrite : AccessLevels.CurrentRead;
						parameterState.UserAccessLevel = parameterNode.WriteAvailable ? AccessLevels.CurrentReadOrWrite : AccessLevels.CurrentRead;

						AssignDataTypeForParameter(parameterState);

						parameterState.Address.DisplayName = "Адрес";

						AssignPropertyValue(parameterState.Address.Start, parameterNode.BrowseName, "Старт", parameterNode.AddressStart);
						AssignPropertyValue(parameterState.Address.Count, parameterNode.BrowseName, "Количество", parameterNode.AddressCount);

						// The value starts out flagged as not yet available, and nothing in this
						// method sets one.
						parameterState.StatusCode = StatusCodes.BadWaitingForInitialData;
						// Attaches the write handler; DeleteAddressSpace removes it for each
						// dictionary entry.
						parameterState.OnWriteValue += OnWriteValue;

						if (parameterNode is ParameterNodeWithRange nodeWithRange)
						{
							ValueRangeState valueRange = new(parameterState);

							string valueRangeSymbolicName = "Range";
							// The browse name becomes, for example, "Temp/Range", and unlike the
							// property names it carries no namespace index.
							valueRange.Create(SystemContext, null, new QualifiedName($"{node.BrowseName}/{valueRangeSymbolicName}"), "Диапазон", true);
							valueRange.SymbolicName = valueRangeSymbolicName;

							// Min and Max take the data type of the first generic argument of the
							// node's runtime type.
							NodeId dataTypeId = Opc.Ua.TypeInfo.GetDataTypeId(nodeWithRange.GetType().GetGenericArguments()[0]);

							valueRange.Min.DataType = dataTypeId;
							valueRange.Max.DataType = dataTypeId;

							valueRange.Min.Value = nodeWithRange.MinObject;
							valueRange.Max.Value = nodeWithRange.MaxObject;

							parameterState.AddChild(valueRange);
						}

						_parametersDictionary.Add(parameterNode.BrowseName, (parameterNode, parameterState));

						break;
					}
				default:
					{
						break;
					}
			}
		}

		private void AssignDataTypeForParameter(ParameterVariableState parameter)
		{
			// The CLR name of the state's first generic argument is looked up as a field of
			// DataTypes; with no match, DataType is left unchanged.
			Type dataType = parameter.GetType().GetGenericArguments()[0];
			NodeState dataTypeState = FindOpcUaDataTypeByName(dataType.Name);

			if (dataTypeState != null)
			{
				parameter.DataType = dataTypeState.NodeId;
			}
		}

		private NodeState FindOpcUaDataTypeByName(string name)
		{
			ArgumentException.ThrowIfNullOrEmpty(name, nameof(name));

			var fieldInfo = typeof(DataTypes).GetField(name, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);

			if (fieldInfo != null)
			{
				// The field value becomes the identifier, paired with this manager's namespace
				// index.
				var nodeId = new NodeId(fieldInfo.GetValue(null), _namespaceIndex);
				return FindNodeInAddressSpace(nodeId);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Returns null for non-enums, for types with no DataTypeState found, or when neither
		/// EnumStrings nor OptionSetValues holds a value. The text index is the value's position in
		/// Enum.GetValues order: with A=0, B=1, C=2, value 2 gives index 2. When IsFlagEnum is
		/// true, one is subtracted, so with values 0, 1, 2, 4 the value 2 reads text 1.
		/// </summary>
		public string GetEnumValueDisplayName(Type enumType, ulong enumValue)
		{
			if (!enumType.IsEnum)
			{
				return null;
			}

			NodeState nodeState = FindOpcUaDataTypeByName(enumType.Name);

			if (nodeState is not DataTypeState dataTypeState)
			{
				return null;
			}

			PropertyState? propertyState = null;

			PropertyState enumStringsState = dataTypeState.FindChild(SystemContext, "EnumStrings") as PropertyState;

			if (enumStringsState != null && enumStringsState.Value != null)
			{
				propertyState = enumStringsState;
			}
			else
			{
				PropertyState optionSetValuesState = dataTypeState.FindChild(SystemContext, "OptionSetValues") as PropertyState;

				if (optionSetValuesState != null && optionSetValuesState.Value != null)
				{
					propertyState = optionSetValuesState;
				}
			}

			if (propertyState == null)
			{
				return null;
			}

			Array values = Enum.GetValues(enumType);

			int index = 0;

			foreach (object? value in values)
			{
				ulong eValue = Convert.ToUInt64(value);

				if (enumValue == eValue)
				{
					break;
				}

				index++;
			}

			if (enumType.IsFlagEnum())
			{
				index--;
			}

			LocalizedText[] localizedTexts = propertyState.Value as LocalizedText[];

			return localizedTexts != null ? localizedTexts[index].Text : null;
		}

		/// <summary>
		/// The browse name joins the node and property names: node "Dev1" and property symbolic
		/// name "SlaveId" give "Dev1/SlaveId". The NodeId comes from the factory set in
		/// CreateAddressSpace, so this only works during or after that call.
		/// </summary>
		private void AssignPropertyValue<T>(PropertyState<T> property, string nodeBrowseName, string displayName, T value)
		{
			ArgumentNullException.ThrowIfNull(property, nameof(property));
			ArgumentException.ThrowIfNullOrEmpty(nodeBrowseName, nameof(nodeBrowseName));
			ArgumentException.ThrowIfNullOrEmpty(displayName, nameof(displayName));

			string browseName = nodeBrowseName + '/' + property.SymbolicName;

			property.BrowseName = new QualifiedName(browseName, _namespaceIndex);
			property.DisplayName = displayName;
			property.NodeId = New(SystemContext, property);

			property.Value = value;
		}

		public ParameterVariableState FindOpcUaParameter(ParameterNode parameter)
		{
			// The indexer throws KeyNotFoundException for a parameter that was never built, for
			// example one not InWork.
			return _parametersDictionary[parameter.BrowseName].state;
		}

		public override void DeleteAddressSpace()
		{
			// Handlers are removed before the base call tears the nodes down.
			foreach (var keyValue in _parametersDictionary)
			{
				keyValue.Value.state.OnWriteValue -= OnWriteValue;
			}

			base.DeleteAddressSpace();
		}

		private ServiceResult OnWriteValue(ISystemContext context, NodeState node, NumericRange indexRange, QualifiedName dataEncoding, ref object value, ref StatusCode statusCode, ref DateTime timestamp)
		{
			// The state's browse name was built from the node's BrowseName, so its Name matches
			// the dictionary key.
			ParameterNode parameter = _parametersDictionary[node.BrowseName.Name].node;

			StatusCode status = parameter.CanValueBeAssigned(value);

			if (status == StatusCodes.Good)
			{
				Type valueType = parameter.GetType().GenericTypeArguments[0];

				// For enum parameters the boxed value must be an int; it is converted to the
				// parameter's enum type before serialising.
				object writeValue = valueType.IsEnum
					? Enum.ToObject(valueType, (int)value)
					: value;

				// The returned task is not awaited, so Good goes back to the client before the
				// Modbus write finishes, and the state's value is not changed here.
				_modbusService.WriteParameterValueAsync(parameter, Shared.ObjectToBytes(writeValue), this);

				return ServiceResult.Good;
			}
			else
			{
				ParameterVariableState state = (ParameterVariableState)node;

				// Puts back the current value and reports the status that CanValueBeAssigned gave.
				value = state.Value;
				statusCode = status;

				return ServiceResult.Bad;
			}
		}
	}
}
