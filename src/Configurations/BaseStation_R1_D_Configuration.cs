/*
 * Describes the R1-D base station's parameter map as a tree of folder and parameter nodes,
 * addressed by string ids. GetParameterFromId resolves one id by running it through a chain of
 * per-group lookups. The folder builders call GetParameterFromId for each child id.
 * GetConfiguration builds every folder named by GetParametersFoldersDisplayNamesAndIds under one
 * root node. Fixed groups use exact ids, while channel, analog-output and relay parameters carry a
 * number after '_' from which their address is computed as a base plus a fixed block stride. The
 * display-name lists repeat the builders' ids so callers can list folders and parameters without
 * building nodes, and the class keeps no state between calls.
 */
namespace FendeNor.Configurations;

using System;
using System.Collections.Generic;
using System.Globalization;

using Node = Models.Nodes;
using Point;

/// <summary>
/// All members are static and the only constructor is private, so the configuration is used only
/// through static calls.
/// </summary>
public class BaseStation_R1_D_Configuration : IDeviceConfiguration
{
    /// <summary>
    /// Private and empty, so no instance can be created from outside the class; no member needs
    /// instance state.
    /// </summary>
    private BaseStation_R1_D_Configuration() { }
    
    /// <summary>
    /// Returns the node from the first group lookup that gives a non-null result, trying the
    /// lookups in list order. An id that no lookup claims ends in an ArgumentException with no
    /// message. Example: "PvValue_2" gets null from the five exact-name lookups and then a node
    /// from the channel lookup.
    /// </summary>
    public static Node.ParameterNode GetParameterFromId(string id)
    {
        // The exact-name lookups come before the indexed ones because the indexed lookups split
        // the id on '_' and read parts[1], which an id such as "DeviceAddress" does not have. The
        // three indexed groups use disjoint name prefixes, so among them the order only decides
        // how many lookups run before one matches.
        List<Func<string, Node.ParameterNode>> getNodeFuncs = 
        [
            GetRs485ParameterFromId,
            GetDeviceDateTimeFromId,
            GetDeviceInfoParameterFromId,
            GetOtherSettingsParameterFromId,
            GetLoraSettingsParameterFromId,
            GetChannelParameterFromId,
            GetAnalogOutputParameterFromId,
            GetRelayParameterFromId
        ];

        foreach (var func in getNodeFuncs)
        {
            Node.ParameterNode? parameter = func(id);
            if (parameter is not null)
                return parameter;
        }

        // Reached when every lookup returned null. This includes indexed ids whose number is
        // outside the range of their group: "Rssi_17" is refused by the channel check (1 to 16),
        // then by the analog and relay checks.
        throw new ArgumentException();
    }
    
    /// <summary>
    /// Builds the folder node for a folder id as listed by GetParametersFoldersDisplayNamesAndIds.
    /// Fixed ids go to their builder, and ids of the form prefix_number go to the numbered
    /// builders; any other id ends in ArgumentException.
    /// </summary>
    public static Node.ParametersFolderNode GetParametersFolderFromId(string id)
    {
        Node.ParametersFolderNode? folder = null;

        switch (id)
        {
            // Several accepted ids differ from the SymbolicName the built folder gets:
            // "DeviceInfo" yields "DeviceInfoParameters", "OtherSettings" yields
            // "OtherSettingsParameters", and "ChannelParameters_3" yields "ChannelParameters3".
            case "Rs485Settings":
                folder = GetRs485Settings();
                break;
            case "DeviceDateTimeFolder":
                folder = GetDeviceDateTimeFolder();
                break;
            case "DeviceInfo":
                folder = GetDeviceInfoParameters();
                break;
            case "OtherSettings":
                folder = GetOtherSettingsParameters();
                break;
            case "LoraSettings":
                folder = GetLoraParameters();
                break;
            default:
                // None of these prefixes starts with another, so at most one of them can match and
                // the loop needs no break.
                List<string> containsFolderIds = ["ChannelParameters", "AnalogOutputParameters", "RelayParameters"];
                foreach (string containsFolderId in containsFolderIds)
                {
                    if (id.StartsWith(containsFolderId))
                    {
                        // Example: "AnalogOutputParameters_2" splits into "AnalogOutputParameters"
                        // and "2". An id that starts with a prefix but contains no '_' has no
                        // parts[1].
                        string[] parts = id.Split('_');
                        string folderId = parts[0];
                        // int.Parse throws on a second part that is not an integer.
                        // NumberStyles.Integer lets surrounding white space and a leading sign
                        // through, so "-1" parses and reaches the builder.
                        int number = int.Parse(s: parts[1], style: NumberStyles.Integer, provider: null);

                        // The exact match on parts[0] rejects ids that only start with a prefix,
                        // such as "RelayParametersX_1", and leaves folder null. The number is not
                        // range-checked here: "RelayParameters_3" reaches GetRelayParameters,
                        // where GetParameterFromId throws for the first child id.
                        switch (folderId)
                        {
                            case "ChannelParameters":
                                folder = GetChannelParameters(number);
                                break;
                            case "AnalogOutputParameters":
                                folder = GetAnalogOutputParameters(number);
                                break;
                            case "RelayParameters":
                                folder = GetRelayParameters(number);
                                break;
                        }
                    }
                }
                break;
        }
        
        // Null here covers unknown fixed ids and prefixed ids whose first part matched no inner
        // case.
        if (folder is null)
            throw new ArgumentException();
        
        return folder;
    }
    
    #region FOLDERS

    #region SERIAL

