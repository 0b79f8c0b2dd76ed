// Stand-in for MessageBox.Avalonia (namespaces MsBox.Avalonia.*), which no package registry here serves:
// a real Avalonia window with the title, the text and one button per ButtonDefinition, shown as a dialog of
// the window passed in; it returns the clicked button's name, or null when closed without one.
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using MsBox.Avalonia.Dto;
using MsBox.Avalonia.Enums;
using MsBox.Avalonia.Models;

namespace MsBox.Avalonia.Enums
{
    public enum Icon
    {
        None,
        Info,
        Error,
        Question,
    }
}

namespace MsBox.Avalonia.Models
{
    public class ButtonDefinition
    {
        public string Name { get; set; }
    }
}

namespace MsBox.Avalonia.Dto
{
    public class MessageBoxCustomParams
    {
        public IEnumerable<ButtonDefinition> ButtonDefinitions { get; set; } = [];
        public string ContentTitle { get; set; }
        public string ContentMessage { get; set; }
        public Icon Icon { get; set; }
        public WindowStartupLocation WindowStartupLocation { get; set; }
    }
}

namespace MsBox.Avalonia
{
    public interface IMsBox<T>
    {
        Task<T> ShowWindowDialogAsync(Window owner);
    }

    public static class MessageBoxManager
    {
        public static IMsBox<string> GetMessageBoxCustom(MessageBoxCustomParams @params) => new CustomMessageBox(@params);

        private sealed class CustomMessageBox(MessageBoxCustomParams @params) : IMsBox<string>
        {
            public Task<string> ShowWindowDialogAsync(Window owner)
            {
                Window window = new()
                {
                    Title = @params.ContentTitle,
                    SizeToContent = SizeToContent.WidthAndHeight,
                    CanResize = false,
                    WindowStartupLocation = @params.WindowStartupLocation,
                };

                StackPanel buttons = new() { Orientation = Orientation.Horizontal, Spacing = 10, HorizontalAlignment = HorizontalAlignment.Right };
                foreach (ButtonDefinition definition in @params.ButtonDefinitions)
                {
                    Button button = new() { Content = definition.Name, MinWidth = 70, HorizontalContentAlignment = HorizontalAlignment.Center };
                    button.Click += (_, _) => window.Close(definition.Name);
                    buttons.Children.Add(button);
                }

                window.Content = new StackPanel
                {
                    Margin = new global::Avalonia.Thickness(15),
                    Spacing = 15,
                    Children =
                    {
                        new TextBlock
                        {
                            // The icon appears as a text mark before the message in this stub,
                            // unlike MsBox.Avalonia, which shows an icon image.
                            Text = (@params.Icon == Icon.None ? "" : IconMark(@params.Icon) + "  ") + @params.ContentMessage,
                            TextWrapping = TextWrapping.Wrap,
                            MaxWidth = 450,
                        },
                        buttons,
                    },
                };

                return window.ShowDialog<string>(owner);
            }

            private static string IconMark(Icon icon) => icon switch
            {
                Icon.Info => "(i)",
                Icon.Error => "(!)",
                _ => "(?)",
            };
        }
    }
}
