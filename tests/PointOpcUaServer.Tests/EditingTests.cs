/*
 * Drives the editor through its main window. A tree of channel, device group, device, parameters,
 * folders and configuration is built, edited, moved and deleted through tree context menus and
 * their dialogs. Each menu item is checked against its command and parameter. The file menu's
 * save, open, new and exit paths run against a temporary folder, a saved tree is compared with its
 * reloaded copy, and the dialogs' lists and validation messages are checked. Most tests begin with
 * MainWindowTests.StartProgram, which deletes the remembered configuration path before opening the
 * window.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Platform.Storage;
using Avalonia.VisualTree;
using FendeNor;
using FendeNor.Models;
using FendeNor.Models.Nodes;
using FendeNor.ViewModels;
using FendeNor.ViewModels.NodeMakingViewModels;
using Point;

namespace PointOpcUaServer.Tests;

public class EditingTests
{
    /// <summary>
    /// Headers of the two move items. They appear in several expected menus, and the enabled check
    /// leaves them out because whether they are enabled depends on the node's position among its
    /// siblings.
    /// </summary>
    private static readonly string[] _moves = ["Переместить вверх", "Переместить вниз"];

    /// <summary>
    /// Each step finds a new node by its child index, so the order of additions matters: the device
    /// is channel.Children[1] because the group was added before it.
    /// </summary>
    [AvaloniaFact]
    public async Task TreeMenus_BuildEditMoveAndDeleteNodesThroughTheirDialogs()
    {
        Window window = MainWindowTests.StartProgram();
        var viewModel = (MainWindowViewModel)window.DataContext;
        RootFolderNode root = (RootFolderNode)viewModel.Nodes[0];

        // A new configuration's root offers only one item, adding a channel; it has no edit,
        // delete or move items.
        Assert.Equal(["Добавить канал связи"], TreeMenus.Open(window, root).Select(item => (string)item.Header));
        TreeMenus.Click(window, root, "Добавить канал связи");
        var channelMaking = await Ui.Dialog<CommunicationChannelMakingViewModel>(window);
        channelMaking.SymbolicName = "Line1";
        channelMaking.DisplayName = "Линия 1";
        channelMaking.SelectedBaudRating = 19200;
        // The dialog's fields are set first; SetCommand then applies them to the tree.
        channelMaking.SetCommand.Execute(null);
        await Ui.Until(() => root.Children.Count == 1);
        var channel = Assert.IsType<CommunicationChannelNode>(root.Children[0]);
        Assert.Equal(("Line1", 19200), (channel.SymbolicName, channel.BaudRating));
        // The title suffix marks the configuration as changed once the first channel is in it.
        Assert.EndsWith("Конфигурация изменена*", window.Title);

        TreeMenus.Click(window, channel, "Добавить группу устройств");
        (await Ui.Dialog<FolderMakingViewModel>(window)).SetCommand.Execute(null);
        await Ui.Until(() => channel.Children.Count == 1);
        var group = Assert.IsType<DevicesFolderNode>(channel.Children[0]);

        TreeMenus.Click(window, channel, "Добавить устройство");
        var deviceMaking = await Ui.Dialog<DeviceMakingViewModel>(window);
        deviceMaking.DeviceType = DeviceType.Pi001M;
        (deviceMaking.SlaveIdString, deviceMaking.ErrorCountInput, deviceMaking.DelayAfterErrorInSecondsInput) = ("5", "4", "3");
        deviceMaking.SetCommand.Execute(null);
        await Ui.Until(() => channel.Children.Count == 2);
        var device = Assert.IsType<DeviceNode>(channel.Children[1]);
        Assert.Equal(((byte)5, 4u, 3u), (device.SlaveId, device.ErrorCount, device.DelayAfterErrorInSeconds));

        TreeMenus.Click(window, group, "Добавить устройство");
        var groupDeviceMaking = await Ui.Dialog<DeviceMakingViewModel>(window);
        groupDeviceMaking.DeviceType = DeviceType.BaseStation_R1_D;
        groupDeviceMaking.SetCommand.Execute(null);
        await Ui.Until(() => group.Children.Count == 1);

        TreeMenus.Click(window, device, "Добавить параметр");
        var parameterMaking = await Ui.Dialog<ParameterMakingViewModel>(window);
        // Choosing the folder at index 1 selects which parameter list applies, and the "Parity"
        // entry is then picked from that list by its Id.
        parameterMaking.SelectedParametersFoldersName = parameterMaking.ParametersFoldersNames[1];
        parameterMaking.SelectedParameterName = parameterMaking.ParametersNames.Single(item => item.Id == "Parity");
        parameterMaking.PollingTimeInSecondsInput = "15";
        (parameterMaking.SymbolicName, parameterMaking.DisplayName, parameterMaking.Description) = ("PortParity", "Чётность", "Порт");
        parameterMaking.SetCommand.Execute(null);
        await Ui.Until(() => device.Children.Count == 1);
        // The Parity parameter is created as a ParameterNode<Rs485Parity>, and the polling time
        // text "15" becomes the int 15.
        var parity = Assert.IsType<ParameterNode<Rs485Parity>>(device.Children[0]);
        Assert.Equal((15, "PortParity", "Чётность", "Порт"), (parity.PollingTimeInSeconds, parity.SymbolicName, parity.DisplayName, parity.Description));

        // A second parameter with the same Id is accepted when its names differ. It is deleted
        // again after the "Да" answer, so PortParity stays the device's only parameter.
        TreeMenus.Click(window, device, "Добавить параметр");
        var secondMaking = await Ui.Dialog<ParameterMakingViewModel>(window);
        secondMaking.SelectedParametersFoldersName = secondMaking.ParametersFoldersNames[1];
        secondMaking.SelectedParameterName = secondMaking.ParametersNames.Single(item => item.Id == "Parity");
        (secondMaking.SymbolicName, secondMaking.DisplayName) = ("ParityB", "Чётность B");
        secondMaking.SetCommand.Execute(null);
        await Ui.Until(() => device.Children.Count == 2);
        Assert.Equal([("PortParity", "Чётность"), ("ParityB", "Чётность B")], device.Children.Select(item => (item.SymbolicName, item.DisplayName)));
        TreeMenus.Click(window, device.Children[1], "Удалить");
        await Ui.Answer(window, "Да");

        TreeMenus.Click(window, device, "Добавить группу параметров");
        (await Ui.Dialog<ParametersFolderMakingViewModel>(window)).SetCommand.Execute(null);
        TreeMenus.Click(window, device, "Добавить пользовательскую группу параметров");
        (await Ui.Dialog<FolderMakingViewModel>(window)).SetCommand.Execute(null);
        TreeMenus.Click(window, device, "Добавить конфигурацию");
        (await Ui.Dialog<ConfigurationMakingViewModel>(window)).SetCommand.Execute(null);
        // The wait stops at four children: PortParity, then the three nodes added above in order,
        // each under its default symbolic name.
        await Ui.Until(() => device.Children.Count == 4);
        Assert.Equal(["PortParity", "TemperatureFolder", "NewParametersGroup", "Pi001M_Configuration"],
            device.Children.Select(item => item.SymbolicName));
        // The configuration node is added with three children of its own.
        Assert.Equal(3, device.Children[3].Children.Count);

        var ownGroup = (ParametersFolderNode)device.Children[2];
        TreeMenus.Click(window, ownGroup, "Добавить параметр");
        (await Ui.Dialog<ParameterMakingViewModel>(window)).SetCommand.Execute(null);
        await Ui.Until(() => ownGroup.Children.Count == 1);
        // A parameter added to a user group without choosing anything defaults to the
        // TemperatureTenths entry.
        Assert.Equal("TemperatureTenths", ((ParameterNode)ownGroup.Children[0]).Id);

        TreeMenus.Click(window, parity, "Редактировать");
        var parityEditing = await Ui.Dialog<ParameterMakingViewModel>(window);
        // Editing opens the same dialog with NodeToEdit pointing at the existing node, so
        // SetCommand changes that node in place instead of adding another one.
        Assert.Same(parity, parityEditing.NodeToEdit);
        parityEditing.DisplayName = "Чётность порта";
        parityEditing.SetCommand.Execute(null);
        await Ui.Until(() => parity.DisplayName == "Чётность порта");

        // A name is unique among siblings: the device may take its parameter's names, not its group's.
        TreeMenus.Click(window, device, "Редактировать");
        var deviceEditing = await Ui.Dialog<DeviceMakingViewModel>(window);
        (deviceEditing.SymbolicName, deviceEditing.DisplayName) = ("PortParity", "Чётность порта");
        Assert.False(deviceEditing.HasErrors);
        deviceEditing.SetCommand.Execute(null);
        await Ui.Until(() => device.SymbolicName == "PortParity");
        // BrowseName joins the symbolic names from root down with '/', so renaming the device also
        // changes its child's browse name to root/Line1/PortParity/PortParity.
        Assert.Equal(("Чётность порта", "root/Line1/PortParity/PortParity"), (device.DisplayName, parity.BrowseName));
        // The node setters throw ArgumentException on a sibling's name, so the rule holds even
        // outside the dialog.
        Assert.Throws<ArgumentException>(() => device.SymbolicName = group.SymbolicName);
        Assert.Throws<ArgumentException>(() => device.DisplayName = group.DisplayName);

        // Parity is the device's first child, so its move-up item is disabled; moving it down
        // swaps it with TemperatureFolder and puts it at index 1.
        Assert.False(TreeMenus.Open(window, parity).Single(item => (string)item.Header == _moves[0]).IsEffectivelyEnabled);
        TreeMenus.Click(window, parity, "Переместить вниз");
        Assert.Same(parity, device.Children[1]);

        TreeMenus.Click(window, ownGroup, "Удалить");
        // Answering "Нет" to the delete question keeps the node; only the second request, answered
        // "Да", removes it.
        Assert.Contains("Вы действительно хотите удалить элемент?", await Ui.Answer(window, "Нет"));
        TreeMenus.Click(window, ownGroup, "Удалить");
        await Ui.Answer(window, "Да");
        Assert.DoesNotContain(ownGroup, device.Children);
    }

    /// <summary>
    /// The tree is built in code, saved, and opened again by StartProgram, so root and device are
    /// read back from the view model and do not refer to the objects built here.
    /// </summary>
    [AvaloniaFact]
    public void TreeMenus_JoinEveryItemToItsCommandWhileTheServerIsStopped()
    {
        RootFolderNode root = Trees.PiChannel("/dev/null", "Parity", "DeviceAddress");
        var device = (DeviceNode)root.Children[0].Children[0];
        var group = new DevicesFolderNode(null) { SymbolicName = "Group", DisplayName = "Группа" };
        // The group goes in after the device, so it becomes channel.Children[1] in the expected
        // list.
        root.Children[0].Children.Add(group);
        // The device's configuration is appended, and the expected list addresses it as
        // device.Children[2].
        device.Children.Add(device.GetConfiguration());
        Window window = MainWindowTests.StartProgram(root);
        root = (RootFolderNode)((MainWindowViewModel)window.DataContext).Nodes[0];
        var channel = root.Children[0];
        device = (DeviceNode)channel.Children[0];

        // Visible headers expected for each node, in menu order: the root has no edit, delete or
        // move items, and a channel has no move items.
        var expected = new (ServerNode Node, string[] Items)[]
        {
            (root, ["Добавить канал связи"]),
            (channel, ["Добавить устройство", "Добавить группу устройств", "Редактировать", "Удалить"]),
            (channel.Children[1], ["Добавить устройство", "Редактировать", "Удалить", .. _moves]),
            (device, ["Добавить параметр", "Добавить группу параметров", "Добавить пользовательскую группу параметров",
                "Добавить конфигурацию", "Редактировать", "Удалить", .. _moves]),
            (device.Children[2], ["Добавить параметр", "Редактировать", "Удалить", .. _moves]),
            (device.Children[0], ["Редактировать", "Удалить", .. _moves]),
        };

        foreach (var (node, items) in expected)
        {
            List<MenuItem> menu = TreeMenus.Open(window, node);
            // Only visible items are compared, while the checks below cover every item, hidden
            // ones included.
            Assert.Equal(items, menu.Where(item => item.IsVisible).Select(item => (string)item.Header));
            Assert.All(menu, item => Assert.NotNull(item.Command));
            // Every item carries its own node as the command parameter, so one command can serve
            // any node of the tree.
            Assert.All(menu, item => Assert.Same(node, item.CommandParameter));
            // While the server is stopped, every item except the move items must be enabled.
            Assert.All(menu.Where(item => !_moves.Contains((string)item.Header)), item => Assert.True(item.IsEffectivelyEnabled));
        }
    }

    /// <summary>
    /// Serves one path to both the open and the save selector. Path can be set, so a test can point
    /// later commands at another file.
    /// </summary>
    private sealed class FileSelector(string path) : IFileSelector, ISaveFileSelector
    {
        public string Path { get; set; } = path;
        public Task<string> SelectFileAsync() => Task.FromResult(Path);
        public async Task<IStorageFile> GetFileToSaveAsync() => await StorageProviderFile(Path);

        private static async Task<IStorageFile> StorageProviderFile(string path)
        {
            // The file is written empty first, so TryGetFileFromPathAsync is given a path that
            // exists; the new Window serves only to reach a TopLevel and its StorageProvider.
            File.WriteAllText(path, "");
            return await TopLevel.GetTopLevel(new Window())!.StorageProvider.TryGetFileFromPathAsync(path);
        }
    }

    [AvaloniaFact]
    public async Task FileMenu_SavesOpensAndAsksBeforeLosingChanges()
    {
        Window window = MainWindowTests.StartProgram();
        string folder = Directory.CreateTempSubdirectory("cytavo-files-").FullName;
        FileSelector files = new(Path.Combine(folder, "saved.json"));
        // The window gets a fresh view model built with FileSelector, so the file commands use the
        // test's paths without showing a picker.
        MainWindowViewModel viewModel = new(new WindowService(window), files, files,
            new Avalonia.Controls.Notifications.WindowNotificationManager(window));
        window.DataContext = viewModel;

        viewModel.Nodes[0].Children.Add(new CommunicationChannelNode(null) { SymbolicName = "Line1", DisplayName = "Линия 1" });
        await viewModel.SaveConfigurationCommand.ExecuteAsync(null);
        Assert.Equal(files.Path, viewModel.NodesConfigurationSettings.NodesConfigurationPath);
        Assert.Contains("Line1", File.ReadAllText(files.Path));
        // After saving, the path is recorded in the settings and also appears in a read-only
        // TextBox.
        Assert.Equal(files.Path, window.GetVisualDescendants().OfType<TextBox>().Single(item => item.IsReadOnly && item.Text == files.Path).Text);

        string broken = Path.Combine(folder, "broken.json");
        // Truncated JSON, which cannot be loaded.
        File.WriteAllText(broken, "{ \"Type\": \"RootFolderNode\", ");
        files.Path = broken;
        // The command is not awaited, because it does not finish until its error message is
        // answered, and the next line gives that answer.
        _ = viewModel.OpenConfigurationCommand.ExecuteAsync(null);
        Assert.Contains("Не удалось загрузить файл конфигурации.", await Ui.Answer(window, "Ок"));

        files.Path = Path.Combine(folder, "saved.json");
        await viewModel.OpenConfigurationCommand.ExecuteAsync(null);
        Assert.Equal("Line1", viewModel.Nodes[0].Children[0].SymbolicName);
        // Opening the good file restores Line1 and clears the changed flag.
        Assert.False(viewModel.ConfigurationChanged);

        // Moving the only channel down is enough to make the next command ask whether to save.
        viewModel.MoveDownNodeCommand.Execute(viewModel.Nodes[0].Children[0]);
        // The command is started without awaiting it; it finishes only after the save question is
        // answered "Нет", which throws the changes away and leaves an empty root.
        Task creating = viewModel.CreateNewConfigurationCommand.ExecuteAsync(null);
        Assert.Contains("Конфигурация не сохранена. Сохранить?", await Ui.Answer(window, "Нет"));
        await creating;
        Assert.Empty(viewModel.Nodes[0].Children);

        bool closed = false;
        window.Closed += (_, _) => closed = true;
        viewModel.ExitCommand.Execute(null);
        Assert.Contains("Конфигурация не сохранена. Сохранить?", await Ui.Answer(window, "Нет"));
        await Ui.Until(() => closed);
        // Exit asks the same question, and "Нет" closes the window without saving, so the file
        // still holds only Line1, as saved earlier.
        Assert.Equal(["Line1"], new NodesConfigurationSettings().GetConfiguration(files.Path).Children.Select(item => item.SymbolicName));
    }

    /// <summary>
    /// A plain Fact with no window: a tree with a channel, a device group, devices of several types
    /// and their configurations is saved to a temporary file and read back.
    /// </summary>
    [Fact]
    public void Json_KeepsATreeWithEveryNodeType()
    {
        RootFolderNode root = Trees.PiChannel("/dev/ttyUSB0", "Parity");
        var channel = (CommunicationChannelNode)root.Children[0];
        (channel.BaudRating, channel.Parity, channel.StopBits, channel.ReadTimeoutInMs) = (19200, System.IO.Ports.Parity.Even, System.IO.Ports.StopBits.Two, 700);
        var pi = (DeviceNode)channel.Children[0];
        ((ParameterNode)pi.Children[0]).ReadOneTime = true;
        pi.Children.Add(pi.GetConfiguration());
        var group = new DevicesFolderNode(null) { SymbolicName = "Group", DisplayName = "Группа", Description = "Склад" };
        channel.Children.Add(group);
        foreach (DeviceType type in new[] { DeviceType.BaseStation_R1_D, DeviceType.BaseStation_R1_D_1_27v })
        {
            var station = new DeviceNode(null, type) { SymbolicName = type.ToString(), DisplayName = type.ToString(), SlaveId = 9, InWork = false };
            station.Children.Add(station.GetConfiguration());
            group.Children.Add(station);
        }
        string path = Path.Combine(Directory.CreateTempSubdirectory("cytavo-json-").FullName, "tree.json");

        NodesConfigurationSettings settings = new();
        settings.SaveConfiguration(root, path);
        RootFolderNode loaded = settings.GetConfiguration(path);

        // Flattens a tree depth-first into one line per node, holding its type, names, InWork and
        // the fields of its kind; comparing the two sequences checks values, structure and child
        // order together.
        static IEnumerable<string> Describe(ServerNode node) =>
            new[] { $"{node.GetType().Name}|{node.BrowseName}|{node.DisplayName}|{node.Description}|{node.InWork}" + node switch
            {
                CommunicationChannelNode c => $"|{c.ComPort}|{c.BaudRating}|{c.Parity}|{c.StopBits}|{c.ReadTimeoutInMs}|{c.WriteTimeoutInMs}",
                DeviceNode d => $"|{d.DeviceType}|{d.SlaveId}|{d.ErrorCount}|{d.DelayAfterErrorInSeconds}",
                ParameterNode p => $"|{p.Id}|{p.AddressStart}|{p.ReadOneTime}|{p.PollingTimeInSeconds}",
                _ => "",
            } }.Concat(node.Children.SelectMany(Describe));

        Assert.Equal(Describe(root), Describe(loaded));
        // More than 100 lines shows that the configurations add many nodes, so the comparison
        // covers more than the nodes built by hand.
        Assert.True(Describe(root).Count() > 100);
        // Saving and loading record the file path in the settings.
        Assert.Equal(path, settings.NodesConfigurationPath);
    }

    /// <summary>
    /// For each DeviceType a fresh device is placed under a channel; the channel is built only to
    /// act as the device's parent.
    /// </summary>
    [AvaloniaFact]
    public void DeviceDialogs_OfferTheListsOfEachDeviceType()
    {
        Window window = MainWindowTests.StartProgram();
        WindowService windowService = new(window);
        foreach (DeviceType type in Enum.GetValues<DeviceType>())
        {
            var device = new DeviceNode(null, type) { SymbolicName = "Device", DisplayName = "Устройство" };
            new CommunicationChannelNode(null) { SymbolicName = "Line", DisplayName = "Линия" }.Children.Add(device);

            var configuration = new ConfigurationMakingViewModel(windowService, device);
            // Pi001M must show "ПИ-001М" in its configuration name, and every other type must show
            // "R1-Д".
            Assert.Contains(type == DeviceType.Pi001M ? "ПИ-001М" : "R1-Д", configuration.DisplayName);

            var folders = new ParametersFolderMakingViewModel(windowService, device);
            Assert.Equal(device.GetParametersFoldersNames().Count, folders.ParametersFoldersNames.Count);
            folders.SelectedParametersFoldersName = folders.ParametersFoldersNames[^1];
            // The last folder offered is expected to hold at least one parameter.
            Assert.NotEmpty(folders.GetParametersFolder().Children);

            var parameters = new ParameterMakingViewModel(windowService, device);
            parameters.SelectedParametersFoldersName = parameters.ParametersFoldersNames[1];
            // The parameter list follows the chosen folder: its display names equal the first
            // items of the device's own list for that folder Id.
            Assert.Equal(device.GetParametersNames(parameters.ParametersFoldersNames[1].Id).Select(item => item.Item1),
                parameters.ParametersNames.Select(item => item.DisplayName));
            // The first parameter of the list starts out selected, and it belongs to the device's
            // type.
            Assert.Equal(parameters.ParametersNames[0].Id, parameters.SelectedParameter.Id);
            Assert.Equal(type, parameters.SelectedParameter.DeviceType);
        }
    }

    [AvaloniaFact]
    public void Dialogs_ValidateWhatIsTyped()
    {
        Window window = MainWindowTests.StartProgram();
        WindowService windowService = new(window);
        RootFolderNode root = Trees.PiChannel("/dev/null", "Parity");
        var channel = (CommunicationChannelNode)root.Children[0];
        var device = (DeviceNode)channel.Children[0];

        // Joins a property's messages with "; ", so an empty string means the property has no
        // errors.
        string Errors(CommunityToolkit.Mvvm.ComponentModel.ObservableValidator viewModel, string property) =>
            string.Join("; ", viewModel.GetErrors(property).Select(item => item.ErrorMessage));

        var folder = new FolderMakingViewModel(windowService, channel);
        folder.SymbolicName = "";
        Assert.Equal("Требуется ввести имя.", Errors(folder, nameof(folder.SymbolicName)));
        folder.SymbolicName = "Pi";
        Assert.Equal("Такое имя уже существует.", Errors(folder, nameof(folder.SymbolicName)));
        folder.DisplayName = "ПИ-001М";
        Assert.Equal("Такое отображаемое имя уже существует.", Errors(folder, nameof(folder.DisplayName)));
        // When the channel itself is being edited, its own names do not count as taken, so the
        // dialog starts without errors.
        var editing = new FolderMakingViewModel(windowService, root, channel);
        Assert.False(editing.HasErrors);

        var deviceMaking = new DeviceMakingViewModel(windowService, channel);
        // The same field is given three bad inputs in turn: empty text, text that is not a number,
        // and 0, which lies below the allowed 1..247.
        foreach (var (input, message) in new[] { ("", "Поле должно содержать значение."), ("x", "Значение должно иметь тип byte."),
            ("0", "Значение должно быть в диапазоне от 1 до 247.") })
        {
            deviceMaking.SlaveIdString = input;
            Assert.Equal(message, Errors(deviceMaking, nameof(deviceMaking.SlaveIdString)));
        }
        deviceMaking.SlaveIdString = "247";
        deviceMaking.ErrorCountInput = "11";
        deviceMaking.DelayAfterErrorInSecondsInput = "-1";
        Assert.Equal("Значение должно быть в диапазоне от 1 до 10.", Errors(deviceMaking, nameof(deviceMaking.ErrorCountInput)));
        Assert.Equal("Значение должно иметь тип 'uint'.", Errors(deviceMaking, nameof(deviceMaking.DelayAfterErrorInSecondsInput)));
        // 247, the top of the range, is accepted, while 11 lies above the 1..10 range for the
        // error count and -1 is not a uint.
        Assert.Equal("", Errors(deviceMaking, nameof(deviceMaking.SlaveIdString)));

        var channelMaking = new CommunicationChannelMakingViewModel(windowService, new RootFolderNode());
        channelMaking.ReadTimeoutInMs = "-5";
        // A negative timeout fails the uint check.
        Assert.Equal("Значение должно быть типа 'uint'.", Errors(channelMaking, nameof(channelMaking.ReadTimeoutInMs)));

        var parameterMaking = new ParameterMakingViewModel(windowService, device);
        parameterMaking.PollingTimeInSecondsInput = "4";
        // The polling time has a minimum of 5 seconds, and text that is not a number gets a
        // separate message.
        Assert.Equal("Значение не может быть меньше 5.", Errors(parameterMaking, nameof(parameterMaking.PollingTimeInSecondsInput)));
        parameterMaking.PollingTimeInSecondsInput = "часто";
        Assert.Equal("Значение должно быть беззнаковым целочисленным типом.", Errors(parameterMaking, nameof(parameterMaking.PollingTimeInSecondsInput)));

        var port = new PortInputViewModel(windowService);
        // The port dialog starts valid. 80 lies below the 1024 minimum, and 70000 is above 65535,
        // the largest ushort, so it fails the type check instead.
        Assert.False(port.HasErrors);
        port.PortInput = "80";
        Assert.Equal("Значение не может быть меньше 1024.", Errors(port, nameof(port.PortInput)));
        port.PortInput = "70000";
        Assert.Equal("Значение должно быть типа 'ushort'.", Errors(port, nameof(port.PortInput)));
    }
}
