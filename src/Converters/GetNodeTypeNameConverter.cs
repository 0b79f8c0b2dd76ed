/*
 * Maps a node object to a Russian label naming its kind, for display in bindings. A null value
 * returns DoNothing instead of a label, and any other unrecognised object raises
 * ArgumentException. Only one-way conversion is supported.
 */
using Avalonia.Data.Converters;
using FendeNor.Models.Nodes;
using System;
using System.Globalization;

namespace FendeNor.Converters
{
    /// <summary>
    /// Конвертер для получения имени типа узла.
    /// </summary>
    public class GetNodeTypeNameConverter : IValueConverter
    {
        /// <inheritdoc/>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return Avalonia.Data.BindingValue<object>.DoNothing;
            }

            // Checks run top to bottom and the first match wins. If one listed node type derives
            // from another, reordering these branches changes the label that type gets.
            if (value is RootFolderNode)
            {
                return "Корневая папка";
            }
            else if (value is DeviceNode)
            {
                return "Устройство";
            }
            else if (value is DevicesFolderNode)
            {
                return "Группа устройств";
            }
            else if (value is ParametersFolderNode)
            {
                return "Группа параметров";
            }
            else if (value is CommunicationChannelNode)
            {
                return "Канал связи";
            }
            else if (value is ParameterNode)
            {
                return "Параметр";
            }

            // Reached by any non-null value that is none of the six node types checked above.
            throw new ArgumentException();
        }

        /// <inheritdoc/>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
