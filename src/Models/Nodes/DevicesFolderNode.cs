/*
 * A folder node that may hold only DeviceNode children. It maps to a DevicesFolderState in the OPC
 * UA address space, which is allowed only directly under a communication channel's state.
 */
using Opc.Ua;
using Point;
using System.Text.Json.Serialization;

namespace FendeNor.Models.Nodes
{
    public class DevicesFolderNode : FolderNode
    {
        public DevicesFolderNode(ServerNode parent) : base(parent)
        {
        }

        [JsonConstructor]
        protected DevicesFolderNode(string symbolicName, string displayName, bool inWork, ValidatingObservableCollection<ServerNode> children) : base(symbolicName, displayName, inWork, children)
        {
        }

        protected override bool ValidateAddChild(ServerNode child)
        {
            if (child is not DeviceNode)
            {
                return false;
            }

            return true;
        }

        public override BaseInstanceState GetOpcUaState(BaseInstanceState parent)
        {
            if (parent is not null && parent is CommunicationChannelState)
            {
                return new DevicesFolderState(parent);
            }

            // Any other parent, including null, is rejected with ArgumentException.
            throw new ArgumentException();
        }
    }
}
