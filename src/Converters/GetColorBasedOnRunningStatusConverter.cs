/*
 * Maps a ServerRunningStatus to a status-light brush: light coral when not running, yellow while
 * in progress, and light green when running. Anything else, including values of other types, gets
 * transparent.
 */
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Media;
using FendeNor.ViewModels;
using System;

namespace FendeNor.Converters
{
    public class GetColorBasedOnRunningStatusConverter : IValueConverter
    {
        public object? Convert(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            if(value is ServerRunningStatus statusValue)
            {
                // A new SolidColorBrush is built on every call rather than reused from the static
                // Brushes set.
                return statusValue switch
                {
                    ServerRunningStatus.NotRunning => new SolidColorBrush(Colors.LightCoral),
                    ServerRunningStatus.InProgress => new SolidColorBrush(Colors.Yellow),
                    ServerRunningStatus.Running => new SolidColorBrush(Colors.LightGreen),
                    _ => new SolidColorBrush(Colors.Transparent),
                };
            }

            return new SolidColorBrush(Colors.Transparent);
        }

        public object? ConvertBack(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
