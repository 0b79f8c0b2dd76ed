/*
 * Maps a server running state to its Russian status text; a value that is not a
 * ServerRunningStatus leaves the bound target unchanged.
 */
using Avalonia.Data;
using Avalonia.Data.Converters;
using System;

namespace FendeNor.Converters
{
    public class ServerRunningStatusToTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is ServerRunningStatus status)
            {
                // The discard arm catches enum values outside the three named states, and they
                // also leave the target unchanged.
                return status switch
                {
                    ServerRunningStatus.NotRunning => "Не запущен",
                    ServerRunningStatus.InProgress => "Выполняется...",
                    ServerRunningStatus.Running => "Запущен",
                    _ => BindingOperations.DoNothing,
                };
            }

            return BindingOperations.DoNothing;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