    /// <summary>
    /// Builds the RS-485 folder from four parameters. Each one comes from GetParameterFromId, so an
    /// id here that no lookup knows makes this builder throw ArgumentException. The ids and their
    /// order are the same as in GetRs485ParametersDisplayNamesAndIds.
    /// </summary>
    private static Node.ParametersFolderNode GetRs485Settings()
    {
        // Every folder built in this class gets serverNode null.
        Node.ParametersFolderNode folder = new(serverNode: null)
        {
            SymbolicName = "Rs485Settings",
            DisplayName = "Параметры внешнего интерфейса RS-485",
        };

        List<Node.ParameterNode> serialParameters =
        [
            GetParameterFromId(id: "DeviceAddress"),
            GetParameterFromId(id: "BaudRating"),
            GetParameterFromId(id: "Parity"),
            GetParameterFromId(id: "StopBits")
        ];

        // Children are added in list order.
        foreach (var serialParameter in serialParameters)
            folder.Children.Add(item: serialParameter);

        return folder;
    }

    #endregion
    
    #region DEVICE_DATETIME

    /// <summary>
    /// Holds only the DeviceDateTime parameter, built in the same list-then-add form as the other
    /// folders.
    /// </summary>
    private static Node.ParametersFolderNode GetDeviceDateTimeFolder()
    {
        Node.ParametersFolderNode folder = new(serverNode: null)
        {
            SymbolicName = "DeviceDateTimeFolder",
            DisplayName = "Текущие дата и время устройства",
        };

        List<Node.ParameterNode> deviceDateTimeParameters =
        [
            GetParameterFromId(id: "DeviceDateTime")
        ];

        foreach (var deviceDateTimeParameter in deviceDateTimeParameters)
            folder.Children.Add(item: deviceDateTimeParameter);

        return folder;
    }

    #endregion
    
    #region DEVICE_INFO

    /// <summary>
    /// Its eight parameters sit at addresses 0 through 11 in GetDeviceInfoParameterFromId, with
    /// each uint value taking two. The ids match GetDeviceInfoParametersDisplayNamesAndIds in the
    /// same order.
    /// </summary>
    private static Node.ParametersFolderNode GetDeviceInfoParameters()
    {
        Node.ParametersFolderNode folder = new(serverNode: null)
        {
            SymbolicName = "DeviceInfoParameters",
            DisplayName = "Информация об устройстве",
        };
        
        List<Node.ParameterNode> deviceInfoParameters =
        [
            GetParameterFromId(id: "DeviceId"),
            GetParameterFromId(id: "SoftwareVersion"),
            GetParameterFromId(id: "PcbVersion"),
            GetParameterFromId(id: "SoftwareCrc"),
            GetParameterFromId(id: "MetrologicSoftwareCrc"),
            GetParameterFromId(id: "ErrorFlags"),
            GetParameterFromId(id: "BaseStationFactoryNumber"),
            GetParameterFromId(id: "ArchiveAvailability")
        ];

        foreach (var deviceInfoParameter in deviceInfoParameters)
            folder.Children.Add(item: deviceInfoParameter);

        return folder;
    }

    #endregion
    
    #region OTHER_SETTINGS

    /// <summary>
    /// Gathers the three parameters placed after the last channel block: 467, 468 (two wide) and
    /// 470.
    /// </summary>
    private static Node.ParametersFolderNode GetOtherSettingsParameters()
    {
        Node.ParametersFolderNode folder = new(serverNode: null)
        {
            SymbolicName = "OtherSettingsParameters",
            DisplayName = "Прочие настройки",
        };
        
        List<Node.ParameterNode> otherSettingsParameters =
        [
            GetParameterFromId(id: "VerificationStatus"),
            GetParameterFromId(id: "ValueForControlFunction"),
            GetParameterFromId(id: "ControlFunctionType"),
        ];

        foreach (var otherSettingsParameter in otherSettingsParameters)
            folder.Children.Add(item: otherSettingsParameter);

        return folder;
    }

    #endregion
    
    #region LORA

    /// <summary>
    /// Gathers the five LoRa parameters. They sit at 78 through 82, between the end of relay 2 and
    /// the start of channel 1.
    /// </summary>
    private static Node.ParametersFolderNode GetLoraParameters()
    {
        Node.ParametersFolderNode folder = new(serverNode: null)
        {
            SymbolicName = "LoraSettings",
            DisplayName = "Параметры радиоканала LoRa",
        };
        
        List<Node.ParameterNode> loraParameters =
        [
            GetParameterFromId(id: "FrequencyRange"),
            GetParameterFromId(id: "DataRate"),
            GetParameterFromId(id: "TransmitterPower"),
            GetParameterFromId(id: "P2PFrequency"),
            GetParameterFromId(id: "SendAcknowledgeReceipt"),
        ];

        foreach (var loraParameter in loraParameters)
            folder.Children.Add(item: loraParameter);

        return folder;
    }

    #endregion
    
    #region CHANNEL_PARAMETERS

    /// <summary>
    /// Builds the folder for one measuring channel from its 16 suffixed ids; for example,
    /// channelNumber 5 asks for "PvValue_5". The number is not checked here. Anything outside 1 to
    /// 16, including 0 or a negative number, makes the first GetParameterFromId call throw
    /// ArgumentException, because no indexed lookup accepts it.
    /// </summary>
    private static Node.ParametersFolderNode GetChannelParameters(int channelNumber)
    {
        Node.ParametersFolderNode folder = new(serverNode: null)
        {
            SymbolicName = "ChannelParameters" + channelNumber.ToString(),
            DisplayName = "Параметры канала " + channelNumber.ToString(),
        };

        // These ids and their order match GetChannelParametersDisplayNamesAndIds. Renaming a field
        // means changing this list, that list and the case in GetChannelParameterFromId together.
        List<Node.ParameterNode> channelParameters = [
            GetParameterFromId(id: "UniqueConverterAddress_" + channelNumber.ToString()),
            GetParameterFromId(id: "ReceivedMessageTimestamp_" + channelNumber.ToString()),
            GetParameterFromId(id: "Reserved_" + channelNumber.ToString()),
            GetParameterFromId(id: "ConverterStatus_" + channelNumber.ToString()),
            GetParameterFromId(id: "CurrentLoopValue_" + channelNumber.ToString()),
            GetParameterFromId(id: "MeasurementRangePercentageValue_" + channelNumber.ToString()),
            GetParameterFromId(id: "SiUnit_" + channelNumber.ToString()),
            GetParameterFromId(id: "PvValue_" + channelNumber.ToString()),
            GetParameterFromId(id: "MeasurementRangeMinValue_" + channelNumber.ToString()),
            GetParameterFromId(id: "MeasurementRangeMaxValue_" + channelNumber.ToString()),
            GetParameterFromId(id: "MeasurementInterval_" + channelNumber.ToString()),
            GetParameterFromId(id: "RadioTransmissionInterval_" + channelNumber.ToString()),
            GetParameterFromId(id: "Timeout_" + channelNumber.ToString()),
            GetParameterFromId(id: "Rssi_" + channelNumber.ToString()),
            GetParameterFromId(id: "Snr_" + channelNumber.ToString()),
            GetParameterFromId(id: "RadiomoduleStatus_" + channelNumber.ToString()),
        ];

        foreach (var channelParameter in channelParameters)
            folder.Children.Add(item: channelParameter);

        return folder;
    }
    
