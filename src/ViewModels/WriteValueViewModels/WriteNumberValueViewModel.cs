/*
 * Lets the user type a new value for a numeric parameter and write it through the shared Set path.
 * Each change is parsed with the number type's own TryParse, found by reflection. The parameter is
 * then asked whether that value can be assigned. Validation also stores a passing value in
 * _selectedValue, which the base class writes when Set runs. The initial text is the current value
 * or, when there is none, the parameter's default.
 */
using CommunityToolkit.Mvvm.Input;
using FendeNor.Models;
using FendeNor.Models.Nodes;
using System;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace FendeNor.ViewModels.WriteValueViewModels
{
    public partial class WriteNumberValueViewModel : WriteValueViewModel
    {
        public WriteNumberValueViewModel(IWindowService windowService, ModbusService modbusService,
            PointNodeManager nodeManager, ParameterNode parameter)
            : base(windowService, modbusService, nodeManager, parameter)
        {
            // The constructor throws ArgumentException when the generic argument is not one of the
            // numeric types accepted by IsNumberType.
            Type genericType = parameter.GetType().GetGenericArguments()[0];
            if (!IsNumberType(genericType))
                throw new ArgumentException();

            if (parameter.ValueObject is null)
            {
                // Setting the property runs validation at once, so valid initial text already
                // fills _selectedValue.
                NumberValueInput = parameter.GetDefaultValue().ToString();
            }
            else
            {
                NumberValueInput = parameter.ValueObject.ToString();
            }
        }

        private string _numberValueInput;

        [CustomValidation(typeof(WriteNumberValueViewModel), nameof(ValidateNumberValue))]
        public string NumberValueInput
        {
            get => _numberValueInput;
            set => SetProperty(ref _numberValueInput, value, validate: true);
        }

        /// <summary>
        /// This reads the parameter from the view model that is the validation context's object
        /// instance. Unparseable text and BadTypeMismatch give the same type message. BadOutOfRange
        /// casts the parameter to ParameterNodeWithRange to report its bounds. Any other status
        /// code counts as success.
        /// </summary>
        public static ValidationResult ValidateNumberValue(string numberValueInput, ValidationContext context)
        {
            WriteNumberValueViewModel viewModel = (WriteNumberValueViewModel) context.ObjectInstance;
            ParameterNode parameter = viewModel.Parameter;
            Type genericType = parameter.GetType().GetGenericArguments()[0];

            if (TryParseValue(numberValueInput, genericType, out object parsedValue))
            {
                Opc.Ua.StatusCode statusCode = parameter.CanValueBeAssigned(parsedValue);
                if (statusCode == Opc.Ua.StatusCodes.BadTypeMismatch)
                {
                    return new ValidationResult($"Значение должно быть типом '{genericType.Name}'.");
                }
                else if (statusCode == Opc.Ua.StatusCodes.BadOutOfRange)
                {
                    var typedParameter = (ParameterNodeWithRange) parameter;
                    return new ValidationResult($"Значение должно быть в диапазоне {typedParameter.MinObject}" +
                        $"..{typedParameter.MaxObject}.");
                }
                else
                {
                    // Only a value that passes reaches _selectedValue. Invalid text leaves the
                    // last valid value in place.
                    viewModel._selectedValue = parsedValue;
                    return ValidationResult.Success; // Значение соответствует требованиям
                }
            }
            else
            {
                return new ValidationResult($"Значение должно быть типом '{genericType.Name}'.");
            }
        }

        /// <summary>
        /// Types are matched by TypeCode. Boolean, Char, String, DateTime and other codes return
        /// false.
        /// </summary>
        private static bool IsNumberType(Type type)
        {
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.UInt16:
                case TypeCode.UInt32:
                case TypeCode.UInt64:
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Int64:
                case TypeCode.Decimal:
                case TypeCode.Double:
                case TypeCode.Single:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// This finds the static TryParse(string, out T) overload of the type. Invoke writes the
        /// out argument back into the parameters array, so the parsed value is read from slot 1. If
        /// the type has no such overload, parsing fails and result stays null.
        /// </summary>
        private static bool TryParseValue(string input, Type numberType, out object result)
        {
            result = null;

            MethodInfo tryParseMethod = numberType.GetMethod("TryParse", [typeof(string), numberType.MakeByRefType()]);
            if (tryParseMethod != null)
            {
                object[] parameters = [input, null];
                bool success = (bool) tryParseMethod.Invoke(null, parameters);
                if (success)
                    result = parameters[1];
                return success;
            }

            return false;
        }

        [RelayCommand]
        public override void Set() => base.Set();
    }
}
