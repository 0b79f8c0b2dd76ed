/*
 * Top of the node tree: it has no parent, accepts only communication channel nodes as children,
 * and always maps to a fresh RootFolderState without a parent.
 */
using Opc.Ua;
using Point;
using System.Text.Json.Serialization;

namespace FendeNor.Models.Nodes
{
    public class RootFolderNode : FolderNode
    {
        public override bool InWork
        {
            get
            {
                return base.InWork;
            }
            set
            {
                // InWork cannot be changed through this property on the root. Both constructors
                // leave it at true, because the JSON path passes true into the base field.
                throw new InvalidOperationException();
            }
        }

        public RootFolderNode() : base(null)
        {
            SymbolicName = "root";
            DisplayName = "root";
        }

        [JsonConstructor]
        protected RootFolderNode(string symbolicName, string displayName, ValidatingObservableCollection<ServerNode> children) : base(symbolicName, displayName, true, children)
        {
        }

        protected override bool ValidateAddChild(ServerNode child)
        {
            if (child is not CommunicationChannelNode)
            {
                return false;
            }

            return true;
        }

        public override BaseInstanceState GetOpcUaState(BaseInstanceState parent)
        {
            return new RootFolderState(null);
        }
    }
}
