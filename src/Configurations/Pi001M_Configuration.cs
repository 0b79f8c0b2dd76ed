/*
 * Describes the PI-001M device as a tree of OPC UA parameter nodes in three folders, and offers
 * the lookups by string id that IDeviceConfiguration requires. GetConfiguration walks the folder
 * id list and builds each folder through GetParametersFolderFromId. Each folder builder asks
 * GetParameterFromId for its parameters by id, and that method tries the three per-folder
 * factories in turn. Every call creates new node objects; the only state the calls share is the
 * read-only device type. Ids are matched exactly, and an unknown id makes the public lookups throw
 * ArgumentException.
 */
using Opc.Ua;
using Point;
using FendeNor.Models.Nodes;

namespace FendeNor.Configurations
{
    /// <summary>
    /// The public static methods implement the interface's static abstract members, so code
    /// constrained to IDeviceConfiguration can call them through the type itself.
    /// </summary>
    public class Pi001M_Configuration : IDeviceConfiguration
    {
        /// <summary>
        /// The class has only static members, so the constructor is private and no instance can be
        /// created.
        /// </summary>
        private Pi001M_Configuration() { }

        /// <summary>
        /// Passed to every created parameter, so all nodes from this class are tagged as PI-001M.
        /// </summary>
        private static readonly DeviceType _deviceType = DeviceType.Pi001M;

        /// <summary>
        /// Builds a new folder on each call; its single child comes from GetParameterFromId, so the
        /// id here must be one of the factories' ids or the call throws.
        /// </summary>
        private static ParametersFolderNode GetTemperatureFolder()
        {
            var folder = new ParametersFolderNode(null!)
            {
                SymbolicName = "TemperatureFolder",
                DisplayName = "Температура",
            };

            // Children are added in list order, which sets the order they appear in under the
            // folder.
            var parameters = new List<ParameterNode>()
            {
                GetParameterFromId("TemperatureTenths"),
            };

            foreach (var item in parameters)
            {
                folder.Children.Add(item);
            }

            return folder;
        }

        private static ParametersFolderNode GetRs485Parameters()
        {
            var folder = new ParametersFolderNode(null!)
            {
                SymbolicName = "Rs485Settings",
                DisplayName = "Параметры внешнего интерфейса RS-485",
            };

            // These four ids must match the cases in GetRs485ParameterFromId, or
            // GetParameterFromId throws while the folder is being built.
            var parameters = new List<ParameterNode>()
            {
                GetParameterFromId("DeviceAddress"),
                GetParameterFromId("BaudRating"),
                GetParameterFromId("StopBits"),
                GetParameterFromId("Parity"),
            };

            foreach (var item in parameters)
            {
                folder.Children.Add(item);
            }

            return folder;
        }

        private static ParametersFolderNode GetOtherParameters()
        {
            var folder = new ParametersFolderNode(null!)
            {
                SymbolicName = "OtherParameters",
                DisplayName = "Прочие параметры",
            };

            var parameters = new List<ParameterNode>()
            {
                GetParameterFromId("CoreTemperatureTenths"),
                GetParameterFromId("SensorType"),
                GetParameterFromId("TemperatureHundreds"),
            };

            foreach (var item in parameters)
            {
                folder.Children.Add(item);
            }

            return folder;
        }

        /// <summary>
        /// Returns null for any id this folder does not own, which tells GetParameterFromId to try
        /// the next factory.
        /// </summary>
        private static ParameterNode? GetTemperatureParameterFromId(string id)
        {
            ParameterNode? result = null;

            if (id == "TemperatureTenths")
            {
                // The temperature takes one address (10) as a short, is read-only and has
                // readOneTime false, so it is read again rather than once.
                result = IDeviceConfiguration.CreateParameter<short>(_deviceType, id, 10, 1,
                                                "Температура (0.1)", false, false);
                result.Description = "Значение температуры ЧЭ с разрешением до десятой доли градуса";
            }
            return result;
        }