    #endregion
    
    #region ANALOG_OUTPUT_PARAMETERS

    /// <summary>
    /// Builds one analog-output folder from seven suffixed ids. Only numbers 1 to 4 resolve; any
    /// other number makes GetParameterFromId throw on the first id.
    /// </summary>
    private static Node.ParametersFolderNode GetAnalogOutputParameters(int analogOutputNumber)
    {
        Node.ParametersFolderNode folder = new(serverNode: null)
        {
            SymbolicName = "AnalogOutputParameters" + analogOutputNumber.ToString(),
            DisplayName = "Параметры аналогового выхода " + analogOutputNumber.ToString(),
        };
        
        // Keep these ids in step with GetAnalogOutputParametersDisplayNamesAndIds and the cases in
        // GetAnalogOutputParameterFromId.
        List<Node.ParameterNode> analogOutputParameters =
        [
            GetParameterFromId(id: "OutputType_" + analogOutputNumber.ToString()),
            GetParameterFromId(id: "ErrorOutputLevel_" + analogOutputNumber.ToString()),
            GetParameterFromId(id: "BindingChannelNumber_" + analogOutputNumber.ToString()),
            GetParameterFromId(id: "RangeMinValue4ma_" + analogOutputNumber.ToString()),
            GetParameterFromId(id: "RangeMaxValue20ma_" + analogOutputNumber.ToString()),
            GetParameterFromId(id: "CurrentValue_" + analogOutputNumber.ToString()),
            GetParameterFromId(id: "AnalogOutputWorkStatus_" + analogOutputNumber.ToString()),
        ];

        foreach (var analogOutputParameter in analogOutputParameters)
            folder.Children.Add(item: analogOutputParameter);

        return folder;
    }
    
    #endregion
    
    #region RELAY_PARAMETERS

    /// <summary>
    /// Builds one relay folder from seven suffixed ids, and only numbers 1 and 2 resolve. Short
    /// names such as "Type_1" do not clash with any channel or analog name, so the chain in
    /// GetParameterFromId passes them on to the relay lookup.
    /// </summary>
    private static Node.ParametersFolderNode GetRelayParameters(int relayNumber)
    {
        Node.ParametersFolderNode folder = new(serverNode: null)
        {
            SymbolicName = "RelayParameters" + relayNumber.ToString(),
            DisplayName = "Параметры реле " + relayNumber.ToString(),
        };

        // Keep these ids in step with GetRelayParametersDisplayNamesAndIds and the cases in
        // GetRelayParameterFromId.
        List<Node.ParameterNode> relayParameters =
        [
            GetParameterFromId(id: "Type_" + relayNumber.ToString()),
            GetParameterFromId(id: "Trigger_" + relayNumber.ToString()),
            GetParameterFromId(id: "MonitoredVariable_" + relayNumber.ToString()),
            GetParameterFromId(id: "MinValue_" + relayNumber.ToString()),
            GetParameterFromId(id: "MaxValue_" + relayNumber.ToString()),
            GetParameterFromId(id: "Hysteresis_" + relayNumber.ToString()),
            GetParameterFromId(id: "CurrentState_" + relayNumber.ToString()),
        ];

        foreach (var relayParameter in relayParameters)
            folder.Children.Add(item: relayParameter);

        return folder;
    }

    #endregion
    
    #endregion

    #region IDEVICECONFIGURATION

    /// <summary>
    /// Lists every top-level folder as a (display name, folder id) pair, 27 entries in all. The
    /// order is the five fixed folders, then analog outputs 1 to 4, channels 1 to 16 and relays 1
    /// to 2. These counts match the ranges the indexed parameter lookups accept, and
    /// GetConfiguration builds the folders in this order.
    /// </summary>
    public static List<(string DisplayName, string Id)> GetParametersFoldersDisplayNamesAndIds()
    {
        List<(string DisplayName, string Id)> displayNamesAndIds =
        [
            ("Информация об устройстве", "DeviceInfo"),
            ("Текущие дата и время устройства", "DeviceDateTimeFolder"),
            ("Параметры внешнего интерфейса RS-485", "Rs485Settings"),
            ("Прочие настройки", "OtherSettings"),
            ("Параметры радиоканала LoRa", "LoraSettings"),
        ];

        // Numbered ids use the "prefix_number" form that GetParametersFolderFromId and
        // GetParametersDisplayNamesAndIds split on '_'; for example, output 3 gives
        // "AnalogOutputParameters_3".
        for (int analogOutputNumber = 1; analogOutputNumber <= 4; analogOutputNumber++)
        {
            displayNamesAndIds.Add(
                ("Параметры аналогового выхода " + analogOutputNumber.ToString(),
                    "AnalogOutputParameters_" + analogOutputNumber.ToString()));
        }

        // The 16 channels match the 1 to 16 check in GetChannelParameterFromId.
        for (int channelNumber = 1; channelNumber <= 16; channelNumber++)
        {
            displayNamesAndIds.Add(
                ("Параметры канала измерения " + channelNumber.ToString(),
                    "ChannelParameters_" + channelNumber.ToString()));
        }

        // The 2 relays match the 1 to 2 check in GetRelayParameterFromId.
        for (int relayNumber = 1; relayNumber <= 2; relayNumber++)
        {
            displayNamesAndIds.Add(
                ("Параметры реле " + relayNumber.ToString(),
                    "RelayParameters_" + relayNumber.ToString()));
        }

        return displayNamesAndIds;
    }
    
