/*
 * Asks for a port number in a dialog, starting at 4840 and validating every change. Set closes the
 * dialog with a true result, and the text in PortInput is not parsed here.
 */
using CommunityToolkit.Mvvm.Input;
using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Threading.Tasks;

namespace FendeNor.ViewModels
{
    public partial class PortInputViewModel : CommunityToolkit.Mvvm.ComponentModel.ObservableValidator
    {
        public PortInputViewModel(IWindowService windowService)
        {
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
            // The default goes to the field directly, not through SetProperty, so it is not
            // validated until it is first changed.
            _portInput = "4840";
        }

        private readonly IWindowService _windowService;

        private string _portInput;
        [CustomValidation(typeof(PortInputViewModel), nameof(ValidatePort))]
        public string PortInput
        {
            get => _portInput;
            set => SetProperty(ref _portInput, value, validate: true);
        }

        /// <summary>
        /// This accepts 1024..65535. Ushort parsing rejects negatives and values above 65535, and
        /// the range check then rejects anything below 1024: "80" and "70000" fail, while "4840"
        /// passes.
        /// </summary>
        public static ValidationResult ValidatePort(string portInput, ValidationContext context)
        {
            if (!ushort.TryParse(portInput, NumberStyles.Integer, null, out ushort port))
                return new ValidationResult("Значение должно быть типа 'ushort'.");
            else if (port < 1024)
                return new ValidationResult("Значение не может быть меньше 1024.");
            else
                return ValidationResult.Success;
        }

        [RelayCommand]
        public async Task Set()
        {
            await _windowService.CloseDialog(true);
        }
    }
}
