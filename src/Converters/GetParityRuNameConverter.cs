/*
 * Turns a serial-port Parity value into a short Russian name for display. Values other than None,
 * Odd and Even, and inputs that are not Parity at all, yield DoNothing instead of text. Only
 * one-way conversion is supported.
 */
using Avalonia.Data.Converters;
using System;
using System.Globalization;
using System.IO.Ports;

namespace FendeNor.Converters
{
    /// <summary>
    /// Конвертер для получения названия бита чётности на русском языке.
    /// </summary>
    public class GetParityRuNameConverter : IValueConverter
    {
        /// <inheritdoc/>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Parity parityValue)
            {
                // Mark and Space parity fall to the discard arm and produce no label.
                return parityValue switch
                {
                    Parity.None => "Отсутствует",
                    Parity.Odd => "Нечет",
                    Parity.Even => "Чет",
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