    /// <summary>
    /// Returns the (display name, parameter id) pairs for one folder id without building any node,
    /// using the same dispatch as GetParametersFolderFromId. The returned ids have the form
    /// GetParameterFromId accepts.
    /// </summary>
    public static List<(string DisplayName, string Id)> GetParametersDisplayNamesAndIds(string parametersFolderId)
    {
        List<(string DisplayName, string Id)>? displayNamesAndIds = null;

        switch (parametersFolderId)
        {
            case "DeviceDateTimeFolder":
                displayNamesAndIds = GetDeviceDateTimeFolderDisplayNamesAndIds();
                break;
            case "Rs485Settings":
                displayNamesAndIds = GetRs485ParametersDisplayNamesAndIds();
                break;
            case "DeviceInfo":
                displayNamesAndIds = GetDeviceInfoParametersDisplayNamesAndIds();
                break;
            case "OtherSettings":
                displayNamesAndIds = GetOtherSettingsParametersDisplayNamesAndIds();
                break;
            case "LoraSettings":
                displayNamesAndIds = GetLoraSettingsDisplayNamesAndIds();
                break;
            default:
                List<string> containsFolderIds = ["ChannelParameters", "AnalogOutputParameters", "RelayParameters"];
                foreach (var containsFolderId in containsFolderIds)
                {
                    if (parametersFolderId.StartsWith(containsFolderId))
                    {
                        // The same split and parse rules apply as in GetParametersFolderFromId: a
                        // missing '_' leaves no parts[1], and int.Parse throws on a part that is
                        // not an integer.
                        string[] parts = parametersFolderId.Split('_');
                        string folderId = parts[0];
                        int number = int.Parse(s: parts[1], style: NumberStyles.Integer, provider: null);

                        // Nothing here calls GetParameterFromId, so an out-of-range number such as
                        // "ChannelParameters_20" still returns a full list. Its ids, like
                        // "Rssi_20", then fail only when passed to GetParameterFromId.
                        switch (folderId)
                        {
                            case "ChannelParameters":
                                displayNamesAndIds = GetChannelParametersDisplayNamesAndIds(number);
                                break;
                            case "AnalogOutputParameters":
                                displayNamesAndIds = GetAnalogOutputParametersDisplayNamesAndIds(number);
                                break;
                            case "RelayParameters":
                                displayNamesAndIds = GetRelayParametersDisplayNamesAndIds(number);
                                break;
                        }
                    }
                }
                break;
        }

        // Null here means the id matched no fixed case and no numbered prefix with an exact first
        // part.
        if (displayNamesAndIds is null)
            throw new ArgumentException();

        return displayNamesAndIds;
    }

    
    /// <summary>
    /// The pairs follow the ids and order used by GetRs485Settings.
    /// </summary>
    private static List<(string DisplayName, string Id)> GetRs485ParametersDisplayNamesAndIds()
    {
        List<(string DisplayName, string Id)> displayNamesAndIds =
        [
            ("Адрес устройства", "DeviceAddress"),
            ("Скорость порта", "BaudRating"),
            ("Четность", "Parity"),
            ("Стоп биты", "StopBits")
        ];
        
        return displayNamesAndIds;
    }
    
    /// <summary>
    /// A single entry, matching GetDeviceDateTimeFolder.
    /// </summary>
    private static List<(string DisplayName, string Id)> GetDeviceDateTimeFolderDisplayNamesAndIds()
    {
        List<(string DisplayName, string Id)> displayNamesAndIds =
        [
            ("Текущие дата и время устройства", "DeviceDateTime"),
        ];
        
        return displayNamesAndIds;
    }

    /// <summary>
    /// The same eight ids in the same order as GetDeviceInfoParameters.
    /// </summary>
    private static List<(string DisplayName, string Id)> GetDeviceInfoParametersDisplayNamesAndIds()
    {
        List<(string DisplayName, string Id)> displayNamesAndIds =
        [
            ("ID устройства", "DeviceId"),
            ("Версия ПО", "SoftwareVersion"),
            ("Версия PCB", "PcbVersion"),
            ("CRC ПО", "SoftwareCrc"),
            ("CRC метрологического ПО", "MetrologicSoftwareCrc"),
            ("Флаги ошибок", "ErrorFlags"),
            ("Заводской номер базовой станции", "BaseStationFactoryNumber"),
            ("Наличие архива", "ArchiveAvailability")
        ];
        
        return displayNamesAndIds;
    }

    /// <summary>
    /// The same three ids in the same order as GetOtherSettingsParameters.
    /// </summary>
    private static List<(string DisplayName, string Id)> GetOtherSettingsParametersDisplayNamesAndIds()
    {
        List<(string DisplayName, string Id)> displayNamesAndIds =
        [
            ("Статус режима поверки", "VerificationStatus"),
            ("Значение для функции управления", "ValueForControlFunction"),
            ("Тип функции управления", "ControlFunctionType"),
        ];
        
        return displayNamesAndIds;
    }

