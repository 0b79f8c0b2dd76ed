/*
 * Common base for container nodes; it adds nothing to ServerNode beyond passing both construction
 * paths through.
 */
namespace FendeNor.Models.Nodes
{
    public abstract class FolderNode : ServerNode
    {
        public FolderNode(ServerNode parent) : base(parent)
        {
        }
        protected FolderNode(string symbolicName, string displayName, bool inWork, ValidatingObservableCollection<ServerNode> children) : base(symbolicName, displayName, inWork, children)
        {
        }
    }
}
