/*
 * Checks what the main window shows for the model, along with the converters, dialogs and update
 * lookup behind it. The UI tests start the program with a prepared tree, select nodes through the
 * view model, and read the texts that the visual tree holds after a layout pass. The update
 * checker test serves a small JSON list from a local HttpListener and expects an empty string, not
 * an exception, on each failure path.
 */
using System.Globalization;
using System.Net;
using System.Text;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using FendeNor;
using FendeNor.Converters;
using FendeNor.Models.Nodes;
using FendeNor.ViewModels;
using FendeNor.Views.Pages;
using Point;

namespace PointOpcUaServer.Tests;

public class ViewsTests
{
    /// <summary>
    /// Collects the non-empty text of every TextBlock under the control, in visual-tree order.
    /// </summary>
    private static List<string> Texts(Control control) =>
        [.. control.GetVisualDescendants().OfType<TextBlock>().Select(item => item.Text).Where(item => !string.IsNullOrEmpty(item))];

    [AvaloniaFact]
    public void Description_ShowsTheSelectedNodesOwnView()
    {
        // The port path is never opened; it only has to appear in the channel's view.
        RootFolderNode root = Trees.PiChannel("/dev/ttyUSB3", "Parity");
        var channel = (CommunicationChannelNode)root.Children[0];
        channel.Parity = System.IO.Ports.Parity.Odd;
        var window = MainWindowTests.StartProgram(root);
        var viewModel = (MainWindowViewModel)window.DataContext;
        // Taken again from the view model, whose nodes are the ones the window binds.
        root = (RootFolderNode)viewModel.Nodes[0];
        // The description pane is the content control that uses the window's node template
        // selector.
        ContentControl description = window.GetVisualDescendants().OfType<ContentControl>()
            .First(item => item.ContentTemplate == window.Resources["NodeViewDataTemplateSelector"]);

        List<string> Show(ServerNode node)
        {
            viewModel.SelectedNode = node;
            // The layout pass builds the newly selected template before its texts are read.
            window.UpdateLayout();
            return Texts(description);
        }

        Assert.Equal(["Выберите один из элементов OPC UA сервера."], Show(null));
        Assert.Contains("Корневая папка", Show(root));
        // Superset, because the view shows labels besides these values.
        Assert.Superset(new HashSet<string> { "Канал связи", "root/Channel1", "/dev/ttyUSB3", "9600", "Нечет", "1", "300" }, Show(root.Children[0]).ToHashSet());
        Assert.Superset(new HashSet<string> { "Устройство", "root/Channel1/Pi", "ПИ-001М", "1" }, Show(root.Children[0].Children[0]).ToHashSet());
        // 35 is the Parity register, and 5 is the polling period that Trees sets.
        Assert.Superset(new HashSet<string> { "Параметр", "Четность", "root/Channel1/Pi/Parity", "35", "5" }, Show(root.FindChildren<ParameterNode>(true)[0]).ToHashSet());
    }

    [AvaloniaFact]
    public void ParametersGrid_FiltersByTheStartOfTheNameAndClears()
    {
        var window = MainWindowTests.StartProgram(Trees.PiChannel("/dev/null", "TemperatureTenths", "DeviceAddress", "TemperatureHundreds"));
        var viewModel = (MainWindowViewModel)window.DataContext;
        viewModel.SelectedNode = viewModel.Nodes[0];
        // The second tab holds the parameters grid.
        window.GetVisualDescendants().OfType<TabControl>().Single().SelectedIndex = 1;
        window.UpdateLayout();
        DataGrid grid = window.GetVisualDescendants().OfType<DataGrid>().Single();
        IEnumerable<string> Rows() => grid.ItemsSource.Cast<ParameterNode>().Select(item => item.DisplayName);

        Assert.Equal(3, Rows().Count());
        // A lower-case prefix matches names that start with it in either case: both temperatures
        // match, but not the device address.
        viewModel.SelectedNodeParametersSearchFilter = "темп";
        viewModel.SearchParametersCommand.Execute(null);
        Assert.Equal(["Температура (0.1)", "Температура (0.01)"], Rows());

        viewModel.ClearSearchParametersResultCommand.Execute(null);
        Assert.Equal(3, Rows().Count());
        // Clearing sets the filter to null and restores all three rows.
        Assert.Null(viewModel.SelectedNodeParametersSearchFilter);
    }