    /// <summary>
    /// The same five ids in the same order as GetLoraParameters.
    /// </summary>
    private static List<(string DisplayName, string Id)> GetLoraSettingsDisplayNamesAndIds()
    {
        List<(string DisplayName, string Id)> displayNamesAndIds =
        [
            ("Частотный диапазон", "FrequencyRange"),
            ("Data rate", "DataRate"),
            ("Мощность передатчика", "TransmitterPower"),
            ("Частота P2P", "P2PFrequency"),
            ("Отправлять подтверждение приема", "SendAcknowledgeReceipt"),
        ];
        
        return displayNamesAndIds;
    }

    /// <summary>
    /// The labels stay fixed and only the ids carry the channel number, so every channel shows the
    /// same 16 labels.
    /// </summary>
    private static List<(string DisplayName, string Id)> GetChannelParametersDisplayNamesAndIds(int channelNumber)
    {
        List<(string DisplayName, string Id)> displayNamesAndIds =
        [
            ("Уникальный адрес преобразователя", "UniqueConverterAddress_" + channelNumber.ToString()),
            ("Временная метка принятого сообщения", "ReceivedMessageTimestamp_" + channelNumber.ToString()),
            ("Reserved", "Reserved_" + channelNumber.ToString()),
            ("Статус преобразователя", "ConverterStatus_" + channelNumber.ToString()),
            ("Значение токовой петли", "CurrentLoopValue_" + channelNumber.ToString()),
            ("Значение в процентах от диапазона измерения", "MeasurementRangePercentageValue_" + channelNumber.ToString()),
            ("Тип СИ", "SiUnit_" + channelNumber.ToString()),
            ("Значение PV", "PvValue_" + channelNumber.ToString()),
            ("Значение минимума диапазона измерения", "MeasurementRangeMinValue_" + channelNumber.ToString()),
            ("Значение максимума диапазона измерения", "MeasurementRangeMaxValue_" + channelNumber.ToString()),
            ("Интервал измерения", "MeasurementInterval_" + channelNumber.ToString()),
            ("Интервал передачи по радиоканалу", "RadioTransmissionInterval_" + channelNumber.ToString()),
            ("Время таймаута", "Timeout_" + channelNumber.ToString()),
            ("RSSI", "Rssi_" + channelNumber.ToString()),
            ("SNR", "Snr_" + channelNumber.ToString()),
            ("Статус радиомодуля", "RadiomoduleStatus_" + channelNumber.ToString()),
        ];
        
        return displayNamesAndIds;
    }

    /// <summary>
    /// The labels stay fixed and only the ids carry the output number; the ids match
    /// GetAnalogOutputParameters.
    /// </summary>
    private static List<(string DisplayName, string Id)> GetAnalogOutputParametersDisplayNamesAndIds(
        int analogOutputNumber)
    {
        List<(string DisplayName, string Id)> displayNamesAndIds =
        [
            ("Тип выхода", "OutputType_" + analogOutputNumber.ToString()),
            ("Уровень выхода при ошибке", "ErrorOutputLevel_" + analogOutputNumber.ToString()),
            ("Номер канала привязки", "BindingChannelNumber_" + analogOutputNumber.ToString()),
            ("Значение минимума диапазона (4 мА)", "RangeMinValue4ma_" + analogOutputNumber.ToString()),
            ("Значение максимума диапазона (20 мА)", "RangeMaxValue20ma_" + analogOutputNumber.ToString()),
            ("Текущее значение", "CurrentValue_" + analogOutputNumber.ToString()),
            ("Статус работы аналогового выхода", "AnalogOutputWorkStatus_" + analogOutputNumber.ToString()),
        ];
        
        return displayNamesAndIds;
    }

    /// <summary>
    /// The labels stay fixed and only the ids carry the relay number; the ids match
    /// GetRelayParameters.
    /// </summary>
    private static List<(string DisplayName, string Id)> GetRelayParametersDisplayNamesAndIds(int relayNumber)
    {
        List<(string DisplayName, string Id)> displayNamesAndIds =
        [
            ("Тип", "Type_" + relayNumber.ToString()),
            ("Триггер", "Trigger_" + relayNumber.ToString()),
            ("Отслеживаемая переменная", "MonitoredVariable_" + relayNumber.ToString()),
            ("Значение минимума", "MinValue_" + relayNumber.ToString()),
            ("Значение максимума", "MaxValue_" + relayNumber.ToString()),
            ("Гистерезис", "Hysteresis_" + relayNumber.ToString()),
            ("Текущее состояние", "CurrentState_" + relayNumber.ToString()),
        ];
        
        return displayNamesAndIds;
    }
    
    /// <summary>
    /// Exact-name lookup for the RS-485 settings at addresses 12 to 15, directly after the
    /// device-info block. It returns null for any other id so that GetParameterFromId moves on to
    /// the next lookup.
    /// </summary>
    private static Node.ParameterNode? GetRs485ParameterFromId(string id)
    {
        Node.ParameterNode? parameter = null;

        switch (id)
        {
            case "DeviceAddress":
                // CreateParameterWithRange takes two numbers ahead of the address, here 1 and 247.
                // In this class it is called only for byte values.
                parameter = IDeviceConfiguration.CreateParameterWithRange<byte>(DeviceType.BaseStation_R1_D,
                    id, 1, 247, 12, 1, "Адрес устройства", true, true);
                break;
            case "BaudRating":
                parameter = IDeviceConfiguration.CreateParameter<R1_D1_Rs485BaudRating>(DeviceType.BaseStation_R1_D,
                    id, 13, 1, "Скорость порта", true, true);
                break;
            case "Parity":
                parameter = IDeviceConfiguration.CreateParameter<Rs485Parity>(DeviceType.BaseStation_R1_D,
                    id, 14, 1, "Четность", true, true);
                break;
            case "StopBits":
                parameter = IDeviceConfiguration.CreateParameter<R1_D1_Rs485StopBits>(DeviceType.BaseStation_R1_D,
                    id, 15, 1, "Стоп биты", true, true);
                break;
        }
        
        return parameter;
    }
    
