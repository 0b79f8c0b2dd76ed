/*
 * Builds two item layouts in code for the main window and returns a new control tree on each call.
 * One is a row with a write button and a wrapped description, and the other is a node header with
 * an icon, a name and an actions area. Bindings without a Source resolve against the item each
 * control is shown for. The write command is the exception and is taken from the window's
 * DataContext. The node header looks up a converter and a template by resource key from the
 * window.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Media;
using System;
using System.ComponentModel;
namespace FendeNor.Views
{
    public partial class MainWindow : Window
    {
        private Control BuildWriteItemTemplate()
        {
            var dockPanel = new DockPanel { Margin = new Thickness(5, 5, 5, 5) };

            // The fixed 25x25 host keeps the description in the same place even when the button
            // inside is hidden by WriteAvailable.
            var buttonHost = new Grid
            {
                Height = 25,
                Width = 25,
                Margin = new Thickness(0, 2, 0, 0)
            };

            var writeButton = new Button
            {
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Center
            };
            ToolTip.SetTip(writeButton, "Записать");
            // Source = this makes the path start at the window, so the command comes from the
            // window's view model rather than from the item. The empty binding below passes the
            // item itself as the parameter.
            writeButton.Bind(Button.CommandProperty, new Binding("DataContext.WriteValueCommand") { Source = this });
            writeButton.Bind(Button.CommandParameterProperty, new Binding());
            writeButton.Bind(Visual.IsVisibleProperty, new Binding("WriteAvailable"));
            buttonHost.Children.Add(writeButton);
            // DockPanel docks children left by default and lets the last child fill the rest, so
            // the text takes all the width after the button.
            dockPanel.Children.Add(buttonHost);

            var descriptionText = new TextBlock
            {
                TextWrapping = TextWrapping.Wrap,
                VerticalAlignment = VerticalAlignment.Center
            };
            descriptionText.Bind(TextBlock.TextProperty, new Binding("ValueDisplayName"));
            dockPanel.Children.Add(descriptionText);

            return dockPanel;
        }

        private Control BuildNodeHeaderTemplate()
        {
            var stackPanel = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Spacing = 10
            };

            var icon = new PathIcon
            {
                Width = 16,
                Height = 16,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 0, 0, 1)
            };
            // A binding with no path hands the whole item to the converter, which produces the
            // icon geometry from it.
            icon.Bind(PathIcon.DataProperty, new Binding
            {
                Converter = this.FindResource("NodeToPathIconConverter") as IValueConverter
            });
            stackPanel.Children.Add(icon);

            var nameText = new TextBlock
            {
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 0, 0, 2)
            };
            nameText.Bind(TextBlock.TextProperty, new Binding("DisplayName"));
            stackPanel.Children.Add(nameText);

            var actions = new ContentControl
            {
                VerticalAlignment = VerticalAlignment.Center
            };
            actions.Bind(ContentControl.ContentProperty, new Binding());
            // The "as" casts give null if a resource is missing or has another type. In that case
            // there is no converter or template, and no error is raised.
            actions.ContentTemplate = this.FindResource("NodeDataTemplateSelector") as IDataTemplate;
            ToolTip.SetTip(actions, "Действия");
            stackPanel.Children.Add(actions);

            return stackPanel;
        }
    }
}
