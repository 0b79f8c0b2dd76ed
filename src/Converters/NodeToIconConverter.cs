/*
 * Picks a bitmap icon for a tree node by matching its concrete ServerNode subtype to an asset URI,
 * then loads that asset through AssetLoader into a new Bitmap. The three folder node kinds share
 * one image. Anything that is not a ServerNode, or a ServerNode subtype not listed, gets null
 * rather than an image.
 */
using Avalonia.Data.Converters;
using Avalonia.Media.Imaging;
using Avalonia.Platform;
using System;
using System.Globalization;
using Avalonia;
using FendeNor.Models.Nodes;

namespace FendeNor.Converters
{
    /// <summary>
    /// Конвертер для получения изображения иконки для узла.
    /// </summary>
    public class NodeToIconConverter : IValueConverter
    {
        /// <inheritdoc/>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is ServerNode serverNode)
            {
                // Switch arms are tried in order, so a subtype that matches several patterns takes
                // the path of the first arm it matches.
                var path = serverNode switch
                {
                    RootFolderNode => "avares://PointOpcUaServer/Assets/Icons/folder-icon.png",
                    CommunicationChannelNode => "avares://PointOpcUaServer/Assets/Icons/wire-icon.png",
                    DevicesFolderNode => "avares://PointOpcUaServer/Assets/Icons/folder-icon.png",
                    DeviceNode => "avares://PointOpcUaServer/Assets/Icons/plug-in-icon.png",
                    ParametersFolderNode => "avares://PointOpcUaServer/Assets/Icons/folder-icon.png",
                    ParameterNode => "avares://PointOpcUaServer/Assets/Icons/setting-icon.png",
                    _ => null
                };
                
                if (path == null)
                    return null;

                var uri = new Uri(path);
                // Every call opens the asset stream and decodes a fresh Bitmap, and nothing is
                // cached between conversions.
                return new Bitmap(AssetLoader.Open(uri));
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