    /// <summary>
    /// Exact-name lookup for DeviceDateTime, which is two wide at address 16 and so ends at 17,
    /// just before the first analog-output block at 18.
    /// </summary>
    private static Node.ParameterNode? GetDeviceDateTimeFromId(string id)
    {
        Node.ParameterNode? parameter = null;

        if (id == "DeviceDateTime")
        {
            parameter = IDeviceConfiguration.CreateParameter<uint>(DeviceType.BaseStation_R1_D,
                id, 16, 2, "Текущие дата и время устройства", true, true);
        }
        
        return parameter;
    }

    /// <summary>
    /// Exact-name lookup for device information at 0 to 11. The number after the address is 2 for
    /// each uint and 1 for the rest, and each address equals the previous address plus that number.
    /// </summary>
    private static Node.ParameterNode? GetDeviceInfoParameterFromId(string id)
    {
        Node.ParameterNode? parameter = null;

        switch (id)
        {
            case "DeviceId":
                parameter = IDeviceConfiguration.CreateParameter<uint>(DeviceType.BaseStation_R1_D,
                    id, 0, 2, "ID устройства", false, true);
                break;
            case "SoftwareVersion":
                parameter = IDeviceConfiguration.CreateParameter<ushort>(DeviceType.BaseStation_R1_D,
                    id, 2, 1, "Версия ПО", false, true);
                break;
            case "PcbVersion":
                parameter = IDeviceConfiguration.CreateParameter<ushort>(DeviceType.BaseStation_R1_D,
                    id, 3, 1, "Версия PCB", false, true);
                break;
            case "SoftwareCrc":
                parameter = IDeviceConfiguration.CreateParameter<uint>(DeviceType.BaseStation_R1_D,
                    id, 4, 2, "CRC ПО", false, true);
                break;
            case "MetrologicSoftwareCrc":
                parameter = IDeviceConfiguration.CreateParameter<uint>(DeviceType.BaseStation_R1_D,
                    id, 6, 2, "CRC метрологической части ПО", false, true);
                break;
            case "ErrorFlags":
                parameter = IDeviceConfiguration.CreateParameter<ErrorFlag>(DeviceType.BaseStation_R1_D,
                    id, 8, 1, "Флаги ошибок", false, false);
                break;
            case "BaseStationFactoryNumber":
                parameter = IDeviceConfiguration.CreateParameter<uint>(DeviceType.BaseStation_R1_D, 
                    id, 9, 2, "Заводской номер базовой станции", false, true);
                break;
            case "ArchiveAvailability":
                parameter = IDeviceConfiguration.CreateParameter<ArchiveAvailability>(DeviceType.BaseStation_R1_D,
                    id, 11, 1, "Наличие архива", false, true);
                break;
        }
        
        return parameter;
    }

    /// <summary>
    /// Addresses 467 to 470 follow the last channel block, which ends at 83 + 24 × 15 + 23 = 466.
    /// </summary>
    private static Node.ParameterNode? GetOtherSettingsParameterFromId(string id)
    {
        Node.ParameterNode? parameter = null;

        switch (id)
        {
            case "VerificationStatus":
                parameter = IDeviceConfiguration.CreateParameter<VerificationStatus>(DeviceType.BaseStation_R1_D, 
                    id, 467, 1, "Статус режима поверки", false, false);
                break;
            case "ValueForControlFunction":
                parameter = IDeviceConfiguration.CreateParameter<uint>(DeviceType.BaseStation_R1_D,
                    id, 468, 2, "Значение для функции управления", true, false);
                break;
            case "ControlFunctionType":
                parameter = IDeviceConfiguration.CreateParameter<ControlFunctionType>(DeviceType.BaseStation_R1_D,
                    id, 470, 1, "Тип функции управления", true, false);
                break;
        }
        
        return parameter;
    }
    
    /// <summary>
    /// The LoRa settings start at 78 because relay 2 ends at 58 + 10 + 9 = 77.
    /// </summary>
    private static Node.ParameterNode? GetLoraSettingsParameterFromId(string id)
    {
        Node.ParameterNode? parameter = null;

        switch (id)
        {
            case "FrequencyRange":
                parameter = IDeviceConfiguration.CreateParameter<FrequencyRange>(DeviceType.BaseStation_R1_D,
                    id, 78, 1, "Частотный диапазон", false, true);
                break;
            case "DataRate":
                parameter = IDeviceConfiguration.CreateParameter<Point.DataRate>(DeviceType.BaseStation_R1_D,
                    id, 79, 1, "Data rate", true, true);
                break;
            case "TransmitterPower":
                parameter = IDeviceConfiguration.CreateParameterWithRange<byte>(DeviceType.BaseStation_R1_D,
                    id, 0, 15, 80, 1, "Мощность передатчика", true, true);
                break;
            case "P2PFrequency":
                parameter = IDeviceConfiguration.CreateParameter<Point.P2PFrequency>(DeviceType.BaseStation_R1_D,
                    id, 81, 1, "Частота P2P", true, true);
                break;
            case "SendAcknowledgeReceipt":
                parameter = IDeviceConfiguration.CreateParameter<SendReceivingDataAcknowledgment>(DeviceType.BaseStation_R1_D,
                    id, 82, 1, "Отправлять подтверждение приема", true, true);
                break;
        }
        
        return parameter;
    }

