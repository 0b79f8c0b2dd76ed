/*
 * Creates or edits a plain folder under any server node. A new folder gets default symbolic and
 * display names before the base assignment runs.
 */
using FendeNor.Models.Nodes;

namespace FendeNor.ViewModels.NodeMakingViewModels
{
    public class FolderMakingViewModel : NodeMakingViewModel
    {
        public FolderMakingViewModel(IWindowService windowService,
            ServerNode parent,
            ServerNode nodeToEdit = null)
            : base(windowService, parent, nodeToEdit)
        {
        }

        protected override void AssignProperties(ServerNode nodeToEdit)
        {
            if (nodeToEdit == null)
            {
                SymbolicName = "NewFolder";
                DisplayName = "Новая группа";
            }
            base.AssignProperties(nodeToEdit);
        }
    }
}