    [AvaloniaFact]
    public async Task About_ShowsNameAndVersionAndCloses()
    {
        var window = MainWindowTests.StartProgram();
        var viewModel = (MainWindowViewModel)window.DataContext;

        viewModel.ShowAboutFormCommand.Execute(null);
        AboutViewModel about = await Ui.Dialog<AboutViewModel>(window);
        // The about dialog is the only owned window.
        Window dialog = window.OwnedWindows.Single();
        Assert.Equal("О программе", dialog.Title);
        Assert.Contains("CytaVo", Texts(dialog.GetVisualDescendants().OfType<AboutView>().Single()));

        about.CloseCommand.Execute(null);
        // Closing through the view model removes the dialog from the window's owned windows.
        await Ui.Until(() => window.OwnedWindows.Count == 0);
    }

    [Fact]
    public async Task UpdateChecker_ReadsTheVersionOfTheNamedApplication()
    {
        using HttpListener listener = new();
        // Picks a random port in 20000–40000; Start throws if that port is taken.
        string prefix = $"http://127.0.0.1:{Random.Shared.Next(20000, 40000)}/";
        listener.Prefixes.Add(prefix);
        listener.Start();
        string body = "[{\"name\":\"Other\",\"version\":\"9.9\"},{\"name\":\"CytaVo\",\"version\":\"1.2.3.4\"}]";
        // Serves each request until the listener stops. /missing gets 404 and /broken gets 500,
        // both with an HTML body; any other path gets 200 with the JSON list.
        _ = Task.Run(async () =>
        {
            while (listener.IsListening)
            {
                HttpListenerContext context = await listener.GetContextAsync();
                context.Response.StatusCode = context.Request.Url!.AbsolutePath switch
                {
                    "/missing" => 404,
                    "/broken" => 500,
                    _ => 200,
                };
                byte[] bytes = Encoding.UTF8.GetBytes(context.Response.StatusCode == 200 ? body : "<html/>");
                await context.Response.OutputStream.WriteAsync(bytes);
                context.Response.Close();
            }
        });

        // The checker takes the entry whose name matches and skips Other.
        Assert.Equal("1.2.3.4", await new UpdateChecker(prefix + "apps.json").GetLastVersion("CytaVo"));
        // An unknown name, an error status and an empty URL all give an empty string.
        Assert.Equal("", await new UpdateChecker(prefix + "apps.json").GetLastVersion("Unknown"));
        Assert.Equal("", await new UpdateChecker(prefix + "missing").GetLastVersion("CytaVo"));
        Assert.Equal("", await new UpdateChecker(prefix + "broken").GetLastVersion("CytaVo"));
        Assert.Equal("", await new UpdateChecker("").GetLastVersion("CytaVo"));
        listener.Stop();
    }

    [Fact]
    public void Converters_NameStatusesTypesRangesAndCounts()
    {
        CultureInfo culture = CultureInfo.InvariantCulture;
        ServerRunningStatusToTextConverter status = new();
        // The three statuses map to their texts in enum order.
        Assert.Equal(["Не запущен", "Выполняется...", "Запущен"],
            Enum.GetValues<ServerRunningStatus>().Select(item => status.Convert(item, typeof(string), null, culture)));
        // A string that only spells a status is not converted, and DoNothing leaves the binding as
        // it is.
        Assert.Equal(BindingOperations.DoNothing, status.Convert("Running", typeof(string), null, culture));

        IsValueGreaterThanConverter greater = new();
        // The parameter is the threshold as text: 2 > 1 is true, 1 > 1 is false.
        Assert.Equal(true, greater.Convert(2, typeof(bool), "1", culture));
        Assert.Equal(false, greater.Convert(1, typeof(bool), "1", culture));
        Assert.Equal(BindingOperations.DoNothing, greater.Convert(null, typeof(bool), "1", culture));

        GetNodesPathConverter path = new();
        // An empty path shows as a new file; any other path is shown as it is.
        Assert.Equal(new object[] { "Новый файл", "/tmp/tree.json" }, new[] { "", "/tmp/tree.json" }.Select(item => path.Convert(item, typeof(string), null, culture)));

        ParameterNode address = FendeNor.Configurations.Pi001M_Configuration.GetParameterFromId("DeviceAddress");
        ParameterNode parity = FendeNor.Configurations.Pi001M_Configuration.GetParameterFromId("Parity");
        GetParameterTypeConverter type = new();
        Assert.Equal("Rs485Parity", type.Convert(parity, typeof(string), null, culture));
        // A node that is not a parameter gives DoNothing.
        Assert.Equal(BindingOperations.DoNothing, type.Convert(new RootFolderNode(), typeof(string), null, culture));

        GetParameterRangeConverter range = new();
        Assert.Equal("1..247", range.Convert(address, typeof(string), null, culture));
        // An enum parameter has no numeric range and shows a dash.
        Assert.Equal("-", range.Convert(parity, typeof(string), null, culture));
        Assert.Equal(BindingOperations.DoNothing, range.Convert(null, typeof(string), null, culture));
    }
}