    /// <summary>
    /// Resolves "name_n" ids for channels 1 to 16. The id is split on '_', and parts[1] must parse
    /// as an integer within range, otherwise null lets the chain continue. Analog and relay ids
    /// also pass through here: "Type_1" parses and passes the range check, then falls through the
    /// switch and returns null.
    /// </summary>
    private static Node.ParameterNode? GetChannelParameterFromId(string id)
    {
        Node.ParameterNode? parameter = null;
        // An id with more underscores, such as "A_B_1", puts a non-number in parts[1] and returns
        // null.
        string[] parts = id.Split('_');
        if (!int.TryParse(s: parts[1], style: NumberStyles.Integer, provider: null, out int channelNumber))
            return null;
        if (channelNumber is < 1 or > 16)
            return null;

        // Each channel occupies a 24-address block starting at 83: channel 1 starts at 83, channel
        // 2 at 107 and channel 16 at 443. The fields below are offsets into this block, and each
        // starts where the previous one ends (two for uint and float, one otherwise), so the last
        // field at +23 fills the block exactly. The largest address, 466, fits the ushort cast.
        ushort baseRegAddress = (ushort)(83 + 24 * (channelNumber - 1));
        
        // Example: "PvValue_2" gives base 107 and address 107 + 12 = 119. A name not listed here
        // returns null even when the number is in range.
        switch (parts[0])
        {
            case "UniqueConverterAddress":
                parameter = IDeviceConfiguration.CreateParameter<uint>(DeviceType.BaseStation_R1_D,
                    id, baseRegAddress, 2, "Уникальный адрес преобразователя", true, false);
                break;
            case "ReceivedMessageTimestamp":
                parameter = IDeviceConfiguration.CreateParameter<uint>(DeviceType.BaseStation_R1_D,
                    id, (ushort)(baseRegAddress + 2), 2, "Временная метка принятого сообщения", false, false);
                break;
            case "Reserved":
                parameter = IDeviceConfiguration.CreateParameter<float>(DeviceType.BaseStation_R1_D,
                    id, (ushort)(baseRegAddress + 4), 2, "Reserved", false, true);
                break;
            case "ConverterStatus":
                parameter = IDeviceConfiguration.CreateParameter<ConverterStatus>(DeviceType.BaseStation_R1_D,
                    id, (ushort)(baseRegAddress + 6), 1, "Статус преобразователя", false, false);
                break;
            case "CurrentLoopValue":
                parameter = IDeviceConfiguration.CreateParameter<float>(DeviceType.BaseStation_R1_D,
                    id, (ushort)(baseRegAddress + 7), 2, "Значение токовой петли", false, false);
                break;
            case "MeasurementRangePercentageValue":
                parameter = IDeviceConfiguration.CreateParameter<float>(DeviceType.BaseStation_R1_D,
                    id, (ushort)(baseRegAddress + 9), 2, "Значение в процентах от диапазона измерения", false, false);
                break;
            case "SiUnit":
                parameter = IDeviceConfiguration.CreateParameter<SIUnit>(DeviceType.BaseStation_R1_D,
                    id, (ushort)(baseRegAddress + 11), 1, "Тип СИ", false, false);
                break;
            case "PvValue":
                parameter = IDeviceConfiguration.CreateParameter<float>(DeviceType.BaseStation_R1_D,
                    id, (ushort)(baseRegAddress + 12), 2, "Значение PV", false, false);
                break;
            case "MeasurementRangeMinValue":
                parameter = IDeviceConfiguration.CreateParameter<float>(DeviceType.BaseStation_R1_D,
                    id, (ushort)(baseRegAddress + 14), 2, "Значение минимума диапазона измерения", false, false);
                break;
            case "MeasurementRangeMaxValue":
                parameter = IDeviceConfiguration.CreateParameter<float>(DeviceType.BaseStation_R1_D,
                    id, (ushort)(baseRegAddress + 16), 2, "Значение максимума диапазона измерения", false, false);
                break;
            case "MeasurementInterval":
                // The three byte settings in each channel pass bound pairs to
                // CreateParameterWithRange: 1 and 30, 1 and 240, and 1 and 245.
                parameter = IDeviceConfiguration.CreateParameterWithRange<byte>(DeviceType.BaseStation_R1_D,
                    id, 1, 30, (ushort)(baseRegAddress + 18), 1, "Интервал измерения", true, false);
                break;
            case "RadioTransmissionInterval":
                parameter = IDeviceConfiguration.CreateParameterWithRange<byte>(DeviceType.BaseStation_R1_D,
                    id, 1, 240, (ushort)(baseRegAddress + 19), 1, "Интервал передачи по радиоканалу", true, false);
                break;
            case "Timeout":
                parameter = IDeviceConfiguration.CreateParameterWithRange<byte>(DeviceType.BaseStation_R1_D,
                    id, 1, 245, (ushort)(baseRegAddress + 20), 1, "Время таймаута", true, false);
                break;
            case "Rssi":
                parameter = IDeviceConfiguration.CreateParameter<short>(DeviceType.BaseStation_R1_D,
                    id, (ushort)(baseRegAddress + 21), 1, "RSSI", false, false);
                break;
            case "Snr":
                parameter = IDeviceConfiguration.CreateParameter<short>(DeviceType.BaseStation_R1_D,
                    id, (ushort)(baseRegAddress + 22), 1, "SNR", false, false);
                break;
            case "RadiomoduleStatus":
                parameter = IDeviceConfiguration.CreateParameter<RadioModuleStatus>(DeviceType.BaseStation_R1_D,
                    id, (ushort)(baseRegAddress + 23), 1, "Статус радиомодуля", false, false);
                break;
        }

        return parameter;
    }
    
