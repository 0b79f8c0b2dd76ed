/*
 * Gives the range text for a parameter node: a ranged one shows "min..max", any other parameter a
 * dash, and any other value leaves the bound target unchanged.
 */
using Avalonia.Data;
using Avalonia.Data.Converters;
using FendeNor.Models.Nodes;
using System;

namespace FendeNor.Converters
{
    public class GetParameterRangeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Arms are tried in order, so a ranged node gets its range before the plain-parameter
            // arm is reached.
            return value switch
            {
                ParameterNodeWithRange nodeWithRange => $"{nodeWithRange.MinObject}..{nodeWithRange.MaxObject}",
                ParameterNode => "-",
                _ => BindingOperations.DoNothing,
            };
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
