/*
 * Builds, in code, the main window's parameters panel: a search bar above a data grid listing the
 * selected node's parameters. Window-level bindings use the window as their source and the path
 * "DataContext.", so they reach the view model even inside rows, whose own DataContext is the row
 * item. Each row's background comes from a multi-value converter fed by server status and the
 * row's status and value. The range, value, status and timestamp columns are visible only while
 * the server is running. Converters, icons and the base row theme are looked up by resource key
 * when the method runs.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Avalonia.Styling;
using FendeNor.ViewModels;

namespace FendeNor.Views;

public partial class MainWindow : Window
{
    /// <summary>
    /// Creates a new control tree on every call; nothing is cached or reused.
    /// </summary>
    private Control BuildParametersView()
    {
        // Setting Source to the window skips the target control's own DataContext, which matters
        // inside grid rows where that context is the row item rather than the view model.
        Binding WindowBinding(string path) => new Binding("DataContext." + path) { Source = this };

        // Compares RunningStatus against ServerRunningStatus.Running through the converter
        // parameter. A new binding is returned each time because a binding instance is applied to
        // one column.
        Binding ServerRunningBinding() => new Binding("DataContext.RunningStatus")
        {
            Source = this,
            Converter = (IValueConverter?)this.FindResource("CheckServerRunningStatusConverter"),
            ConverterParameter = ServerRunningStatus.Running
        };

        var root = new DockPanel();

        var searchPanel = new DockPanel { Margin = new Thickness(0, 0, 0, 5) };
        // Docking is set on the child before it is added, so the search bar sits at the top of the
        // panel.
        DockPanel.SetDock(searchPanel, Dock.Top);
        root.Children.Add(searchPanel);

        var searchBox = new TextBox
        {
            Width = 300,
            Margin = new Thickness(0, 0, 5, 0),
            Watermark = "Поиск по отображаемому имени...",
            BorderBrush = new ImmutableSolidColorBrush(Colors.Gray)
        };
        // Text binds two-way by default, so typing updates the filter property directly, while the
        // search itself runs only through the command below.
        searchBox.Bind(TextBox.TextProperty, WindowBinding("SelectedNodeParametersSearchFilter"));
        searchPanel.Children.Add(searchBox);

        var searchButton = new Button
        {
            Margin = new Thickness(0, 0, 5, 0),
            Content = new PathIcon
            {
                Data = (Geometry?)this.FindResource("Icon_search"),
                Width = 20,
                Height = 20
            }
        };
        ToolTip.SetTip(searchButton, "Найти");
        searchButton.Bind(Button.CommandProperty, WindowBinding("SearchParametersCommand"));
        searchPanel.Children.Add(searchButton);

        var clearButton = new Button
        {
            Content = new PathIcon
            {
                Data = (Geometry?)this.FindResource("Icon_cancel"),
                Width = 20,
                Height = 20
            }
        };
        ToolTip.SetTip(clearButton, "Очистить результаты поиска");
        clearButton.Bind(Button.CommandProperty, WindowBinding("ClearSearchParametersResultCommand"));
        searchPanel.Children.Add(clearButton);

        // Column sorting is off, so rows appear in the order of the bound collection.
        var grid = new DataGrid
        {
            CanUserSortColumns = false,
            CanUserResizeColumns = true,
            GridLinesVisibility = DataGridGridLinesVisibility.All,
            BorderThickness = new Thickness(1, 1, 0, 0),
            BorderBrush = new ImmutableSolidColorBrush(Colors.Gray)
        };
        DockPanel.SetDock(grid, Dock.Top);
        grid.Bind(DataGrid.ItemsSourceProperty, WindowBinding("SelectedNodeParameters"));

        grid.Styles.Add(new Style(x => x.OfType<DataGridColumnHeader>())
        {
            Setters =
            {
                new Setter(TemplatedControl.ForegroundProperty, new ImmutableSolidColorBrush(Colors.Black)),
                new Setter(TemplatedControl.BackgroundProperty, new ImmutableSolidColorBrush(Colors.LightBlue))
            }
        });
        // This style reaches every TextBlock inside the grid, including header and cell text, so
        // long names wrap rather than widen columns.
        grid.Styles.Add(new Style(x => x.OfType<TextBlock>())
        {
            Setters =
            {
                new Setter(TextBlock.TextWrappingProperty, TextWrapping.Wrap),
                new Setter(Layoutable.MarginProperty, new Thickness(5))
            }
        });

        // WindowBinding resolves against the view model, while "Status" and "ValueObject" resolve
        // against the row's item. The converter receives the three values in this order.
        var rowBackground = new MultiBinding
        {
            Converter = (IMultiValueConverter?)this.FindResource("GetColorBasedOnParameterNodeConverter"),
            Bindings =
            {
                WindowBinding("RunningStatus"),
                new Binding("Status"),
                new Binding("ValueObject")
            }
        };
        // BasedOn keeps the default row theme and template; only Background is replaced.
        grid.RowTheme = new ControlTheme(typeof(DataGridRow))
        {
            BasedOn = (ControlTheme?)this.FindResource(typeof(DataGridRow)),
            Setters =
            {
                new Setter(TemplatedControl.BackgroundProperty, rowBackground)
            }
        };

        grid.Columns.Add(new DataGridTextColumn
        {
            Header = "Отображаемое имя",
            IsReadOnly = true,
            Binding = new Binding("DisplayName"),
            MinWidth = 170,
            Width = new DataGridLength(200)
        });

        grid.Columns.Add(new DataGridTextColumn
        {
            Header = "Полное имя",
            IsReadOnly = true,
            Binding = new Binding("BrowseName"),
            MinWidth = 250,
            Width = new DataGridLength(350)
        });

        // The "." path hands the whole parameter item to the converter rather than one property.
        grid.Columns.Add(new DataGridTextColumn
        {
            Header = "Тип данных",
            Binding = new Binding(".")
            {
                Converter = (IValueConverter?)this.FindResource("GetParameterTypeConverter")
            },
            IsReadOnly = true,
            MinWidth = 100
        });

        var rangeColumn = new DataGridTextColumn
        {
            Header = "Диапазон",
            Binding = new Binding(".")
            {
                Converter = (IValueConverter?)this.FindResource("GetParameterRangeConverter")
            },
            MinWidth = 100
        };
        rangeColumn.Bind(DataGridColumn.IsVisibleProperty, ServerRunningBinding());
        grid.Columns.Add(rangeColumn);

        var valueColumn = new DataGridTemplateColumn
        {
            Header = "Значение",
            IsReadOnly = true,
            MinWidth = 150,
            MaxWidth = 400,
            CellTemplate = new FuncDataTemplate<object>((_, _) => BuildWriteItemTemplate())
        };
        valueColumn.Bind(DataGridColumn.IsVisibleProperty, ServerRunningBinding());
        grid.Columns.Add(valueColumn);

        var statusColumn = new DataGridTextColumn
        {
            Header = "Статус",
            Binding = new Binding("Status"),
            IsReadOnly = true,
            MinWidth = 150
        };
        statusColumn.Bind(DataGridColumn.IsVisibleProperty, ServerRunningBinding());
        grid.Columns.Add(statusColumn);

        var timestampColumn = new DataGridTextColumn
        {
            Header = "Временная метка",
            Binding = new Binding("Timestamp"),
            IsReadOnly = true,
            MinWidth = 100
        };
        timestampColumn.Bind(DataGridColumn.IsVisibleProperty, ServerRunningBinding());
        grid.Columns.Add(timestampColumn);

        // As the last child of a DockPanel, whose LastChildFill is true by default, the grid fills
        // the space left below the search bar.
        root.Children.Add(grid);

        return root;
    }
}