    /// <summary>
    /// Resolves "name_n" ids for analog outputs 1 to 4, using the same split, parse and range rules
    /// as the channel lookup; any failure returns null.
    /// </summary>
    private static Node.ParameterNode? GetAnalogOutputParameterFromId(string id)
    {
        Node.ParameterNode? parameter = null;
        string[] parts = id.Split('_');
        if (!int.TryParse(s: parts[1], style: NumberStyles.Integer, provider: null, out int numberOfChannel))
            return null;
        if (numberOfChannel is < 1 or > 4)
            return null;

        // Analog outputs use 10-address blocks from 18: output 1 spans 18 to 27 and output 4 spans
        // 48 to 57, ending just before relay 1 at 58. Example: "RangeMaxValue20ma_3" gives base 38
        // and address 38 + 5 = 43.
        ushort baseRegAddress = (ushort)(18 + 10 * (numberOfChannel - 1));

        switch (parts[0])
        {
            case "OutputType":
                parameter = IDeviceConfiguration.CreateParameter<OutputType>(DeviceType.BaseStation_R1_D,
                    id, baseRegAddress, 1, "Тип выхода", false, true);
                break;
            case "ErrorOutputLevel":
                parameter = IDeviceConfiguration.CreateParameter<OutputErrorLevel>(DeviceType.BaseStation_R1_D,
                    id, (ushort)(baseRegAddress + 1), 1, "Уровень выхода при ошибке", true, true);
                break;
            case "BindingChannelNumber":
                // BindingChannelNumber takes 0 and 15 as its pair, where the channel lookup counts
                // channels from 1 to 16.
                parameter = IDeviceConfiguration.CreateParameterWithRange<byte>(DeviceType.BaseStation_R1_D,
                    id, 0, 15, (ushort)(baseRegAddress + 2), 1, "Номер канала привязки", true, true);
                break;
            case "RangeMinValue4ma":
                parameter = IDeviceConfiguration.CreateParameter<float>(DeviceType.BaseStation_R1_D,
                    id, (ushort)(baseRegAddress + 3), 2, "Значение минимума диапазона (4 мА)", true, true);
                break;
            case "RangeMaxValue20ma":
                parameter = IDeviceConfiguration.CreateParameter<float>(DeviceType.BaseStation_R1_D,
                    id, (ushort)(baseRegAddress + 5), 2, "Значение максимума диапазона (20 мА)", true, true);
                break;
            case "CurrentValue":
                parameter = IDeviceConfiguration.CreateParameter<float>(DeviceType.BaseStation_R1_D,
                    id, (ushort)(baseRegAddress + 7), 2, "Текущее значение", false, false);
                break;
            case "AnalogOutputWorkStatus":
                parameter = IDeviceConfiguration.CreateParameter<AnalogOutputWorkStatus>(DeviceType.BaseStation_R1_D,
                    id, (ushort)(baseRegAddress + 9), 1, "Статус работы аналогового выхода", false, false);
                break;
        }

        return parameter;
    }
    
    /// <summary>
    /// Resolves "name_n" ids for relays 1 and 2. It is last in the chain, so its null result is
    /// what makes GetParameterFromId throw for unknown ids.
    /// </summary>
    private static Node.ParameterNode? GetRelayParameterFromId(string id)
    {
        Node.ParameterNode? parameter = null;
        string[] parts = id.Split('_');
        if (!int.TryParse(s: parts[1], style: NumberStyles.Integer, provider: null, out int numberOfChannel))
            return null;
        if (numberOfChannel is < 1 or > 2)
            return null;

        // Relays use 10-address blocks from 58: relay 1 spans 58 to 67 and relay 2 spans 68 to 77,
        // ending just before FrequencyRange at 78. Example: "Hysteresis_2" gives base 68 and
        // address 68 + 7 = 75.
        ushort baseRegAddress = (ushort)(58 + 10 * (numberOfChannel - 1));

        switch (parts[0])
        {
            case "Type":
                parameter = IDeviceConfiguration.CreateParameter<RelayType>(DeviceType.BaseStation_R1_D,
                    id, baseRegAddress, 1, "Тип", false, true);
                break;
            case "Trigger":
                parameter = IDeviceConfiguration.CreateParameter<RelayTrigger>(DeviceType.BaseStation_R1_D,
                    id, (ushort)(baseRegAddress + 1), 1, "Триггер", true, true);
                break;
            case "MonitoredVariable":
                parameter = IDeviceConfiguration.CreateParameter<RelayTrackableVariable>(DeviceType.BaseStation_R1_D,
                    id, (ushort)(baseRegAddress + 2), 1, "Отслеживаемая переменная", true, true);
                break;
            case "MinValue":
                parameter = IDeviceConfiguration.CreateParameter<float>(DeviceType.BaseStation_R1_D,
                    id, (ushort)(baseRegAddress + 3), 2, "Значение минимума", true, true);
                break;
            case "MaxValue":
                parameter = IDeviceConfiguration.CreateParameter<float>(DeviceType.BaseStation_R1_D,
                    id, (ushort)(baseRegAddress + 5), 2, "Значение максимума", true, true);
                break;
            case "Hysteresis":
                parameter = IDeviceConfiguration.CreateParameter<float>(DeviceType.BaseStation_R1_D,
                    id, (ushort)(baseRegAddress + 7), 2, "Гистерезис", true, true);
                break;
            case "CurrentState":
                parameter = IDeviceConfiguration.CreateParameter<RelayStatus>(DeviceType.BaseStation_R1_D,
                    id, (ushort)(baseRegAddress + 9), 1, "Текущее состояние", false, false);
                break;
        }

        return parameter;
    }
    
    /// <summary>
    /// Builds the whole tree: a root folder with one child per entry of
    /// GetParametersFoldersDisplayNamesAndIds, 27 children in listed order. Nothing is caught, so
    /// any id a folder builder cannot resolve makes the whole call throw.
    /// </summary>
    public static Node.ParametersFolderNode GetConfiguration()
    {
        Node.ParametersFolderNode rootFolder = new(serverNode: null)
        {
            SymbolicName = "BaseStation_R1_D_Configuration",
            DisplayName = "Конфигурация базовой станции R1-Д",
        };

        List<(string DisplayName, string Id)> displayNamesAndIds = GetParametersFoldersDisplayNamesAndIds();
        // Only the id is used; display names from the list are discarded, and each folder's
        // DisplayName comes from its builder.
        foreach (var (_, id) in displayNamesAndIds)
        {
            Node.ParametersFolderNode parametersFolder = GetParametersFolderFromId(id: id);
            rootFolder.Children.Add(item: parametersFolder);

            // Each child folder is collapsed after it is added; this method does not set
            // IsExpanded on the root.
            parametersFolder.IsExpanded = false;
        }
        
        return rootFolder;
    }
    
    #endregion
}