        private static ParameterNode? GetRs485ParameterFromId(string id)
        {
            ParameterNode? result = null;

            switch (id)
            {
                case "DeviceAddress":
                    // Address 20 + 10 = 30. The range 1 to 247 keeps writes within the unicast
                    // slave addresses of Modbus, and the byte literals fix T as byte.
                    result = IDeviceConfiguration.CreateParameterWithRange(_deviceType, id, (byte)1, (byte)247,
                                                      20 + 10, 1, "Адрес устройства", true, true);
                    break;
                case "BaudRating":
                    // The RS-485 settings are writable and read once; their addresses are 31, 34
                    // and 35, each taking one address as an enum value.
                    result = IDeviceConfiguration.CreateParameter<Rs485BaudRating>(_deviceType, id,
                                                              20 + 11, 1,
                                                              "Скорость порта",
                                                              true, true);
                    break;
                case "StopBits":
                    result = IDeviceConfiguration.CreateParameter<Rs485StopBits>(_deviceType, id,
                                                            20 + 14, 1,
                                                            "Стоп биты", true, true);
                    break;
                case "Parity":
                    result = IDeviceConfiguration.CreateParameter<Rs485Parity>(_deviceType, id,
                                                          20 + 15, 1,
                                                          "Четность", true, true);
                    break;
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// There is no default case, so an unknown id leaves result null and the caller moves on to
        /// the next factory.
        /// </summary>
        private static ParameterNode? GetOtherParametersParameterFromId(string id)
        {
            ParameterNode? result = null;

            switch (id)
            {
                case "CoreTemperatureTenths":
                    result = IDeviceConfiguration.CreateParameter<short>(_deviceType, id, 32, 1,
                                                    "Температура ядра устройства (0.1)", false, false);
                    result.Description = "Значение температуры ядра с разрешением до десятой доли градуса";
                    break;
                case "SensorType":
                    result = IDeviceConfiguration.CreateParameter<Pi001M_SensorType>(_deviceType, id,
                                                                200 + 20, 1,
                                                                "Тип ЧЭ", true, true);
                    break;
                case "TemperatureHundreds":
                    // Address 600 + 80 = 680. The int value spans two addresses, 680 and 681,
                    // while the short values above take one.
                    result = IDeviceConfiguration.CreateParameter<int>(_deviceType, id, 600 + 80, 2,
                                                  "Температура (0.01)", false, false);
                    result.Description = "Значение температуры ЧЭ с разрешением до сотой доли градуса";
                    break;
            }
            return result;
        }

        /// <summary>
        /// These pairs are only lists for display; they do not build nodes, and the display names
        /// here are written separately from those given to the nodes.
        /// </summary>
        private static List<(string DisplayName, string Id)> GetTemperatureFolderParametersDisplayNamesAndIds()
        {
            return new List<(string DisplayName, string Id)>()
            {
                ("Температура (0.1)", "TemperatureTenths")
            };
        }

        private static List<(string DisplayName, string Id)> GetRs485ParametersDisplayNamesAndIds()
        {
            return new List<(string DisplayName, string Id)>()
            {
                ("Адрес устройства", "DeviceAddress"),
                ("Скорость порта", "BaudRating"),
                ("Стоп биты", "StopBits"),
                ("Четность", "Parity")
            };
        }

        private static List<(string DisplayName, string Id)> GetOtherParametersDisplayNamesAndIds()
        {
            return new List<(string DisplayName, string Id)>()
            {
                ("Температура ядра (0.1)", "CoreTemperatureTenths"),
                ("Тип ЧЭ", "SensorType"),
                ("Температура (0.01)", "TemperatureHundreds"),
            };
        }

        /// <summary>
        /// Возвращает узел конфигурации
        /// </summary>
        public static ParametersFolderNode GetConfiguration()
        {
            var conf = new ParametersFolderNode(null!)
            {
                SymbolicName = "Pi001M_Configuration",
                DisplayName = "Конфигурация PI-001M"
            };

            // The folder ids listed here drive the loop, so every id in that list must also be
            // handled by GetParametersFolderFromId, or this method throws.
            var parametersFolders = GetParametersFoldersDisplayNamesAndIds();
            foreach ((_, string id) in parametersFolders)
            {
                var folder = GetParametersFolderFromId(id);
                conf.Children.Add(folder);
                // Each folder is set to collapsed after it is attached, so only the root level
                // shows until the user expands a folder.
                folder.IsExpanded = false;
            }

            return conf;
        }

        /// <summary>
        /// Возвращает узел параметра по его id
        /// </summary>
        public static ParameterNode GetParameterFromId(string id)
        {
            // The order of the getters decides the search order; the first factory that returns a
            // non-null node wins.
            var getters = new List<Func<string, ParameterNode?>>()
            {
                GetTemperatureParameterFromId,
                GetRs485ParameterFromId,
                GetOtherParametersParameterFromId,
            };

            foreach (var item in getters)
            {
                var node = item(id);
                if (node is not null)
                {
                    return node;
                }
            }

            // Reached when no factory knows the id, for example a misspelled id such as
            // "Temperature".
            throw new ArgumentException();
        }

        /// <summary>
        /// Возвращает списки пар значений "название-id" параметров для конкретной подпапки по id
        /// этой подпапки
        /// </summary>
        public static List<(string DisplayName, string Id)> GetParametersDisplayNamesAndIds(string parametersFolderId)
        {
            // The accepted keys are the folder ids from GetParametersFoldersDisplayNamesAndIds,
            // not the folders' SymbolicName values.
            List<(string DisplayName, string Id)>? result = null;

            switch (parametersFolderId)
            {
                case "TemperatureFolder":
                    result = GetTemperatureFolderParametersDisplayNamesAndIds();
                    break;
                case "Rs485Parameters":
                    result = GetRs485ParametersDisplayNamesAndIds();
                    break;
                case "OtherParameters":
                    result = GetOtherParametersDisplayNamesAndIds();
                    break;
                default:
                    break;
            }
            // An unknown or empty folder id leaves result null and throws ArgumentException
            // instead of returning an empty list.
            return result ?? throw new ArgumentException();
        }

        /// <summary>
        /// Возвращает узел подпапки по её id
        /// </summary>
        public static ParametersFolderNode GetParametersFolderFromId(string id)
        {
            // Like the method above, this matches the ids from
            // GetParametersFoldersDisplayNamesAndIds, and any other value throws.
            ParametersFolderNode? folder = null;

            switch (id)
            {
                case "TemperatureFolder":
                    folder = GetTemperatureFolder();
                    break;
                case "Rs485Parameters":
                    folder = GetRs485Parameters();
                    break;
                case "OtherParameters":
                    folder = GetOtherParameters();
                    break;
            }
            return folder ?? throw new ArgumentException();
        }

        /// <summary>
        /// Возвращает списки пар значений "название-id" параметров для каждой из подпапок
        /// устройства
        /// </summary>
        public static List<(string DisplayName, string Id)> GetParametersFoldersDisplayNamesAndIds()
        {
            // This order decides the order of the folders under the root node built by
            // GetConfiguration.
            return new List<(string DisplayName, string Id)>()
            {
                ("Температура", "TemperatureFolder"),
                ("Параметры RS-485", "Rs485Parameters"),
                ("Прочие параметры", "OtherParameters")
            };
        }
    }
}
