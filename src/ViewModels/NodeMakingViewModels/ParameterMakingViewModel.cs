/*
 * Dialog view model for a parameter node whose parent is a device or a parameters folder inside a
 * device. It offers the device's parameter folders and their parameters as pick lists. Choosing a
 * folder refills the parameter list and selects its first entry. Choosing a parameter loads its
 * ParameterNode template and, only when creating, copies the template's values into the form.
 * Editing finds the folder and parameter whose Id matches the edited node and then restores that
 * node's own values. An extra polling interval text field is validated as an integer of at least 5
 * and parsed when saving.
 */
using FendeNor.Models.Nodes;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace FendeNor.ViewModels.NodeMakingViewModels
{
    public class ParameterMakingViewModel : NodeMakingViewModel
    {
        /// <summary>
        /// Resolved in AssignProperties, which runs from the base constructor; the property setters
        /// below rely on it being set.
        /// </summary>
        private DeviceNode _device;

        private DisplayNameAndId _selectedParametersFoldersName;

        private IReadOnlyList<DisplayNameAndId> _parametersNames;

        private DisplayNameAndId _selectedParameterName;

        private bool _readOneTime;

        /// <summary>
        /// Text input bound to the view; it is converted to an int only in
        /// SaveNodeEditedParameters.
        /// </summary>
        private string _pollingTimeInSecondsInput = "60";

        private ParameterNode _selectedParameter;

        public IReadOnlyList<DisplayNameAndId> ParametersFoldersNames { get; private set; }
        public DisplayNameAndId SelectedParametersFoldersName
        {
            get => _selectedParametersFoldersName;
            set
            {
                _selectedParametersFoldersName = value;
                if (_selectedParametersFoldersName is not null)
                {
                    List<DisplayNameAndId> parameterNames = [];
                    // GetParametersNames yields pairs that are wrapped as DisplayNameAndId, with
                    // the second item used as the Id.
                    parameterNames.AddRange(_device.GetParametersNames(_selectedParametersFoldersName.Id).Select(item => new DisplayNameAndId(item.Item1, item.Item2)));
                    ParametersNames = parameterNames.AsReadOnly();
                    // Requires the folder to contain at least one parameter; an empty list makes
                    // this index throw. The assignment runs the parameter setter and its template
                    // copy.
                    SelectedParameterName = _parametersNames[0];
                }
            }
        }
        public IReadOnlyList<DisplayNameAndId> ParametersNames
        {
            get => _parametersNames;
            private set
            {
                SetProperty(ref _parametersNames, value);
            }
        }
        public DisplayNameAndId SelectedParameterName
        {
            get => _selectedParameterName;
            set
            {
                SetProperty(ref _selectedParameterName, value);
                if (_selectedParameterName is not null)
                {
                    // The selected Id is resolved to the device's ParameterNode, which serves as
                    // the template.
                    SelectedParameter = _device.GetParameter(_selectedParameterName.Id);
                    // In edit mode, a new selection keeps the edited node's own values rather than
                    // the template's.
                    if (NodeToEdit == null)
                    {
                        DisplayName = SelectedParameter.DisplayName;
                        SymbolicName = SelectedParameter.SymbolicName;
                        Description = SelectedParameter.Description;
                        ReadOneTime = SelectedParameter.ReadOneTime;
                        PollingTimeInSecondsInput = SelectedParameter.PollingTimeInSeconds.ToString();
                    }
                }
            }
        }
        public bool ReadOneTime
        {
            get => _readOneTime;
            set
            {
                SetProperty(ref _readOneTime, value);
            }
        }
        [CustomValidation(typeof(ParameterMakingViewModel), nameof(ValidatePollingTimeInSeconds))]
        public string PollingTimeInSecondsInput
        {
            get => _pollingTimeInSecondsInput;
            set
            {
                SetProperty(ref _pollingTimeInSecondsInput, value, true);
            }
        }
        public ParameterNode SelectedParameter
        {
            get => _selectedParameter;
            private set
            {
                SetProperty(ref _selectedParameter, value);
            }
        }
        /// <summary>
        /// The two constructors limit the parent to a DeviceNode or a ParametersFolderNode.
        /// </summary>
        public ParameterMakingViewModel(IWindowService windowService, DeviceNode parent, ParameterNode nodeToEdit = null) : base(windowService, parent, nodeToEdit)
        {
        }
        public ParameterMakingViewModel(IWindowService windowService, ParametersFolderNode parent, ParameterNode nodeToEdit = null) : base(windowService, parent, nodeToEdit)
        {
        }
        protected override void AssignProperties(ServerNode nodeToEdit)
        {
            base.AssignProperties(nodeToEdit);
            // The device is either the parent itself or the nearest DeviceNode ancestor;
            // ArgumentException is thrown when there is none.
            if (_parent is DeviceNode device)
            {
                _device = device;
            }
            else if (_device == null)
            {
                _device = _parent.FindParent<DeviceNode>() ?? throw new ArgumentException();
            }
            // Create mode selects the first folder and the first parameter, so both lists must be
            // non-empty. The fields are set directly here to skip the folder setter. The parameter
            // setter is then used so that it fills _selectedParameter, and the lines after it take
            // the form values from that template, with the SymbolicName taken from its Id.
            if (nodeToEdit == null)
            {
                List<DisplayNameAndId> folderNames = [];
                folderNames.AddRange(_device.GetParametersFoldersNames().Select(item => new DisplayNameAndId(item.Item1, item.Item2)));
                ParametersFoldersNames = folderNames.AsReadOnly();
                _selectedParametersFoldersName = ParametersFoldersNames[0];
                List<DisplayNameAndId> parameterNames = [];
                parameterNames.AddRange(_device.GetParametersNames(_selectedParametersFoldersName.Id).Select(item => new DisplayNameAndId(item.Item1, item.Item2)));
                _parametersNames = parameterNames.AsReadOnly();
                SelectedParameterName = _parametersNames[0];
                DisplayName = _selectedParameter.DisplayName;
                SymbolicName = _selectedParameter.Id;
                Description = _selectedParameter.Description;
                ReadOneTime = _selectedParameter.ReadOneTime;
                PollingTimeInSecondsInput = _selectedParameter.PollingTimeInSeconds.ToString();
            }
            else
            {
                // Searches every folder for a parameter whose Id equals the edited node's Id.
                // isComplete breaks out of both loops on the first match.
                ParameterNode parameter = (ParameterNode)nodeToEdit;
                bool isComplete = false;
                foreach (DisplayNameAndId folderName in _device.GetParametersFoldersNames().Select(item => new DisplayNameAndId(item.Item1, item.Item2)).ToList())
                {
                    foreach (DisplayNameAndId parameterName in _device.GetParametersNames(folderName.Id).Select(item => new DisplayNameAndId(item.Item1, item.Item2)).ToList())
                    {
                        if (parameterName.Id == parameter.Id)
                        {
                            isComplete = true;
                            // Setting the folder rebuilds the parameter list and selects its first
                            // entry; the next line then selects the matching parameter. Because
                            // NodeToEdit is set, neither setter overwrites the form.
                            SelectedParametersFoldersName = folderName;
                            SelectedParameterName = parameterName;
                            break;
                        }
                    }
                    if (isComplete)
                    {
                        break;
                    }
                }
                // The edited parameter must be known to the device; otherwise the dialog cannot be
                // built.
                if (!isComplete)
                {
                    throw new ArgumentException();
                }
                // Restores the edited node's own values after the selection setters have run.
                DisplayName = parameter.DisplayName;
                SymbolicName = parameter.SymbolicName;
                Description = parameter.Description;
                ReadOneTime = parameter.ReadOneTime;
                PollingTimeInSecondsInput = parameter.PollingTimeInSeconds.ToString();
            }
        }

        /// <summary>
        /// int.TryParse accepts optional surrounding whitespace and a sign. For example, "abc"
        /// fails to parse, "-10" and "3" fail the minimum, and "5" and "60" pass.
        /// </summary>
        public static ValidationResult ValidatePollingTimeInSeconds(string pollingTimeInSecondsInput, ValidationContext context)
        {
            if (!int.TryParse(pollingTimeInSecondsInput, out int pollingTimeInSeconds))
            {
                return new ValidationResult("Значение должно быть беззнаковым целочисленным типом.");
            }
            if (pollingTimeInSeconds < 5)
            {
                return new ValidationResult("Значение не может быть меньше 5.");
            }
            return ValidationResult.Success!;
        }

        protected override void SaveNodeEditedParameters(ServerNode nodeToEdit)
        {
            base.SaveNodeEditedParameters(nodeToEdit);
            ParameterNode parameter = (ParameterNode)nodeToEdit;
            parameter.ReadOneTime = ReadOneTime;
            // Assumes the input passes ValidatePollingTimeInSeconds; a non-numeric value would
            // make int.Parse throw FormatException.
            parameter.PollingTimeInSeconds = int.Parse(PollingTimeInSecondsInput);
        }
    }
}
