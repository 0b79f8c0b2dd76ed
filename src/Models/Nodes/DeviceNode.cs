/*
 * Models a device on a channel: a fixed device type, a slave address limited to 1–247, and
 * error-handling settings. Children may only be parameter folders and parameters. The JSON
 * constructor walks the incoming tree and refuses any ParameterNode whose DeviceType differs from
 * the device's. The Get* methods dispatch on DeviceType to the matching static configuration
 * class, which supplies the folders, names, ids and parameter nodes offered for that type.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

using Opc.Ua;

using Point;

namespace FendeNor.Models.Nodes
{
	public class DeviceNode : ServerNode
	{
		private byte _slaveId;
		/// <summary>
		/// Defaults are 3 errors and a 2 second pause.
		/// </summary>
		private uint _errorCount = 3;
		private uint _delayAfterErrorInSeconds = 2;

		/// <summary>
		/// Assigned only in the constructors, so the type never changes after creation and every
		/// configuration lookup below stays consistent with the children.
		/// </summary>
		public DeviceType DeviceType { get; }

		public byte SlaveId
		{
			get => _slaveId;
			set
			{
				// Both bounds are inclusive: 1 and 247 pass, 0 and 248 throw.
				ArgumentOutOfRangeException.ThrowIfGreaterThan(value, (byte)247);
				ArgumentOutOfRangeException.ThrowIfLessThan(value, (byte)1);

				SetProperty(ref _slaveId, value);
			}
		}

		public uint ErrorCount
		{
			get => _errorCount;
			set
			{
				// Accepts 0 through 10 inclusive.
				ArgumentOutOfRangeException.ThrowIfGreaterThan(value, (uint)10);

				SetProperty(ref _errorCount, value);
			}
		}

		public uint DelayAfterErrorInSeconds
		{
			get => _delayAfterErrorInSeconds;
			set
			{
				// ThrowIfGreaterThanOrEqual makes 59 the largest accepted value; 60 throws.
				ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual(value, (uint)60);

				SetProperty(ref _delayAfterErrorInSeconds, value);
			}
		}

		public DeviceNode(ServerNode parent, DeviceType deviceType) : base(parent)
		{
			// An undefined cast value such as (DeviceType)99 is refused before it can reach the
			// configuration switches.
			if (!Enum.IsDefined(deviceType))
			{
				throw new ArgumentException();
			}

			DeviceType = deviceType;
		}

		[JsonConstructor]
		protected DeviceNode(string symbolicName, string displayName, DeviceType deviceType, bool inWork, ValidatingObservableCollection<ServerNode> children) : base(symbolicName, displayName, inWork, children)
		{
			if (!Enum.IsDefined(deviceType))
			{
				throw new ArgumentException();
			}

			DeviceType = deviceType;

			// Must follow the assignment of DeviceType, because the check compares every parameter
			// against it.
			ThrowIfThereAreWrongParameters(DeviceType, children);
		}

		/// <summary>
		/// Only a SlaveId change sets NodeChanged; other properties still raise the event through
		/// the base call but leave the flag alone.
		/// </summary>
		protected override void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);

			if (e.PropertyName == nameof(SlaveId))
			{
				NodeChanged = true;
			}
		}

		protected override bool ValidateAddChild(ServerNode child)
		{
			// The combined pattern is true only when the child is neither a ParametersFolderNode
			// nor a ParameterNode.
			if (child is not ParametersFolderNode and not ParameterNode)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Recurses through nested folders, so a parameter two folders deep is still checked;
		/// children of any other kind are skipped without error.
		/// </summary>
		private static void ThrowIfThereAreWrongParameters(DeviceType deviceType, ValidatingObservableCollection<ServerNode> children)
		{
			foreach (ServerNode child in children)
			{
				if (child is ParameterNode parameter)
				{
					if (parameter.DeviceType != deviceType)
					{
						throw new ArgumentException();
					}
				}
				else if (child is ParametersFolderNode parametersFolder)
				{
					ThrowIfThereAreWrongParameters(deviceType, parametersFolder.Children);
				}
			}
		}

		public ParametersFolderNode GetConfiguration()
		{
			// DeviceType values without a case here throw ArgumentException, even though they
			// passed Enum.IsDefined in the constructor.
			ParametersFolderNode configuration = DeviceType switch
			{
				DeviceType.BaseStation_R1_D => Configurations.BaseStation_R1_D_Configuration.GetConfiguration(),
				DeviceType.BaseStation_R1_D_1_27v => Configurations.BaseStation_R1_D_1_27v_Configuration.GetConfiguration(),
				DeviceType.Pi001M => Configurations.Pi001M_Configuration.GetConfiguration(),
				_ => throw new ArgumentException(),
			};

			return configuration;
		}

		/// <summary>
		/// ToList materialises the configuration's sequence, so callers get a list they can index
		/// and count.
		/// </summary>
		public List<(string DisplayName, string Id)> GetParametersFoldersNames()
		{
			return DeviceType switch
			{
				DeviceType.BaseStation_R1_D => Configurations.BaseStation_R1_D_Configuration.GetParametersFoldersDisplayNamesAndIds().ToList(),
				DeviceType.BaseStation_R1_D_1_27v => Configurations.BaseStation_R1_D_1_27v_Configuration.GetParametersFoldersDisplayNamesAndIds().ToList(),
				DeviceType.Pi001M => Configurations.Pi001M_Configuration.GetParametersFoldersDisplayNamesAndIds().ToList(),
				_ => throw new ArgumentException(),
			};
		}

		public List<(string DisplayName, string Id)> GetParametersNames(string parametersFolderId)
		{
			return DeviceType switch
			{
				DeviceType.BaseStation_R1_D => Configurations.BaseStation_R1_D_Configuration.GetParametersDisplayNamesAndIds(parametersFolderId).ToList(),
				DeviceType.BaseStation_R1_D_1_27v => Configurations.BaseStation_R1_D_1_27v_Configuration.GetParametersDisplayNamesAndIds(parametersFolderId).ToList(),
				DeviceType.Pi001M => Configurations.Pi001M_Configuration.GetParametersDisplayNamesAndIds(parametersFolderId).ToList(),
				_ => throw new ArgumentException(),
			};
		}

		public ParameterNode GetParameter(string parameterId)
		{
			return DeviceType switch
			{
				DeviceType.BaseStation_R1_D => Configurations.BaseStation_R1_D_Configuration.GetParameterFromId(parameterId),
				DeviceType.BaseStation_R1_D_1_27v => Configurations.BaseStation_R1_D_1_27v_Configuration.GetParameterFromId(parameterId),
				DeviceType.Pi001M => Configurations.Pi001M_Configuration.GetParameterFromId(parameterId),
				_ => throw new ArgumentException(),
			};
		}

		public override BaseInstanceState GetOpcUaState(BaseInstanceState parent)
		{
			// The parent state must be a channel or a devices folder; null or anything else
			// throws.
			return parent != null && (parent is CommunicationChannelState || parent is DevicesFolderState)
				? new DeviceState(parent)
				: throw new ArgumentException();
		}
	}
}
