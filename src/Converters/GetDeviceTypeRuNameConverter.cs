/*
 * Turns a DeviceType into the Russian display name shown to the user.
 */
using Avalonia.Data;
using Avalonia.Data.Converters;
using Point;
using System;

namespace FendeNor.Converters
{
    public class GetDeviceTypeRuNameConverter : IValueConverter
    {
        public object? Convert(object value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            if (value is DeviceType deviceType)
            {
                // Only the three listed device types have names. Any other DeviceType, or a value
                // that is not a DeviceType, returns DoNothing, so the bound text keeps its
                // previous content.
                return deviceType switch
                {
                    DeviceType.BaseStation_R1_D => "Базовая станция R1-Д",
                    DeviceType.BaseStation_R1_D_1_27v => "Базовая станция R1-Д версии 1.27",
                    DeviceType.Pi001M => "ПИ-001М",
                    _ => BindingOperations.DoNothing,
                };
            }

            return BindingOperations.DoNothing;
        }

        public object? ConvertBack(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
