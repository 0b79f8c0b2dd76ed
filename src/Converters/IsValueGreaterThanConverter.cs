/*
 * Answers whether a bound int is greater than the threshold given as the converter parameter: 5
 * with "3" gives true, 3 with "3" gives false.
 */
using Avalonia.Data;
using Avalonia.Data.Converters;
using System;

namespace FendeNor.Converters
{
    public class IsValueGreaterThanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A value that is not an int, or a null or non-numeric parameter, falls through to
            // DoNothing.
            if (value is int number && int.TryParse(parameter?.ToString(), out int threshold))
            {
                return number > threshold;
            }

            return BindingOperations.DoNothing;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
