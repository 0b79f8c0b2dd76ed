/*
 * Holds the serial-line settings of one communication channel in the node tree. Every setter goes
 * through SetProperty from the base node, and Parity and StopBits refuse values outside their
 * enums. The channel becomes a CommunicationChannelState only under a RootFolderState.
 */
using System.IO.Ports;
using System.Text.Json.Serialization;

using Opc.Ua;

using Point;

namespace FendeNor.Models.Nodes
{
	public class CommunicationChannelNode : ServerNode
	{
		private string _comPort;
		/// <summary>
		/// Defaults are 9600 baud, no parity and one stop bit; both timeouts start at zero.
		/// </summary>
		private int _baudRating = 9600;
		private Parity _parity = Parity.None;
		private StopBits _stopBits = StopBits.One;
		private uint _readTimeoutInMs;
		private uint _writeTimeoutInMs;

		public string ComPort
		{
			get => _comPort;
			set => SetProperty(ref _comPort, value);
		}

		/// <summary>
		/// Any int is accepted here, but PointNodeManager throws InvalidOperationException while
		/// building the address space unless the value is one of its twelve mapped rates.
		/// </summary>
		public int BaudRating
		{
			get => _baudRating;
			set => SetProperty(ref _baudRating, value);
		}

		public Parity Parity
		{
			get => _parity;
			set
			{
				// Enum.IsDefined catches cast integers such as (Parity)99, which the type system
				// alone would let through.
				if (!Enum.IsDefined(value))
				{
					throw new ArgumentException();
				}

				SetProperty(ref _parity, value);
			}
		}

		public StopBits StopBits
		{
			get => _stopBits;
			set
			{
				if (!Enum.IsDefined(value))
				{
					throw new ArgumentException();
				}

				SetProperty(ref _stopBits, value);
			}
		}

		public uint ReadTimeoutInMs
		{
			get => _readTimeoutInMs;
			set => SetProperty(ref _readTimeoutInMs, value);
		}

		public uint WriteTimeoutInMs
		{
			get => _writeTimeoutInMs;
			set => SetProperty(ref _writeTimeoutInMs, value);
		}

		public CommunicationChannelNode(ServerNode parent) : base(parent)
		{
		}

		[JsonConstructor]
		protected CommunicationChannelNode(string symbolicName, string displayName, bool inWork, ValidatingObservableCollection<ServerNode> children) : base(symbolicName, displayName, inWork, children)
		{
		}

		/// <summary>
		/// Only DeviceNode and DevicesFolderNode children are accepted; every other node kind is
		/// refused.
		/// </summary>
		protected override bool ValidateAddChild(ServerNode child)
		{
			if (child is not DeviceNode && child is not DevicesFolderNode)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Null or any parent state other than RootFolderState throws, so a channel can only sit
		/// directly under the root.
		/// </summary>
		public override BaseInstanceState GetOpcUaState(BaseInstanceState parent)
		{
			return parent != null && parent is RootFolderState
				? new CommunicationChannelState(parent)
				: throw new ArgumentException();
		}
	}
}
