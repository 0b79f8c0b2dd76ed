using FendeNor.Models.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FendeNor.ViewModels.NodeMakingViewModels
{
    public class ParametersFolderMakingViewModel : NodeMakingViewModel
    {
        private DeviceNode _device;

        private DisplayNameAndId _selectedParametersFoldersName;

        public IReadOnlyList<DisplayNameAndId> ParametersFoldersNames { get; private set; }
        public DisplayNameAndId SelectedParametersFoldersName
        {
            get => _selectedParametersFoldersName;
            set
            {
                SetProperty(ref _selectedParametersFoldersName, value);
                if (_selectedParametersFoldersName is not null)
                {
                    SymbolicName = _selectedParametersFoldersName.Id;
                    DisplayName = _selectedParametersFoldersName.DisplayName;
                }
            }
        }
        public ParametersFolderMakingViewModel(IWindowService windowService, DeviceNode parent) : base(windowService, parent, null)
        {
        }
        public ParametersFolderMakingViewModel(IWindowService windowService, ParametersFolderNode parent) : base(windowService, parent, null)
        {
        }
        protected override void AssignProperties(ServerNode nodeToEdit)
        {
            if (_parent is DeviceNode d)
            {
                _device = d;
            }
            else if (_device == null)
            {
                _device = _parent.FindParent<DeviceNode>() ?? throw new ArgumentException();
            }
            List<DisplayNameAndId> fNames = [];
            fNames.AddRange(_device.GetParametersFoldersNames().Select(item => new DisplayNameAndId(item.Item1, item.Item2)));
            ParametersFoldersNames = fNames.AsReadOnly();
            SelectedParametersFoldersName = ParametersFoldersNames[0];
            base.AssignProperties(nodeToEdit);
        }
        public ParametersFolderNode GetParametersFolder()
        {
            List<ParameterNode> childrens = _device.GetParametersNames(_selectedParametersFoldersName.Id).Select(item => _device.GetParameter(item.Item2)).ToList();
            ParametersFolderNode f = new((ServerNode)null)
            {
                SymbolicName = SymbolicName,
                DisplayName = DisplayName,
                Description = Description,
                InWork = InWork
            };
            foreach (ParameterNode child in childrens)
            {
                f.Children.Add(child);
            }
            return f;
        }
    }
}
