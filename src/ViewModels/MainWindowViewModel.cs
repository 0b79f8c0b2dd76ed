/*
 * Backs the main window of an application that builds a tree of communication channels, devices
 * and parameters and serves it as an OPC UA server fed by Modbus polling. The node tree lives in
 * Nodes as a single root, and the add, edit, move and remove commands change it through dialogs,
 * then mark the configuration as changed. Starting the server runs on a pool thread in a fixed
 * order: ask for a port, validate and open channels, build the OPC UA configuration and logger,
 * start the application, reset parameter statuses, then begin polling. Stopping reverses that
 * order. IsNewConfiguration and ConfigurationChanged drive the window title and decide whether
 * saving goes through a file picker and whether closing asks to save.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls.Notifications;
using Avalonia.Threading;
using Avalonia.Platform.Storage;
using CommunityToolkit.Mvvm.Input;
using MsBox.Avalonia.Enums;
using MsBox.Avalonia.Models;
using Opc.Ua;
using Opc.Ua.Configuration;
using Serilog;
using Serilog.Events;
using FendeNor.Models;
using FendeNor.Models.Nodes;
using FendeNor.ViewModels.NodeMakingViewModels;
using FendeNor.ViewModels.WriteValueViewModels;

namespace FendeNor.ViewModels
{
    public partial class MainWindowViewModel : ViewModelBase
    {
        /// <summary>
        /// Owns the serial connections and the polling loop; the same instance is passed to the OPC
        /// UA server and the value-writing dialogs, so all of them share one set of open ports.
        /// </summary>
        private readonly ModbusService _modbusService = new ModbusService();
        private readonly IWindowService _windowService;
        private readonly IFileSelector _fileSelector;
        private readonly ISaveFileSelector _saveFileSelector;
        private readonly INotificationManager _notificationManager;
        /// <summary>
        /// Set from pool threads during start and stop, not only from the UI thread.
        /// </summary>
        private ServerRunningStatus _runningStatus;
        private string _title = _fullAppName;
        /// <summary>
        /// Assigned only after a successful certificate check in StartServerAsyncInternal;
        /// StopServerAsync does nothing while it is still null.
        /// </summary>
        private ApplicationInstance _application;
        private PointOpcUaServer _server;
        private string _serverAddress;
        /// <summary>
        /// Holds exactly one element, the root folder, and the code indexes Nodes[0] and casts it
        /// to RootFolderNode throughout.
        /// </summary>
        private IReadOnlyList<ServerNode> _nodes;
        private ServerNode? _selectedNode;
        private IReadOnlyList<ParameterNode>? _selectedNodeParameters;
        private string? _selectedNodeParametersSearchFilter;
        private bool _isNewConfiguration;
        private bool _configurationChanged;
        /// <summary>
        /// Created on the first server start and then reused, so the port typed last time is shown
        /// again in the next start dialog.
        /// </summary>
        private PortInputViewModel? _portInput;

        public string Title
        {
            get => _title;
            private set => SetProperty(ref _title, value);
        }
        public ServerRunningStatus RunningStatus
        {
            get => _runningStatus;
            private set => SetProperty(ref _runningStatus, value);
        }
        public IReadOnlyList<ServerNode> Nodes
        {
            get => _nodes;
            protected set => SetProperty(ref _nodes, value);
        }
        /// <summary>
        /// Setting a node rebuilds the parameter list from its subtree. Setting null leaves the
        /// previous list in place.
        /// </summary>
        public ServerNode? SelectedNode
        {
            get => _selectedNode;
            set
            {
                SetProperty(ref _selectedNode, value);
                if (_selectedNode is not null)
                {
                    SelectedNodeParameters = CollectParameters(_selectedNode);
                }
            }
        }
        public IReadOnlyList<ParameterNode>? SelectedNodeParameters
        {
            get => _selectedNodeParameters;
            private set => SetProperty(ref _selectedNodeParameters, value);
        }
        public string? SelectedNodeParametersSearchFilter
        {
            get => _selectedNodeParametersSearchFilter;
            set => SetProperty(ref _selectedNodeParametersSearchFilter, value);
        }
        public string ServerAddress
        {
            get => _serverAddress;
            private set => SetProperty(ref _serverAddress, value);
        }
        /// <summary>
        /// Each setter overwrites Title, so when both flags are assigned in a row, the last
        /// assignment decides the title. For example, setting IsNewConfiguration to false and then
        /// ConfigurationChanged to false ends with the plain application name.
        /// </summary>
        public bool IsNewConfiguration
        {
            get => _isNewConfiguration;
            private set
            {
                SetProperty(ref _isNewConfiguration, value);
                if (_isNewConfiguration)
                {
                    Title = _fullAppName + " - Новая конфигурация*";
                }
                else
                {
                    Title = _fullAppName;
                }
            }
        }
        public bool ConfigurationChanged
        {
            get => _configurationChanged;
            private set
            {
                SetProperty(ref _configurationChanged, value);
                if (_configurationChanged)
                {
                    Title = _fullAppName + " - Конфигурация изменена*";
                }
                else
                {
                    Title = _fullAppName;
                }
            }
        }
        /// <summary>
        /// Assigned only when a server start succeeds, so it is null until the first successful
        /// start.
        /// </summary>
        public PointNodeManager NodeManager { get; private set; }
        public NodesConfigurationSettings NodesConfigurationSettings { get; } = new NodesConfigurationSettings();
        /// <summary>
        /// NodesConfigurationSettings is set by its property initializer before this body runs,
        /// which GetRoot depends on. If loading fails, the constructor also sets IsNewConfiguration
        /// and therefore the title.
        /// </summary>
        public MainWindowViewModel(IWindowService windowService, IFileSelector fileSelector, ISaveFileSelector saveFileSelector,
            INotificationManager notificationManager)
        {
            _windowService = windowService;
            _fileSelector = fileSelector;
            _saveFileSelector = saveFileSelector;
            _notificationManager = notificationManager;
            var root = GetRoot();
            Nodes = [root];
        }
        private static readonly string? _version = Assembly.GetEntryAssembly()?.GetName().Version?.ToString();
        private static readonly string _appName = "CytaVo";
        private static readonly string _fullAppName = _appName + " v" + _version;
        private async Task<Tuple<bool, string>> GetActualVersion()
        {
            var currentVersion = _version!;
            var checker = new UpdateChecker("https://updates.example/UpdateCheckerJson/apps.json");
            var newVersion = await checker.GetLastVersion(_appName);
            if (newVersion == "")
            {
                return Tuple.Create(true, currentVersion);
            }
            var thisVersion = new Version(currentVersion);
            var actVersion = new Version(newVersion);
            return thisVersion.CompareTo(actVersion) >= 0 ? Tuple.Create(true, currentVersion) : Tuple.Create(false, newVersion);
        }
        /// <summary>
        /// Shows one of two information message boxes, depending on Item1 of the version check.
        /// </summary>
        [RelayCommand]
        public async Task CheckForUpdatesAsync()
        {
            var actual = await GetActualVersion();
            if (!actual.Item1)
            {
                await _windowService.ShowMessageBoxAsync(
                    "Внимание",
                    "Доступна новая версия приложения - " + actual.Item2,
                    Icon.Info,
                    new ButtonDefinition { Name = "Ок" });
            }
            else
            {
                await _windowService.ShowMessageBoxAsync(
                    "Внимание",
                    "Текущая версия приложения актуальна",
                    Icon.Info,
                    new ButtonDefinition { Name = "Ок" });
            }
        }
        [RelayCommand]
        public async Task ShowAboutFormAsync()
        {
            var viewModel = new AboutViewModel(_windowService);
            await _windowService.ShowDialog(viewModel, "О программе");
        }
        /// <summary>
        /// The port dialog runs on the UI thread. Everything after it runs on a pool thread, so UI
        /// work is posted back through Dispatcher.UIThread. The command returns as soon as the
        /// background task is queued, not when the server is up.
        /// </summary>
        [RelayCommand]
        public async Task StartServerAsync()
        {
            var port = await GetPort();
            _ = Task.Run(async () =>
            {
                // Runs even when the port dialog was cancelled, and on success it leaves
                // connections open. The empty-port branch therefore has to close them again.
                if (!CheckCommunicationChannels()) return;
                try
                {
                    if (string.IsNullOrEmpty(port)) { _modbusService.CloseConnections(); return; }
                    await StartServerAsyncInternal(port);
                }
                catch (Exception exc)
                {
                    RunningStatus = ServerRunningStatus.NotRunning;
                    _modbusService.CloseConnections();
                    Dispatcher.UIThread.Post(() =>
                    {
                        ShowNotification("Ошибка", exc.Message, NotificationType.Error);
                    });
                    return;
                }
                // Every parameter in the whole tree is marked as waiting for its first value
                // before polling starts. Clients then see that status instead of a stale one until
                // a read arrives.
                var parameters = Nodes[0].FindChildren<ParameterNode>(true);
                if (parameters is not null)
                {
                    foreach (var parameter in parameters)
                    {
                        parameter.Status = StatusCodes.BadWaitingForInitialData;
                    }
                }
                // The returned task is not awaited, so the started notification appears without
                // waiting for any read to finish.
                _modbusService.StartReadAllParametersAsync(NodeManager);
                Dispatcher.UIThread.Post(() =>
                {
                    ShowNotification("Информация", "Сервер запущен.");
                });
            });
        }
        /// <summary>
        /// Returns the entered port text only when the dialog result is true. Both cancel and a
        /// null result give null, which StartServerAsync treats like an empty port.
        /// </summary>
        private async Task<string?> GetPort()
        {
            _portInput ??= new PortInputViewModel(_windowService);
            var result = await _windowService.ShowDialog(_portInput, "Запуск сервера");
            if (result.HasValue && result.Value)
            {
                return _portInput.PortInput;
            }
            return null;
        }
        /// <summary>
        /// Checks run in order and stop at the first failure, each posting its own error box. First
        /// there must be at least one channel, then at least one channel in work, then every
        /// channel, in work or not, must have a COM port. Only after that are the connections
        /// opened. Every child of the root is assumed to be a CommunicationChannelNode, and Cast
        /// throws InvalidCastException otherwise.
        /// </summary>
        private bool CheckCommunicationChannels()
        {
            var communicationChannels = Nodes[0].Children.Cast<CommunicationChannelNode>().ToList();
            if (communicationChannels.Count == 0)
            {
                Dispatcher.UIThread.Post(async () =>
                {
                    await _windowService.ShowMessageBoxAsync(
                        "Ошибка",
                        "Не удалось запустить сервер. Причина:\n---> Необходимо добавить хотя бы 1 канал связи.",
                        Icon.Error,
                        new ButtonDefinition { Name = "Ок" });
                });
                return false;
            }
            if (communicationChannels.All(item => !item.InWork))
            {
                Dispatcher.UIThread.Post(async () =>
                {
                    await _windowService.ShowMessageBoxAsync(
                        "Ошибка",
                        "Не удалось запустить сервер. Причина:\n---> Хотя бы один канал связи должен быть включен в работу.",
                        Icon.Error,
                        new ButtonDefinition { Name = "Ок" });
                });
                return false;
            }
            foreach (var item in communicationChannels)
            {
                if (string.IsNullOrEmpty(item.ComPort))
                {
                    Dispatcher.UIThread.Post(async () =>
                    {
                        await _windowService.ShowMessageBoxAsync(
                            "Ошибка",
                            $"Не удалось запустить сервер. Причина:\n---> Элемент *{item.DisplayName}*. Не выбран COM порт.",
                            Icon.Error,
                            new ButtonDefinition { Name = "Ок" });
                    });
                    return false;
                }
            }
            // When opening fails, errorsList is expected to be non-null, because the loop below
            // dereferences it.
            var result = _modbusService.TryOpenConnections([.. Nodes[0].Children.Cast<CommunicationChannelNode>()], out var errorsList);
            if (!result)
            {
                // Each error is appended with a newline and arrow prefix. For errors "A" and "B"
                // the text becomes "\n---> A\n---> B" after the fixed reason heading.
                string? errorString = null;
                foreach (var error in errorsList!)
                {
                    errorString += "\n---> " + error;
                }
                Dispatcher.UIThread.Post(async () =>
                {
                    await _windowService.ShowMessageBoxAsync(
                        "Ошибка",
                        "Не удалось запустить сервер. Причина:" + errorString!,
                        Icon.Error,
                        new ButtonDefinition { Name = "Ок" });
                });
                return false;
            }
            // A successful open can still report messages. Each one becomes its own error
            // notification, and the method still returns true.
            if (errorsList != null)
            {
                foreach (var message in errorsList)
                {
                    Dispatcher.UIThread.Post(() =>
                    {
                        ShowNotification("Ошибка", message, NotificationType.Error);
                    });
                }
            }
            return true;
        }
        /// <summary>
        /// Sets the status to InProgress, then builds and validates the OPC UA configuration for
        /// the given port. Only after that is the logger switched to the configured trace file, so
        /// the file path is known.
        /// </summary>
        private async Task StartServerAsyncInternal(string port)
        {
            RunningStatus = ServerRunningStatus.InProgress;
            var configuration = await CreateServerConfigurationAsync(port);
            // Flushes and closes the previous logger before it is replaced, so buffered events are
            // not lost.
            Log.CloseAndFlush();
            // The file rolls over at 1024 * 1024 * 1024 bytes (1 GiB), and at most 31 files are
            // kept. Only Information level and above is written.
            Log.Logger = new LoggerConfiguration().WriteTo.File(configuration.TraceConfiguration.OutputFilePath!,
                outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}",
                rollOnFileSizeLimit: true,
                fileSizeLimitBytes: 1024 * 1024 * 1024,
                retainedFileCountLimit: 31,
                restrictedToMinimumLevel: LogEventLevel.Information)
                .CreateLogger();
            // The same telemetry context goes to both the application instance and the server, so
            // both log through the Serilog logger set up above.
            var telemetryContext = DefaultTelemetry.Create(builder => builder.AddSerilog());
            var application = new ApplicationInstance(telemetryContext)
            {
                ApplicationConfiguration = configuration
            };
            // A false result becomes a bare InvalidOperationException. The outer catch in
            // StartServerAsync turns it into a notification and sets NotRunning.
            var certificate = await application.CheckApplicationInstanceCertificatesAsync(true);
            if (!certificate)
            {
                throw new InvalidOperationException();
            }
            _application = application;
            // The server gets the live root node and the shared Modbus service. It is built from
            // the tree as it stands at this moment.
            _server = new PointOpcUaServer(_modbusService, (RootFolderNode)Nodes[0], telemetryContext);
            try
            {
                await _application.StartAsync(_server);
            }
            catch (Exception exc)
            {
                RunningStatus = ServerRunningStatus.NotRunning;
                Log.Logger.Error(exc.ToString());
                throw new InvalidOperationException("Не удалось запустить сервер с адресом '"
                    + configuration.ServerConfiguration.BaseAddresses[0] + "'.", exc);
            }
            // NodeManager, status and address are set only after StartAsync returns. ServerAddress
            // comes from the first endpoint the server reports.
            NodeManager = _server.NodeManager;
            RunningStatus = ServerRunningStatus.Running;
            ServerAddress = _server.GetEndpoints()[0].EndpointUrl;
        }
        /// <summary>
        /// Runs on a pool thread. Polling is awaited to stop before the connections are closed, and
        /// the OPC UA application is stopped last.
        /// </summary>
        [RelayCommand]
        public void StopServer()
        {
            _ = Task.Run(async () =>
            {
                RunningStatus = ServerRunningStatus.InProgress;
                await _modbusService.StopReadAllParametersAsync();
                _modbusService.CloseConnections();
                await StopServerAsync();
                Dispatcher.UIThread.Post(() =>
                {
                    ShowNotification("Информация", "Сервер остановлен.");
                });
            });
        }
        /// <summary>
        /// If no application was ever created, the status and address stay as they are.
        /// </summary>
        private async Task StopServerAsync()
        {
            if (_application is not null)
            {
                await _application.StopAsync();
                RunningStatus = ServerRunningStatus.NotRunning;
                ServerAddress = null;
            }
        }
        /// <summary>
        /// Walks the tree depth-first and returns parameters in child order. A ParameterNode is
        /// returned by itself, and its own children are not searched.
        /// </summary>
        private static List<ParameterNode> CollectParameters(ServerNode node)
        {
            if (node is ParameterNode parameter)
            {
                return [parameter];
            }
            else
            {
                List<ParameterNode> parameters = [];
                foreach (var child in node.Children)
                {
                    parameters.AddRange(CollectParameters(child));
                }
                return parameters;
            }
        }
        /// <summary>
        /// Filters the list currently shown, not the full subtree, so a second search narrows the
        /// first result. The match is a case-insensitive ordinal prefix, so "te" keeps "Temp" and
        /// "test" but not "Rate". An empty filter or an empty list rebuilds the full list from the
        /// selected node.
        /// </summary>
        [RelayCommand]
        public void SearchParameters()
        {
            if (_selectedNodeParameters is not null
                && _selectedNodeParameters.Count > 0
                && !string.IsNullOrEmpty(SelectedNodeParametersSearchFilter))
            {
                List<ParameterNode> foundParameters = [];
                foundParameters.AddRange(_selectedNodeParameters.Where(item =>
                    item.DisplayName.StartsWith(SelectedNodeParametersSearchFilter,
                    StringComparison.OrdinalIgnoreCase)));
                SelectedNodeParameters = [.. foundParameters];
            }
            else
            {
                if (_selectedNode is not null)
                {
                    SelectedNodeParameters = CollectParameters(_selectedNode);
                }
            }
        }
        /// <summary>
        /// Restores the selected node's full parameter list and clears the filter. Nothing happens
        /// when no node is selected.
        /// </summary>
        [RelayCommand]
        public void ClearSearchParametersResult()
        {
            if (_selectedNode is not null)
            {
                SelectedNodeParameters = CollectParameters(_selectedNode);
                SelectedNodeParametersSearchFilter = null;
            }
        }
        /// <summary>
        /// Loads the configuration from the stored path. A null result or any exception falls back
        /// to a new configuration and marks it as new, which also sets the title.
        /// </summary>
        private RootFolderNode GetRoot()
        {
            try
            {
                var rootNode = NodesConfigurationSettings.GetConfiguration(NodesConfigurationSettings.NodesConfigurationPath);
                if (rootNode is null)
                {
                    IsNewConfiguration = true;
                    return NodesConfigurationSettings.GetNewConfiguration();
                }
                else
                {
                    return rootNode;
                }
            }
            catch (Exception)
            {
                IsNewConfiguration = true;
                return NodesConfigurationSettings.GetNewConfiguration();
            }
        }
        /// <summary>
        /// The parent must be the root folder, because of the cast. Both timeouts are parsed from
        /// dialog text as uint, so text that is not an integer, or is out of range, throws
        /// FormatException or OverflowException.
        /// </summary>
        [RelayCommand]
        public async Task AddCommunicationChannelAsync(ServerNode parent)
        {
            var communicationNodeMaking = new CommunicationChannelMakingViewModel(_windowService, (RootFolderNode)parent);
            var dialogResult = await _windowService.ShowDialog(communicationNodeMaking, "Создание элемента");
            if (dialogResult.HasValue && dialogResult.Value)
            {
                var child = new CommunicationChannelNode(null)
                {
                    SymbolicName = communicationNodeMaking.SymbolicName,
                    DisplayName = communicationNodeMaking.DisplayName,
                    Description = communicationNodeMaking.Description,
                    InWork = communicationNodeMaking.InWork,
                    ComPort = communicationNodeMaking.SelectedComPort,
                    BaudRating = communicationNodeMaking.SelectedBaudRating,
                    Parity = communicationNodeMaking.SelectedParity,
                    StopBits = communicationNodeMaking.SelectedStopBits,
                    ReadTimeoutInMs = uint.Parse(communicationNodeMaking.ReadTimeoutInMs, System.Globalization.NumberStyles.Integer),
                    WriteTimeoutInMs = uint.Parse(communicationNodeMaking.WriteTimeoutInMs, System.Globalization.NumberStyles.Integer)
                };
                AddNode(parent, child);
            }
        }
        [RelayCommand]
        public async Task RemoveChildAsync(ServerNode child)
        {
            var result = await _windowService.ShowMessageBoxAsync(
               "Внимание",
               "Вы действительно хотите удалить элемент?",
               Icon.Question,
               new ButtonDefinition { Name = "Да" },
               new ButtonDefinition { Name = "Нет" });
            if (result == "Да")
            {
                child.Parent!.Children.Remove(child);
                // Rebuilds the shown list from the selected node, which may no longer be in the
                // tree. FindChildren returning null is mapped to an empty list.
                if (SelectedNode is not null)
                {
                    var parameters = SelectedNode.FindChildren<ParameterNode>(true);
                    if (parameters is null)
                    {
                        SelectedNodeParameters = [];
                    }
                    else
                    {
                        SelectedNodeParameters = parameters;
                    }
                }
                ConfigurationChanged = true;
                ShowNotification("Информация", "Элемент удален");
            }
        }
        [RelayCommand]
        public async Task OpenConfigurationAsync()
        {
            // Does nothing while the server is running. A cancelled picker also returns without
            // changes.
            if (RunningStatus == ServerRunningStatus.Running) return;
            var newFile = await _fileSelector.SelectFileAsync();
            if (newFile is null)
            {
                return;
            }
            try
            {
                // A null load result is turned into an exception, so both cases reach the same
                // error box and leave the current tree in place.
                var rootNode = NodesConfigurationSettings.GetConfiguration(newFile) ?? throw new InvalidOperationException();
                Nodes = [rootNode];
                IsNewConfiguration = false;
                ConfigurationChanged = false;
                ShowNotification("Информация", $"Открыта конфигурация '{Path.GetFileName(newFile)}'.");
            }
            catch (Exception)
            {
                Dispatcher.UIThread.Post(async () =>
                {
                    await _windowService.ShowMessageBoxAsync(
                        "Ошибка",
                        "Не удалось загрузить файл конфигурации.",
                        Icon.Error,
                        new ButtonDefinition { Name = "Ок" });
                });
            }
        }
        [RelayCommand]
        public async Task SaveConfigurationAsAsync()
        {
            // A cancelled picker returns null and leaves the flags unchanged.
            var file = await _saveFileSelector.GetFileToSaveAsync();
            if (file is not null)
            {
                NodesConfigurationSettings.SaveConfiguration((RootFolderNode)Nodes[0], file.Path.LocalPath);
                IsNewConfiguration = false;
                ConfigurationChanged = false;
                Title = _fullAppName;
            }
        }
        /// <summary>
        /// A new configuration goes through Save As. A changed one is written to the stored
        /// configuration path. If neither flag is set, nothing is saved and no notification is
        /// shown.
        /// </summary>
        [RelayCommand]
        public async Task SaveConfigurationAsync()
        {
            if (IsNewConfiguration)
            {
                await SaveConfigurationAsAsync();
            }
            else if (ConfigurationChanged)
            {
                NodesConfigurationSettings.SaveConfiguration((RootFolderNode)Nodes[0], NodesConfigurationSettings.NodesConfigurationPath);
                IsNewConfiguration = false;
                ConfigurationChanged = false;
                Title = _fullAppName;
                var notification = new Notification(
                "Информация",
                "Конфигурация сохранена.",
                NotificationType.Information,
                TimeSpan.FromSeconds(3));
                _notificationManager!.Show(notification);
            }
        }
        [RelayCommand]
        public async Task CreateNewConfigurationAsync()
        {
            if (RunningStatus == ServerRunningStatus.Running) return;
            if (IsNewConfiguration || ConfigurationChanged)
            {
                var result = await _windowService.ShowMessageBoxAsync(
                "Внимание",
                "Конфигурация не сохранена. Сохранить?",
                Icon.Question,
                new ButtonDefinition { Name = "Да" },
                new ButtonDefinition { Name = "Нет" });
                if (result == "Да")
                {
                    await SaveConfigurationAsync();
                }
            }
            IsNewConfiguration = true;
            var rootNode = NodesConfigurationSettings.GetNewConfiguration();
            Nodes = [rootNode];
        }
        [RelayCommand]
        public async Task Exit()
        {
            await _windowService.Close();
        }
        /// <summary>
        /// Returns false only when the save prompt is closed without a button, which cancels
        /// closing. "Да" saves before continuing. A running server is then stopped through
        /// StopServerAsync before true is returned.
        /// </summary>
        public async Task<bool> DoBeforeExit()
        {
            if (IsNewConfiguration || ConfigurationChanged)
            {
                var result = await _windowService.ShowMessageBoxAsync(
                    "Внимание",
                    "Конфигурация не сохранена. Сохранить?",
                    Icon.Question,
                    new ButtonDefinition { Name = "Да" },
                    new ButtonDefinition { Name = "Нет" });
                if (result is null)
                {
                    return false;
                }
                else if (result == "Да")
                {
                    await SaveConfigurationAsync();
                }
            }
            if (RunningStatus == ServerRunningStatus.Running)
            {
                await StopServerAsync();
            }
            return true;
        }
        [RelayCommand]
        public async Task AddDeviceAsync(ServerNode parent)
        {
            DeviceMakingViewModel deviceMaking;
            if (parent is DevicesFolderNode devicesFolder)
            {
                deviceMaking = new DeviceMakingViewModel(_windowService, devicesFolder);
            }
            else if (parent is CommunicationChannelNode communicationChannel)
            {
                deviceMaking = new DeviceMakingViewModel(_windowService, communicationChannel);
            }
            else
            {
                throw new ArgumentException();
            }
            var dialogResult = await _windowService.ShowDialog(deviceMaking, "Создание элемента");
            if (dialogResult.HasValue && dialogResult.Value)
            {
                var child = new DeviceNode(null, deviceMaking.DeviceType)
                {
                    SymbolicName = deviceMaking.SymbolicName,
                    DisplayName = deviceMaking.DisplayName,
                    SlaveId = byte.Parse(deviceMaking.SlaveIdString!, System.Globalization.NumberStyles.Integer),
                    ErrorCount = uint.Parse(deviceMaking.ErrorCountInput, System.Globalization.NumberStyles.Integer),
                    DelayAfterErrorInSeconds = uint.Parse(deviceMaking.DelayAfterErrorInSecondsInput, System.Globalization.NumberStyles.Integer)
                };
                AddNode(parent, child);
            }
        }
        [RelayCommand]
        public async Task AddDevicesFolder(ServerNode parent)
        {
            NodeMakingViewModel folderMaking = new FolderMakingViewModel(_windowService, parent)
            {
                SymbolicName = "NewDevicesGroup",
                DisplayName = "Новая группа устройств"
            };
            var dialogResult = await _windowService.ShowDialog(folderMaking, "Создание элемента");
            if (dialogResult.HasValue && dialogResult.Value)
            {
                var child = new DevicesFolderNode(null)
                {
                    SymbolicName = folderMaking.SymbolicName,
                    DisplayName = folderMaking.DisplayName
                };
                AddNode(parent, child);
            }
        }
        /// <summary>
        /// The parent must be a device or a parameter folder. The dialog supplies a ready
        /// ParameterNode instance of the chosen kind, which is filled with the entered names and
        /// flags and then inserted itself.
        /// </summary>
        [RelayCommand]
        public async Task AddParameterAsync(ServerNode parent)
        {
            ParameterMakingViewModel parameterMaking;
            if (parent is DeviceNode device)
            {
                parameterMaking = new ParameterMakingViewModel(_windowService, device);
            }
            else if (parent is ParametersFolderNode parametersFolder)
            {
                parameterMaking = new ParameterMakingViewModel(_windowService, parametersFolder);
            }
            else
            {
                throw new ArgumentException();
            }
            var dialogResult = await _windowService.ShowDialog(parameterMaking, "Создание элемента");
            if (dialogResult.HasValue && dialogResult.Value)
            {
                var selectedParameter = parameterMaking.SelectedParameter;
                selectedParameter!.SymbolicName = parameterMaking.SymbolicName;
                selectedParameter.DisplayName = parameterMaking.DisplayName;
                selectedParameter.Description = parameterMaking.Description;
                selectedParameter.ReadOneTime = parameterMaking.ReadOneTime;
                // Parsed with int.Parse, so non-numeric text throws FormatException.
                selectedParameter.PollingTimeInSeconds = int.Parse(parameterMaking.PollingTimeInSecondsInput);
                AddNode(parent, selectedParameter);
            }
        }
        /// <summary>
        /// Every add command ends here. It appends the child and rebuilds the shown parameter list
        /// from the selected node, so new parameters appear at once. It then marks the
        /// configuration as changed and shows a notification.
        /// </summary>
        private void AddNode(ServerNode parent, ServerNode child)
        {
            parent.Children.Add(child);
            if (SelectedNode is not null)
            {
                var parameters = SelectedNode.FindChildren<ParameterNode>(true);
                if (parameters is null)
                {
                    SelectedNodeParameters = [];
                }
                else
                {
                    SelectedNodeParameters = parameters;
                }
            }
            ConfigurationChanged = true;
            // Sets the same text that the ConfigurationChanged setter has just produced.
            Title = _fullAppName + " - Конфигурация изменена*";
            ShowNotification("Информация", "Элемент добавлен в конфигурацию.");
        }
        [RelayCommand]
        public async Task AddUserParametersFolderAsync(ServerNode parent)
        {
            NodeMakingViewModel folderMaking = new FolderMakingViewModel(_windowService, parent)
            {
                SymbolicName = "NewParametersGroup",
                DisplayName = "Новая группа параметров"
            };
            var dialogResult = await _windowService.ShowDialog(folderMaking, "Создание элемента");
            if (dialogResult.HasValue && dialogResult.Value)
            {
                var child = new ParametersFolderNode(null)
                {
                    SymbolicName = folderMaking.SymbolicName,
                    DisplayName = folderMaking.DisplayName
                };
                AddNode(parent, child);
            }
        }
        /// <summary>
        /// The parent is cast to DeviceNode. The folder is built by the dialog, and it is collapsed
        /// before insertion so the tree does not expand.
        /// </summary>
        [RelayCommand]
        public async Task AddParametersFolderAsync(ServerNode parent)
        {

            var folderMaking = new ParametersFolderMakingViewModel(_windowService, (DeviceNode)parent);
            var dialogResult = await _windowService.ShowDialog(folderMaking, "Создание элемента");
            if (dialogResult.HasValue && dialogResult.Value)
            {
                var parametersFolder = folderMaking.GetParametersFolder();
                parametersFolder.IsExpanded = false;
                AddNode(parent, parametersFolder);
            }
        }
        /// <summary>
        /// Shows a toast that closes after the given expiration. The other overload fixes that time
        /// at three seconds.
        /// </summary>
        private void ShowNotification(string title, string message, TimeSpan expiration,
            NotificationType notificationType = NotificationType.Information)
        {
            var notification = new Notification(
                title,
                message,
                notificationType,
                expiration);
            _notificationManager!.Show(notification);
        }
        private void ShowNotification(string title, string message, NotificationType notificationType = NotificationType.Information)
        {
            ShowNotification(title, message, TimeSpan.FromSeconds(3), notificationType);
        }
        /// <summary>
        /// NodeChanged is cleared before the dialog and read afterwards, so only an edit made in
        /// this dialog marks the configuration as changed. The dialog's own result is ignored. The
        /// view model is chosen by the node type and, for devices and parameters, by the parent
        /// type. Any other combination throws ArgumentException.
        /// </summary>
        [RelayCommand]
        public async Task EditNodeAsync(ServerNode node)
        {
            node.NodeChanged = false;
            NodeMakingViewModel viewModel;
            if (node is CommunicationChannelNode communicationChannelNode)
            {
                viewModel = new CommunicationChannelMakingViewModel(_windowService, (RootFolderNode)node.Parent!, communicationChannelNode);
            }
            else if (node is DevicesFolderNode || node is ParametersFolderNode)
            {
                viewModel = new FolderMakingViewModel(_windowService, node.Parent!, node);
            }
            else if (node is DeviceNode device)
            {
                if (node.Parent is DevicesFolderNode devicesFolder)
                {
                    viewModel = new DeviceMakingViewModel(_windowService, devicesFolder, device);
                }
                else if (node.Parent is CommunicationChannelNode communicationChannel)
                {
                    viewModel = new DeviceMakingViewModel(_windowService, communicationChannel, device);
                }
                else
                {
                    throw new ArgumentException();
                }
            }
            else if (node is ParameterNode parameter)
            {
                if (node.Parent is DeviceNode parentDevice)
                {
                    viewModel = new ParameterMakingViewModel(_windowService, parentDevice, parameter);
                }
                else if (node.Parent is ParametersFolderNode parametersFolder)
                {
                    viewModel = new ParameterMakingViewModel(_windowService, parametersFolder, parameter);
                }
                else
                {
                    throw new ArgumentException();
                }
            }
            else
            {
                throw new ArgumentException();
            }
            await _windowService.ShowDialog(viewModel, "Редактирование элемента");
            if (node.NodeChanged)
            {
                ConfigurationChanged = true;
                node.NodeChanged = false;
            }
        }
        /// <summary>
        /// MoveChild with true moves the node up and with false moves it down. ConfigurationChanged
        /// is set either way, without checking whether the node moved.
        /// </summary>
        [RelayCommand]
        public void MoveUpNode(ServerNode node)
        {
            node.Parent!.MoveChild(node, true);
            ConfigurationChanged = true;
        }
        [RelayCommand]
        public void MoveDownNode(ServerNode node)
        {
            node.Parent!.MoveChild(node, false);
            ConfigurationChanged = true;
        }
        /// <summary>
        /// The node is cast to DeviceNode. The configuration node comes from the device itself and
        /// only gets the names and description from the dialog before it is added under the device.
        /// </summary>
        [RelayCommand]
        public async Task AddConfigurationAsync(ServerNode node)
        {
            var device = (DeviceNode)node;
            var configurationMaking = new ConfigurationMakingViewModel(_windowService, device);
            var dialogResult = await _windowService.ShowDialog(configurationMaking, "Создание элемента");
            if (dialogResult.HasValue && dialogResult.Value)
            {
                var configuration = device.GetConfiguration();
                configuration.SymbolicName = configurationMaking.SymbolicName;
                configuration.DisplayName = configurationMaking.DisplayName;
                configuration.Description = configurationMaking.Description;
                AddNode(node, configuration);
            }
        }
        /// <summary>
        /// Builds a server configuration with certificate stores under LocalApplicationData, in
        /// separate own, trusted, issuers and rejected folders. The log file sits under the same
        /// application folder. The single base address is made from the host name, the given port
        /// and the application name.
        /// </summary>
        private static async Task<ApplicationConfiguration> CreateServerConfigurationAsync(string port)
        {
            var applicationName = _appName;
            var hostName = Utils.GetHostName();
            var localAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            var pkiFolder = Path.Combine(localAppData, applicationName, "pki");
            var logFile = Path.Combine(localAppData, applicationName, "Logs", "CytaVoLog.txt");

            var configuration = new ApplicationConfiguration
            {
                ApplicationName = applicationName,
                ApplicationUri = "urn:" + hostName + ":" + applicationName,
                ApplicationType = ApplicationType.Server,
                SecurityConfiguration = new SecurityConfiguration
                {
                    ApplicationCertificate = new CertificateIdentifier
                    {
                        StoreType = CertificateStoreType.Directory,
                        StorePath = Path.Combine(pkiFolder, "own"),
                        SubjectName = "CN=" + applicationName + ", O=ExampleOrg" + ", DC=" + Utils.GetHostName()
                    },
                    TrustedPeerCertificates = new CertificateTrustList
                    {
                        StoreType = CertificateStoreType.Directory,
                        StorePath = Path.Combine(pkiFolder, "trusted")
                    },
                    TrustedIssuerCertificates = new CertificateTrustList
                    {
                        StoreType = CertificateStoreType.Directory,
                        StorePath = Path.Combine(pkiFolder, "issuers")
                    },
                    RejectedCertificateStore = new CertificateTrustList
                    {
                        StoreType = CertificateStoreType.Directory,
                        StorePath = Path.Combine(pkiFolder, "rejected")
                    },
                    AutoAcceptUntrustedCertificates = false
                },
                ServerConfiguration = new ServerConfiguration
                {
                    BaseAddresses = { $"opc.tcp://{hostName}:{port}/{applicationName}" },
                    SecurityPolicies =
                    {
                        new ServerSecurityPolicy
                        {
                            // Three endpoint policies are offered: no security, signing only, and
                            // signing with encryption. The last two use Basic256Sha256.
                            SecurityMode = MessageSecurityMode.None,
                            SecurityPolicyUri = SecurityPolicies.None
                        },
                        new ServerSecurityPolicy
                        {
                            SecurityMode = MessageSecurityMode.Sign,
                            SecurityPolicyUri = SecurityPolicies.Basic256Sha256
                        },
                        new ServerSecurityPolicy
                        {
                            SecurityMode = MessageSecurityMode.SignAndEncrypt,
                            SecurityPolicyUri = SecurityPolicies.Basic256Sha256
                        }
                    }
                },
                TransportQuotas = new TransportQuotas { OperationTimeout = 15000 },
                TraceConfiguration = new TraceConfiguration()
                {
                    OutputFilePath = logFile
                }
            };
            configuration.CertificateValidator = new CertificateValidator();
            // Validation runs before the configuration is returned. A problem throws out to
            // StartServerAsync's catch, before the logger is replaced.
            await configuration.ValidateAsync(ApplicationType.Server);
            return configuration;
        }
        /// <summary>
        /// The parameter's runtime type must be generic, because its first type argument picks the
        /// dialog: an enum type gives the enum writer, and anything else the number writer. Both
        /// dialogs get NodeManager, which is set only after a server start.
        /// </summary>
        [RelayCommand]
        public async Task WriteValueAsync(ParameterNode parameter)
        {
            WriteValueViewModel viewModelForWriting;
            if (parameter.GetType().GetGenericArguments()[0].IsEnum)
            {
                viewModelForWriting = new WriteEnumValueViewModel(_windowService, _modbusService, NodeManager, parameter);
            }
            else
            {
                viewModelForWriting = new WriteNumberValueViewModel(_windowService, _modbusService, NodeManager, parameter);
            }
            await _windowService.ShowDialog(viewModelForWriting, "Запись значения");
        }
    }
}
