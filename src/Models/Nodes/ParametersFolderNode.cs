/*
 * A folder that groups parameters inside a device. It accepts parameter nodes and further
 * parameter folders, so folders can nest.
 */
using Opc.Ua;
using Point;
using System.Text.Json.Serialization;

namespace FendeNor.Models.Nodes
{
    public class ParametersFolderNode : FolderNode
    {
        public ParametersFolderNode(ServerNode serverNode = null) : base(serverNode)
        {
        }

        [JsonConstructor]
        protected ParametersFolderNode(string symbolicName, string displayName, bool inWork, ValidatingObservableCollection<ServerNode> children) : base(symbolicName, displayName, inWork, children)
        {
        }

        public override BaseInstanceState GetOpcUaState(BaseInstanceState parent)
        {
            if (parent is not null)
            {
                // Its OPC UA state may sit only under a device state or another parameters-folder
                // state, matching the nesting allowed for children. Any other parent, including
                // null, throws ArgumentException.
                if (parent is DeviceState || parent is ParametersFolderState)
                {
                    return new ParametersFolderState(parent);
                }
            }

            throw new ArgumentException();
        }

        protected override bool ValidateAddChild(ServerNode child)
        {
            if (child is ParametersFolderNode || child is ParameterNode)
            {
                return true;
            }

            return false;
        }
    }
}
