/*
 * Decides whether a tree node can move one place among its siblings, for enabling move commands;
 * the bool parameter picks the direction (true is up), and the answer is false only at the
 * matching end of the parent's children.
 */
using Avalonia.Data;
using Avalonia.Data.Converters;
using FendeNor.Models.Nodes;
using System;

namespace FendeNor.Converters
{
    public class CanMoveNodeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                return BindingValue<object>.DoNothing;
            }

            var node = (ServerNode)value;
            var up = (bool)parameter;

            // Example with three siblings: index 0 moving up, or index 2 moving down, gives false,
            // while index 1 gives true either way.
            var index = node.Parent.Children.IndexOf(node);

            if (up && index == 0)
            {
                return false;
            }
            if (!up && index == node.Parent.Children.Count - 1)
            {
                return false;
            }

            return true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
