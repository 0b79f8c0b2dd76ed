/*
 * Backs the dialog that creates or edits a device node under either a communication channel or a
 * devices folder. The two constructors have the same body and differ only in the parent type they
 * accept. Slave id, error count and the delay after an error are held as strings that are
 * validated on every set and parsed to bytes when saving. The device type is chosen from every
 * value of the DeviceType enum.
 */
using Point;
using FendeNor.Models.Nodes;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;

namespace FendeNor.ViewModels.NodeMakingViewModels
{
    public partial class DeviceMakingViewModel : NodeMakingViewModel
    {
        /// <summary>
        /// The defaults 1, 3 and 2 for these three inputs apply only to a new device. The
        /// constructors replace them with the edited node's values.
        /// </summary>
        private string _slaveIdString = "1";
        [CustomValidation(typeof(DeviceMakingViewModel), nameof(ValidateSlaveId))]
        public string SlaveIdString
        {
            get => _slaveIdString;
            set => SetProperty(ref _slaveIdString, value, validate: true);
        }

        /// <summary>
        /// This lists every declared value in declaration order. The DeviceType property has no
        /// assigned default, so a new device starts with the enum's zero value.
        /// </summary>
        public static IReadOnlyList<DeviceType> DeviceTypes { get; } = System.Enum.GetValues<DeviceType>();

        public DeviceType DeviceType { get; set; }

        private string _errorCountInput = "3";
        [CustomValidation(typeof(DeviceMakingViewModel), nameof(ValidateErrorCount))]
        public string ErrorCountInput
        {
            get => _errorCountInput;
            set => SetProperty(ref _errorCountInput, value, validate: true);
        }

        private string _delayAfterErrorInSecondsInput = "2";
        [CustomValidation(typeof(DeviceMakingViewModel), nameof(ValidateDelayAfterErrorInSeconds))]
        public string DelayAfterErrorInSecondsInput
        {
            get => _delayAfterErrorInSecondsInput;
            set => SetProperty(ref _delayAfterErrorInSecondsInput, value, validate: true);
        }

        public DeviceMakingViewModel(IWindowService windowService,
            CommunicationChannelNode parent,
            DeviceNode nodeToEdit = null)
            : base(windowService, parent, nodeToEdit)
        {
            // Setting these through the properties runs validation at once, so a stored value
            // outside the accepted range shows as an error when the dialog opens.
            if (nodeToEdit != null)
            {
                SlaveIdString = nodeToEdit.SlaveId.ToString();
                DeviceType = nodeToEdit.DeviceType;
                ErrorCountInput = nodeToEdit.ErrorCount.ToString();
                DelayAfterErrorInSecondsInput = nodeToEdit.DelayAfterErrorInSeconds.ToString();
            }
            else
            {
                SymbolicName = "NewDevice";
                DisplayName = "Новое устройство";
            }
        }

        public DeviceMakingViewModel(IWindowService windowService,
            DevicesFolderNode parent,
            DeviceNode nodeToEdit = null)
            : base(windowService, parent, nodeToEdit)
        {
            if (nodeToEdit != null)
            {
                SlaveIdString = nodeToEdit.SlaveId.ToString();
                DeviceType = nodeToEdit.DeviceType;
                ErrorCountInput = nodeToEdit.ErrorCount.ToString();
                DelayAfterErrorInSecondsInput = nodeToEdit.DelayAfterErrorInSeconds.ToString();
            }
            else
            {
                SymbolicName = "NewDevice";
                DisplayName = "Новое устройство";
            }
        }

        /// <summary>
        /// An empty or null string gets its own message before parsing. Byte parsing rejects "300"
        /// as not a byte, and the range check then narrows the result to 1..247: "0" and "248"
        /// fail, while "247" passes.
        /// </summary>
        public static ValidationResult ValidateSlaveId(string slaveIdString, ValidationContext context)
        {
            if (string.IsNullOrEmpty(slaveIdString))
                return new ValidationResult("Поле должно содержать значение.");

            if (!byte.TryParse(slaveIdString, NumberStyles.Integer, null, out byte result))
                return new ValidationResult("Значение должно иметь тип byte.");
            else if (result < 1 || result > 247)
                return new ValidationResult("Значение должно быть в диапазоне от 1 до 247.");
            else
                return ValidationResult.Success;
        }

        /// <summary>
        /// This accepts whole seconds from 1 to 10. "0" and "11" fail the range check, and "-1"
        /// fails uint parsing.
        /// </summary>
        public static ValidationResult ValidateDelayAfterErrorInSeconds(string delayAfterErrorInSecondsInput, ValidationContext context)
        {
            if (string.IsNullOrEmpty(delayAfterErrorInSecondsInput))
                return new ValidationResult("Поле должно содержать значение.");

            if (!uint.TryParse(delayAfterErrorInSecondsInput, NumberStyles.Integer, null, out uint delayAfterErrorInSeconds))
                return new ValidationResult("Значение должно иметь тип 'uint'.");
            else if (delayAfterErrorInSeconds < 1 || delayAfterErrorInSeconds > 10)
                return new ValidationResult("Значение должно быть в диапазоне от 1 до 10.");
            else
                return ValidationResult.Success;
        }

        /// <summary>
        /// This uses the same checks as the delay: "3" passes, while "0" and "15" fail the range
        /// check.
        /// </summary>
        public static ValidationResult ValidateErrorCount(string errorCountInput, ValidationContext context)
        {
            if (string.IsNullOrEmpty(errorCountInput))
                return new ValidationResult("Поле должно содержать значение.");

            if (!uint.TryParse(errorCountInput, NumberStyles.Integer, null, out uint errorCount))
                return new ValidationResult("Значение должно иметь тип 'uint'.");
            else if (errorCount < 1 || errorCount > 10)
                return new ValidationResult("Значение должно быть в диапазоне от 1 до 10.");
            else
                return ValidationResult.Success;
        }

        /// <summary>
        /// This adds nothing to the base method; the device fields are loaded in the constructors.
        /// </summary>
        protected override void AssignProperties(ServerNode nodeToEdit)
        {
            base.AssignProperties(nodeToEdit);
        }

        /// <summary>
        /// Error count and delay are validated as uint but stored with byte.Parse. This works
        /// because both validators cap the values at 10.
        /// </summary>
        protected override void SaveNodeEditedParameters(ServerNode nodeToEdit)
        {
            if (nodeToEdit is not DeviceNode typedNodeToEdit)
                throw new System.ArgumentException();

            base.SaveNodeEditedParameters(nodeToEdit);
            typedNodeToEdit.SlaveId = byte.Parse(SlaveIdString, NumberStyles.Integer);
            typedNodeToEdit.ErrorCount = byte.Parse(ErrorCountInput, NumberStyles.Integer);
            typedNodeToEdit.DelayAfterErrorInSeconds = byte.Parse(DelayAfterErrorInSecondsInput, NumberStyles.Integer);
        }
    }
}
