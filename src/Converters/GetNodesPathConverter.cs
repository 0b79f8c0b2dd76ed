/*
 * Shows a file path in the view and substitutes a Russian placeholder label for a new, unsaved
 * file when the path is null or empty.
 */
using Avalonia.Data;
using Avalonia.Data.Converters;
using System;

namespace FendeNor.Converters
{
    public class GetNodesPathConverter : IValueConverter
    {
        public object? Convert(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                return "Новый файл";
            }

            if (value is string path && string.IsNullOrEmpty(path))
            {
                return "Новый файл";
            }

            // Any other value, string or not, passes through unchanged.
            return value;
        }

        public object? ConvertBack(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
