/*
 * Turns a serial-port StopBits value into its numeric text, for example OnePointFive becomes
 * "1.5". StopBits.None, other enum values and inputs that are not StopBits yield DoNothing instead
 * of text.
 */
using Avalonia.Data.Converters;
using System;
using System.Globalization;
using System.IO.Ports;

namespace FendeNor.Converters
{
    /// <summary>
    /// Конвертер для получения названия бита остановки на русском языке.
    /// </summary>
    public class GetStopBitsRuNameConverter : IValueConverter
    {
        /// <inheritdoc/>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is StopBits stopBitsValue)
            {
                // The strings are fixed literals and the culture argument is ignored, so 1.5 is
                // written with a dot in every locale.
                return stopBitsValue switch
                {
                    StopBits.One => "1",
                    StopBits.Two => "2",
                    StopBits.OnePointFive => "1.5",
                    _ => Avalonia.Data.BindingValue<object>.DoNothing
                };
            }


            return Avalonia.Data.BindingValue<object>.DoNothing;
        }

        /// <inheritdoc/>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
