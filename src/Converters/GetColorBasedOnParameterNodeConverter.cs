/*
 * Chooses a background brush for a parameter row from three bound values in fixed order: the
 * server's running status, the parameter's OPC UA status code and its current value. While the
 * server is not running the brush is transparent. Otherwise a pending first read is light yellow,
 * any other non-Good status is red, and a Good value is highlighted only when it is a flag set
 * with at least one bit on.
 */
using Avalonia.Data.Converters;
using Avalonia.Media;
using Opc.Ua;
using FendeNor.ViewModels;
using System;
using System.Collections.Generic;

namespace FendeNor.Converters
{
    public class GetColorBasedOnParameterNodeConverter : IMultiValueConverter
    {
        public object? Convert(IList<object?> values, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            if (values[0] is ServerRunningStatus status)
            {
                if (values[1] is StatusCode statusCode)
                {
                    if (status != ServerRunningStatus.Running)
                    {
                        return Brushes.Transparent;
                    }

                    if (statusCode == StatusCodes.BadWaitingForInitialData)
                    {
                        return Brushes.LightYellow;
                    }
                    else if (statusCode != StatusCodes.Good)
                    {
                        return Brushes.IndianRed;
                    }

                    var valueObject = values[2];

                    // Example: a flag value of 0 stays transparent and 4 turns light yellow;
                    // values whose type is not a flag enum never change the colour.
                    if (valueObject != null && valueObject.GetType().IsFlagEnum() && System.Convert.ToUInt64(valueObject) != 0)
                    {
                        return Brushes.LightYellow;
                    }

                    return Brushes.Transparent;
                }
            }

            return Brushes.Transparent;
        }
    }
}
