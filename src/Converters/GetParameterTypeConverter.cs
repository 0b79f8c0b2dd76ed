/*
 * Shows a parameter node's value type by name, taken from the first generic type argument of the
 * node's runtime type; any other value leaves the bound target unchanged.
 */
using Avalonia.Data;
using Avalonia.Data.Converters;
using FendeNor.Models.Nodes;
using System;

namespace FendeNor.Converters
{
    public class GetParameterTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is ParameterNode parameterNode)
            {
                // A ParameterNode<Rs485Parity>, for example, yields "Rs485Parity".
                return parameterNode.GetType().GetGenericArguments()[0].Name;
            }

            return BindingOperations.DoNothing;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
