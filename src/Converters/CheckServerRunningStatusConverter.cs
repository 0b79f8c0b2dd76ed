/*
 * Compares a bound ServerRunningStatus with the status given as the converter parameter and
 * returns true on a match, so a view can test for one specific status.
 */
using Avalonia.Data;
using Avalonia.Data.Converters;
using FendeNor.ViewModels;
using System;

namespace FendeNor.Converters
{
    public class CheckServerRunningStatusConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is ServerRunningStatus status)
            {
                if (parameter is ServerRunningStatus statusParam)
                {
                    return status == statusParam;
                }
            }

            // Any other value or parameter type yields DoNothing, which leaves the target property
            // as it was.
            return BindingValue<object>.DoNothing;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
