/*
 * Picks a vector icon for a tree node by mapping its ServerNode subtype to a resource key and
 * looking that key up in the application-wide resource dictionary. The mapping matches the bitmap
 * converter's, with all three folder kinds sharing Icon_folder. Non-ServerNode values and unlisted
 * subtypes yield null.
 */
using Avalonia.Data.Converters;
using Avalonia.Media.Imaging;
using Avalonia.Platform;
using System;
using System.Globalization;
using Avalonia;
using FendeNor.Models.Nodes;
using Avalonia.Media;

namespace FendeNor.Converters
{
    /// <summary>
    /// Конвертер для получения отрисовки иконки узла.
    /// </summary>
    public class NodeToPathIconConverter : IValueConverter
    {
        /// <inheritdoc/>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is ServerNode serverNode)
            {
                var resourceKey = serverNode switch
                {
                    RootFolderNode => "Icon_folder",
                    CommunicationChannelNode => "Icon_wire",
                    DevicesFolderNode => "Icon_folder",
                    DeviceNode => "Icon_plugin",
                    ParametersFolderNode => "Icon_folder",
                    ParameterNode => "Icon_setting",
                    _ => null
                };

                if (resourceKey == null)
                    return null;

                // The as cast returns null instead of throwing when the resource stored under that
                // key is not a StreamGeometry.
                return Application.Current.Resources[resourceKey] as StreamGeometry;
            }

            return null;
        }

        /// <inheritdoc/>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
