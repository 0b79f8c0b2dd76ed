/*
 * Dialog view model that creates a parameters folder under a device or under a folder inside one;
 * both constructors pass null, so it never edits. It lists the device's parameter folders and
 * preselects the first. Selecting a folder copies its Id into SymbolicName and its display name
 * into DisplayName. GetParametersFolder builds a new folder node from the form values and adds the
 * device's ParameterNode for each parameter listed in the selected folder.
 */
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
        /// <summary>
        /// The folder list is built and the first entry selected before the base call, so the names
        /// come from that folder. The base call with a null node changes nothing. At least one
        /// folder must exist, or the index throws.
        /// </summary>
        protected override void AssignProperties(ServerNode nodeToEdit)
        {
            if (_parent is DeviceNode device)
            {
                _device = device;
            }
            else if (_device == null)
            {
                // The device is either the parent itself or the nearest DeviceNode ancestor;
                // ArgumentException is thrown when there is none.
                _device = _parent.FindParent<DeviceNode>() ?? throw new ArgumentException();
            }
            List<DisplayNameAndId> folderNames = [];
            folderNames.AddRange(_device.GetParametersFoldersNames().Select(item => new DisplayNameAndId(item.Item1, item.Item2)));
            ParametersFoldersNames = folderNames.AsReadOnly();
            SelectedParametersFoldersName = ParametersFoldersNames[0];
            base.AssignProperties(nodeToEdit);
        }
        public ParametersFolderNode GetParametersFolder()
        {
            // Each listed Id is resolved through GetParameter, using the folder that was selected
            // when this method runs.
            List<ParameterNode> children = _device.GetParametersNames(_selectedParametersFoldersName.Id).Select(item => _device.GetParameter(item.Id)).ToList();
            ParametersFolderNode parametersFolder = new(null)
            {
                SymbolicName = SymbolicName,
                DisplayName = DisplayName,
                Description = Description,
                InWork = InWork
            };
            foreach (ParameterNode child in children)
            {
                parametersFolder.Children.Add(child);
            }
            return parametersFolder;
        }
    }
}
