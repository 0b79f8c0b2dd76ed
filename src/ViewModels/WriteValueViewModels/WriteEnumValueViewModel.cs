/*
 * Lets the user pick a new value for a parameter whose generic type argument is an enum. Each enum
 * member is paired with a display name from the node manager, and the parameter's current value,
 * if any, is preselected. Choosing an entry stores its raw enum value in _selectedValue, and the
 * base Set writes it.
 */
using CommunityToolkit.Mvvm.Input;
using FendeNor.Models;
using FendeNor.Models.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FendeNor.ViewModels.WriteValueViewModels
{
    public partial class WriteEnumValueViewModel : WriteValueViewModel
    {
        public WriteEnumValueViewModel(IWindowService windowService, ModbusService modbusService,
            PointNodeManager nodeManager, ParameterNode parameter)
            : base(windowService, modbusService, nodeManager, parameter)
        {
            // The parameter's runtime type must be generic with an enum as its first type
            // argument. A non-enum argument throws ArgumentException.
            Type genericType = parameter.GetType().GetGenericArguments()[0];
            if (!genericType.IsEnum)
                throw new ArgumentException();

            EnumValues = [.. Enum.GetValues(genericType).Cast<object>().Select(item =>
                new ObjectAndName(item, nodeManager.GetEnumValueDisplayName(genericType, Convert.ToUInt64(item))))];

            if (parameter.ValueObject is null)
            {
                // With no current value, the first declared member is selected.
                SelectedEnumValue = EnumValues[0];
            }
            else
            {
                foreach (var item in EnumValues)
                {
                    // Both values are unboxed as int before comparing. If no member matches,
                    // nothing is selected and _selectedValue stays null.
                    if ((int) item.ObjectValue == (int) parameter.ValueObject)
                    {
                        SelectedEnumValue = item;
                        break;
                    }
                }
            }
        }

        public IReadOnlyList<ObjectAndName> EnumValues { get; }

        private ObjectAndName _selectedEnumValue;
        public ObjectAndName SelectedEnumValue
        {
            get => _selectedEnumValue;
            set
            {
                SetProperty(ref _selectedEnumValue, value);

                // A null selection leaves the previous _selectedValue in place.
                if (_selectedEnumValue != null)
                    _selectedValue = _selectedEnumValue.ObjectValue;
            }
        }
        [RelayCommand]
        public override void Set() => base.Set();
    }
}
