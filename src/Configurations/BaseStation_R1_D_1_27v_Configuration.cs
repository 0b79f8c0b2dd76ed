/*
 * Describes one base-station device's register layout as a tree of parameter nodes grouped into
 * folders. Parameter nodes are built on demand by several id resolvers. Each resolver maps a
 * string id to an address, a slot count, a value type and a display name, and passes them to the
 * IDeviceConfiguration factory helpers. Folders are built by resolving a fixed list of child ids
 * through GetParameterFromId, and GetConfiguration walks the folder id list to assemble the whole
 * tree. A parallel set of display-name/id lists lets callers browse folders and parameters without
 * building nodes. Indexed ids such as "PvValue_3" carry a channel, output or relay number after an
 * underscore, and the address is derived from that number.
 */
using System;
using System.Collections.Generic;
using Point;
using static Point.DeviceType;

namespace FendeNor.Configurations;

/// <summary>
/// Holds no fields, and every member is static. Each call builds fresh node objects, so no result
/// is shared between calls. Parameter addresses run contiguously from 0 to 470: device info 0–11,
/// RS-485 12–15, date/time 16–17, analog outputs 18–57, relays 58–77, LoRa 78–82, channels 83–466
/// and other settings 467–470.
/// </summary>
public class BaseStation_R1_D_1_27v_Configuration: IDeviceConfiguration
{
    /// <summary>
    /// Private, so the class is never instantiated and is used only through its static members.
    /// </summary>
    private BaseStation_R1_D_1_27v_Configuration()
    {
    }
    
    
    /// <summary>
    /// Resolves a parameter id to a new node by asking each resolver in turn. A resolver returns
    /// null when the id is not one of its own. Both plain ids ("Parity") and indexed ids ("Snr_5")
    /// come through here, as does every child lookup made while building folders.
    /// </summary>
    public static Models.Nodes.ParameterNode GetParameterFromId(string id)
    {
        // Order matters here. The five resolvers for plain ids come first because the last three
        // split the id on '_' and read parts[1], so any id reaching them must contain an
        // underscore. Among the indexed resolvers, names do not overlap. For example, "Type_1"
        // falls through the channel and analog-output resolvers, where no name matches, to the
        // relay resolver.
        var getParameterFunctions = new List<Func<string, Models.Nodes.ParameterNode?>>
        {
            GetRs485ParameterFromId,
            GetDeviceDateTimeFromId,
            GetDeviceInfoParameterFromId,
            GetOtherSettingsParameterFromId,
            GetLoraSettingsParameterFromId,
            GetChannelParameterFromId,
            GetAnalogOutputParameterFromId,
            GetRelayParameterFromId
        };
            
        foreach (var func in getParameterFunctions)
        {
            // Stops at the first non-null result, so later resolvers are not called.
            var result = func(id);
            if (result is not null)
            {
                return result;
            }
        }
        
        // Reached when no resolver knows the id. This includes indexed ids whose number is out of
        // range, e.g. "Snr_17" (channels stop at 16) or "Type_3" (relays stop at 2).
        throw new ArgumentException();
    }
    
    /// <summary>
    /// Builds a folder node for a lookup id taken from GetParametersFoldersDisplayNamesAndIds. Five
    /// plain ids map to fixed folders, and the three indexed families use the form "Prefix_N".
    /// </summary>
    public static Models.Nodes.ParametersFolderNode GetParametersFolderFromId(string id)
    {
        Models.Nodes.ParametersFolderNode? folder = null;
        // These plain ids are the same strings listed in GetParametersFoldersDisplayNamesAndIds,
        // not the folders' SymbolicName values.
        switch (id)
        {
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
                // Handles indexed folder ids: the prefix picks the family and the part after '_'
                // is the number. The loop keeps running after a match, but none of these prefixes
                // starts another, so at most one iteration gets past the StartsWith check.
                foreach (string? folderId in new List<string>{"ChannelParameters", "AnalogOutputParameters", "RelayParameters"})
                {
                    if (!id.StartsWith(folderId))
                    {
                        continue;
                    }
                    
                    // For example, "AnalogOutputParameters_2" splits into
                    // ["AnalogOutputParameters", "2"] and leads to GetAnalogOutputParameters(2).
                    // The id must therefore be exactly prefix, underscore, number.
                    var parts = id.Split('_');
                    var folderName = parts[0];
                    // int.Parse throws FormatException for a non-numeric suffix. Unlike the
                    // parameter resolvers, there is no TryParse fallback here.
                    var channelNumber = int.Parse(parts[1]);
                    // parts[0] is compared exactly, so "ChannelParametersX_1" passes StartsWith
                    // but matches no case and leaves folder null.
                    switch (folderName)
                    {
                        case "ChannelParameters":
                            // No range check happens at this level. "ChannelParameters_20" reaches
                            // GetChannelParameters(20), whose first child lookup throws
                            // ArgumentException.
                            folder = GetChannelParameters(channelNumber);
                            break;
                        case "AnalogOutputParameters":
                            folder = GetAnalogOutputParameters(channelNumber);
                            break;
                        case "RelayParameters":
                            folder = GetRelayParameters(channelNumber);
                            break;
                    }
                }
                break;
        }
        
        // Covers unknown plain ids and prefixed ids whose name part matched no case.
        if (folder is null)
        {
            throw new ArgumentException();
        }

        return folder;
    }

    /// <summary>
    /// Children appear in the order of the list below. Each child is resolved through
    /// GetParameterFromId, so an id here that no resolver knows makes the whole folder call throw
    /// ArgumentException.
    /// </summary>
    private static Models.Nodes.ParametersFolderNode GetRs485Settings()
    {
        var folder = new Models.Nodes.ParametersFolderNode
        {
            SymbolicName = "Rs485Settings",
            DisplayName = "Параметры внешнего интерфейса RS-485"
        };

        var parameters = new List<Models.Nodes.ParameterNode>
        {
            GetParameterFromId("DeviceAddress"),
            GetParameterFromId("BaudRating"),
            GetParameterFromId("Parity"),
            GetParameterFromId("StopBits"),
        };
        
        foreach (var parameter in parameters)
        {
            folder.Children.Add(parameter);
        }

        return folder;
    }
    
    /// <summary>
    /// Holds the single device clock parameter, a two-slot uint at address 16.
    /// </summary>
    private static Models.Nodes.ParametersFolderNode GetDeviceDateTimeFolder()
    {
        var folder = new Models.Nodes.ParametersFolderNode
        {
            SymbolicName = "DeviceDateTimeFolder",
            DisplayName = "Текущие дата и время устройства"
        };

        var parameters = new List<Models.Nodes.ParameterNode>
        {
            GetParameterFromId("DeviceDateTime"),
        };
        
        foreach (var parameter in parameters)
        {
            folder.Children.Add(parameter);
        }

        return folder;
    }
    
    /// <summary>
    /// The node's SymbolicName is "DeviceInfoParameters", while GetParametersFolderFromId reaches
    /// this folder with the id "DeviceInfo". The two strings are not interchangeable.
    /// </summary>
    private static Models.Nodes.ParametersFolderNode GetDeviceInfoParameters()
    {
        var folder = new Models.Nodes.ParametersFolderNode
        {
            SymbolicName = "DeviceInfoParameters",
            DisplayName = "Информация об устройстве"
        };

        var parameters = new List<Models.Nodes.ParameterNode>
        {
            GetParameterFromId("DeviceId"),
            GetParameterFromId("SoftwareVersion"),
            GetParameterFromId("PcbVersion"),
            GetParameterFromId("SoftwareCrc"),
            GetParameterFromId("MetrologicSoftwareCrc"),
            GetParameterFromId("ErrorFlags"),
            GetParameterFromId("BaseStationFactoryNumber"),
            GetParameterFromId("ArchiveAvailability"),
        };
        
        foreach (var parameter in parameters)
        {
            folder.Children.Add(parameter);
        }

        return folder;
    }
    
    /// <summary>
    /// The SymbolicName "OtherSettingsParameters" differs from the lookup id "OtherSettings". The
    /// three children live at 467–470, after the channel block.
    /// </summary>
    private static Models.Nodes.ParametersFolderNode GetOtherSettingsParameters()
    {
        var folder = new Models.Nodes.ParametersFolderNode
        {
            SymbolicName = "OtherSettingsParameters",
            DisplayName = "Прочие настройки"
        };

        var parameters = new List<Models.Nodes.ParameterNode>
        {
            GetParameterFromId("VerificationStatus"),
            GetParameterFromId("ValueForControlFunction"),
            GetParameterFromId("ControlFunctionType"),
        };
        
        foreach (var parameter in parameters)
        {
            folder.Children.Add(parameter);
        }

        return folder;
    }
    
    /// <summary>
    /// LoRa radio parameters at addresses 78–82, resolved by GetLoraSettingsParameterFromId.
    /// </summary>
    private static Models.Nodes.ParametersFolderNode GetLoraParameters()
    {
        var folder = new Models.Nodes.ParametersFolderNode
        {
            SymbolicName = "LoraSettings",
            DisplayName = "Параметры радиоканала LoRa"
        };

        var parameters = new List<Models.Nodes.ParameterNode>
        {
            GetParameterFromId("FrequencyRange"),
            GetParameterFromId("DataRate"),
            GetParameterFromId("TransmitterPower"),
            GetParameterFromId("P2PFrequency"),
            GetParameterFromId("SendAcknowledgeReceipt"),
        };
        
        foreach (var parameter in parameters)
        {
            folder.Children.Add(parameter);
        }

        return folder;
    }

    /// <summary>
    /// Builds the 16 parameters of one measurement channel, each child id being the name plus "_"
    /// plus the number. For example, channel 3 gives "PvValue_3" at 83 + 48 + 12 = 143. Numbers
    /// outside 1–16 make the first child lookup throw ArgumentException. The SymbolicName has no
    /// underscore ("ChannelParameters3"), unlike the lookup id "ChannelParameters_3".
    /// </summary>
    private static Models.Nodes.ParametersFolderNode GetChannelParameters(int channelNumber)
    {
        var folder = new Models.Nodes.ParametersFolderNode
        {
            SymbolicName = "ChannelParameters" + channelNumber,
            DisplayName = "Параметры канала " + channelNumber
        };

        var parameters = new List<Models.Nodes.ParameterNode>
        {
            GetParameterFromId("UniqueConverterAddress_" + channelNumber),
            GetParameterFromId("ReceivedMessageTimestamp_" + channelNumber),
            GetParameterFromId("Reserved_" + channelNumber),
            GetParameterFromId("ConverterStatus_" + channelNumber),
            GetParameterFromId("CurrentLoopValue_" + channelNumber),
            GetParameterFromId("MeasurementRangePercentageValue_" + channelNumber),
            GetParameterFromId("SiUnit_" + channelNumber),
            GetParameterFromId("PvValue_" + channelNumber),
            GetParameterFromId("MeasurementRangeMinValue_" + channelNumber),
            GetParameterFromId("MeasurementRangeMaxValue_" + channelNumber),
            GetParameterFromId("MeasurementInterval_" + channelNumber),
            GetParameterFromId("RadioTransmissionInterval_" + channelNumber),
            GetParameterFromId("Timeout_" + channelNumber),
            GetParameterFromId("Rssi_" + channelNumber),
            GetParameterFromId("Snr_" + channelNumber),
            GetParameterFromId("RadiomoduleStatus_" + channelNumber),
        };
        
        foreach (var parameter in parameters)
        {
            folder.Children.Add(parameter);
        }

        return folder;
    }
    
    /// <summary>
    /// Builds the seven parameters of one analog output, numbers 1–4. Output 2 starts at 18 + 10 =
    /// 28, so "CurrentValue_2" lands at 35. A number of 5 or more makes "OutputType_5" unresolvable
    /// and the call throws.
    /// </summary>
    private static Models.Nodes.ParametersFolderNode GetAnalogOutputParameters(int analogOutputNumber)
    {
        var folder = new Models.Nodes.ParametersFolderNode
        {
            SymbolicName = "AnalogOutputParameters" + analogOutputNumber,
            DisplayName = "Параметры аналогового выхода " + analogOutputNumber
        };

        var parameters = new List<Models.Nodes.ParameterNode>
        {
            GetParameterFromId("OutputType_" + analogOutputNumber),
            GetParameterFromId("ErrorOutputLevel_" + analogOutputNumber),
            GetParameterFromId("BindingChannelNumber_" + analogOutputNumber),
            GetParameterFromId("RangeMinValue4ma_" + analogOutputNumber),
            GetParameterFromId("RangeMaxValue20ma_" + analogOutputNumber),
            GetParameterFromId("CurrentValue_" + analogOutputNumber),
            GetParameterFromId("AnalogOutputWorkStatus_" + analogOutputNumber),
        };
        
        foreach (var parameter in parameters)
        {
            folder.Children.Add(parameter);
        }

        return folder;
    }
    
    /// <summary>
    /// Builds the seven parameters of one relay, numbers 1–2. Relay 2 starts at 58 + 10 = 68, so
    /// "Hysteresis_2" is at 75. Short names like "Type" and "MinValue" are used by no channel or
    /// analog-output name, so only the relay resolver answers them.
    /// </summary>
    private static Models.Nodes.ParametersFolderNode GetRelayParameters(int relayNumber)
    {
        var folder = new Models.Nodes.ParametersFolderNode
        {
            SymbolicName = "RelayParameters" + relayNumber,
            DisplayName = "Параметры реле " + relayNumber
        };

        var parameters = new List<Models.Nodes.ParameterNode>
        {
            GetParameterFromId("Type_" + relayNumber),
            GetParameterFromId("Trigger_" + relayNumber),
            GetParameterFromId("MonitoredVariable_" + relayNumber),
            GetParameterFromId("MinValue_" + relayNumber),
            GetParameterFromId("MaxValue_" + relayNumber),
            GetParameterFromId("Hysteresis_" + relayNumber),
            GetParameterFromId("CurrentState_" + relayNumber),
        };
        
        foreach (var parameter in parameters)
        {
            folder.Children.Add(parameter);
        }

        return folder;
    }
    
    /// <summary>
    /// Lists every folder as (display name, lookup id) in the order GetConfiguration adds them.
    /// That is five fixed folders, then analog outputs 1–4, channels 1–16 and relays 1–2, 27
    /// entries in all. Indexed ids use the "Prefix_N" form that GetParametersFolderFromId splits.
    /// </summary>
    public static List<(string DisplayName, string Id)> GetParametersFoldersDisplayNamesAndIds()
    {
        var parametersFolders = new List<(string DisplayName, string Id)>
        {
            ("Информация об устройстве", "DeviceInfo"),
            ("Текущие дата и время устройства", "DeviceDateTimeFolder"),
            ("Параметры внешнего интерфейса RS-485", "Rs485Settings"),
            ("Прочие настройки", "OtherSettings"),
            ("Параметры радиоканала LoRa", "LoraSettings"),
        };

        // The bound 4 must match the 1–4 check in GetAnalogOutputParameterFromId; a higher bound
        // would add an id whose folder build throws ArgumentException.
        for (var i = 1; i <= 4; i++)
        {
            parametersFolders.Add(("Параметры аналогового выхода " + i, "AnalogOutputParameters_" + i));
        }
        
        // The bound 16 must match the 1–16 check in GetChannelParameterFromId and the 24-slot
        // block arithmetic there.
        for (var i = 1; i <= 16; i++)
        {
            parametersFolders.Add(("Параметры канала измерения " + i, "ChannelParameters_" + i));
        }
        
        // The bound 2 must match the 1–2 check in GetRelayParameterFromId, because relay 3 would
        // overlap the LoRa addresses from 78.
        for (var i = 1; i <= 2; i++)
        {
            parametersFolders.Add(("Параметры реле " + i, "RelayParameters_" + i));
        }
        
        return parametersFolders;
    }
    
    /// <summary>
    /// Returns the (display name, id) pairs for one folder without building any nodes. It accepts
    /// the same folder ids and "Prefix_N" format as GetParametersFolderFromId and throws
    /// ArgumentException when nothing is assigned. The returned ids are strings GetParameterFromId
    /// resolves, so these lists must stay in step with the folder builders and resolvers.
    /// </summary>
    public static List<(string DisplayName, string Id)> GetParametersDisplayNamesAndIds(string parametersFolderId)
    {
        List<(string DisplayName, string Id)>? parameters = null;
        switch (parametersFolderId)
        {
            case "DeviceDateTimeFolder":
                parameters = GetDeviceDateTimeFolderDisplayNamesAndIds();
                break;
            case "Rs485Settings" :
                parameters = GetRs485ParametersDisplayNamesAndIds();
                break;
            case "DeviceInfo" :
                parameters = GetDeviceInfoParametersDisplayNamesAndIds();
                break;
            case "OtherSettings" :
                parameters = GetOtherSettingsParametersDisplayNamesAndIds();
                break;
            case "LoraSettings" :
                parameters = GetLoraSettingsDisplayNamesAndIds();
                break;
            default:
                // Uses the same prefix dispatch as GetParametersFolderFromId, e.g.
                // "RelayParameters_2" leads to GetRelayParametersDisplayNamesAndIds(2). No range
                // check happens here, so "ChannelParameters_99" returns a list of ids that
                // GetParameterFromId rejects.
                foreach (string? folderId in new List<string>{"ChannelParameters", "AnalogOutputParameters", "RelayParameters"})
                {
                    if (!parametersFolderId.StartsWith(folderId))
                    {
                        continue;
                    }
                    
                    var parts = parametersFolderId.Split('_');
                    var folderName = parts[0];
                    // Throws FormatException on a non-numeric suffix, as in the folder builder.
                    var channelNumber = int.Parse(parts[1]);
                    switch (folderName)
                    {
                        case "ChannelParameters":
                            parameters = GetChannelParametersDisplayNamesAndIds(channelNumber);
                            break;
                        case "AnalogOutputParameters":
                            parameters = GetAnalogOutputParametersDisplayNamesAndIds(channelNumber);
                            break;
                        case "RelayParameters":
                            parameters = GetRelayParametersDisplayNamesAndIds(channelNumber);
                            break;
                    }
                }
                break;
        }

        // Null here means an unknown plain id or a prefixed id whose name part matched no case.
        if (parameters is null)
        {
            throw new ArgumentException();
        }

        return parameters;
    }

    /// <summary>
    /// Ids match GetRs485ParameterFromId, and the order matches GetRs485Settings.
    /// </summary>
    private static List<(string DisplayName, string Id)> GetRs485ParametersDisplayNamesAndIds()
    {
        return new List<(string DisplayName, string Id)>
        {
            ("Адрес устройства", "DeviceAddress"),
            ("Скорость порта", "BaudRating"),
            ("Четность", "Parity"),
            ("Стоп биты", "StopBits"),
        };
    }
    
    /// <summary>
    /// Single entry, whose id resolves in GetDeviceDateTimeFromId.
    /// </summary>
    private static List<(string DisplayName, string Id)> GetDeviceDateTimeFolderDisplayNamesAndIds()
    {
        return new List<(string DisplayName, string Id)>
        {
            ("Текущие дата и время устройства", "DeviceDateTime"),
        };
    }
    
    /// <summary>
    /// Same ids and order as the children built by GetDeviceInfoParameters.
    /// </summary>
    private static List<(string DisplayName, string Id)> GetDeviceInfoParametersDisplayNamesAndIds()
    {
        return new List<(string DisplayName, string Id)>
        {
            ("ID устройства", "DeviceId"),
            ("Версия ПО", "SoftwareVersion"),
            ("Версия PCB", "PcbVersion"),
            ("CRC ПО", "SoftwareCrc"),
            ("CRC метрологического ПО", "MetrologicSoftwareCrc"),
            ("Флаги ошибок", "ErrorFlags"),
            ("Заводской номер базовой станции", "BaseStationFactoryNumber"),
            ("Наличие архива", "ArchiveAvailability"),
        };
    }
    
    /// <summary>
    /// Same ids and order as the children of GetOtherSettingsParameters.
    /// </summary>
    private static List<(string DisplayName, string Id)> GetOtherSettingsParametersDisplayNamesAndIds()
    {
        return new List<(string DisplayName, string Id)>
        {
            ("Статус режима поверки", "VerificationStatus"),
            ("Значение для функции управления", "ValueForControlFunction"),
            ("Тип функции управления", "ControlFunctionType"),
        };
    }
    
    /// <summary>
    /// Same ids and order as the children of GetLoraParameters.
    /// </summary>
    private static List<(string DisplayName, string Id)> GetLoraSettingsDisplayNamesAndIds()
    {
        return new List<(string DisplayName, string Id)>
        {
            ("Частотный диапазон", "FrequencyRange"),
            ("Data rate", "DataRate"),
            ("Мощность передатчика", "TransmitterPower"),
            ("Частота P2P", "P2PFrequency"),
            ("Отправлять подтверждение приема", "SendAcknowledgeReceipt"),
        };
    }

    /// <summary>
    /// Each id is the name plus "_" plus the channel number, as in GetChannelParameters, e.g.
    /// channel 7 gives "Rssi_7".
    /// </summary>
    private static List<(string DisplayName, string Id)> GetChannelParametersDisplayNamesAndIds(int channelNumber)
    {
        return new List<(string DisplayName, string Id)>
        {
            ("Уникальный адрес преобразователя", "UniqueConverterAddress_" + channelNumber),
            ("Временная метка принятого сообщения", "ReceivedMessageTimestamp_" + channelNumber),
            ("Reserved", "Reserved_" + channelNumber),
            ("Статус преобразователя", "ConverterStatus_" + channelNumber),
            ("Значение токовой петли", "CurrentLoopValue_" + channelNumber),
            ("Значение в процентах от диапазона измерения", "MeasurementRangePercentageValue_" + channelNumber),
            ("Тип СИ", "SiUnit_" + channelNumber),
            ("Значение PV", "PvValue_" + channelNumber),
            ("Значение минимума диапазона измерения", "MeasurementRangeMinValue_" + channelNumber),
            ("Значение максимума диапазона измерения", "MeasurementRangeMaxValue_" + channelNumber),
            ("Интервал измерения", "MeasurementInterval_" + channelNumber),
            ("Интервал передачи по радиоканалу", "RadioTransmissionInterval_" + channelNumber),
            ("Время таймаута", "Timeout_" + channelNumber),
            ("RSSI", "Rssi_" + channelNumber),
            ("SNR", "Snr_" + channelNumber),
            ("Статус радиомодуля", "RadiomoduleStatus_" + channelNumber),
        };
    }
    
    /// <summary>
    /// Same "Name_N" ids and order as GetAnalogOutputParameters, e.g. output 4 gives
    /// "CurrentValue_4".
    /// </summary>
    private static List<(string DisplayName, string Id)> GetAnalogOutputParametersDisplayNamesAndIds(int analogOutputNumber)
    {
        return new List<(string DisplayName, string Id)>
        {
            ("Тип выхода", "OutputType_" + analogOutputNumber),
            ("Уровень выхода при ошибке", "ErrorOutputLevel_" + analogOutputNumber),
            ("Номер канала привязки", "BindingChannelNumber_" + analogOutputNumber),
            ("Значение минимума диапазона (4 мА)", "RangeMinValue4ma_" + analogOutputNumber),
            ("Значение максимума диапазона (20 мА)", "RangeMaxValue20ma_" + analogOutputNumber),
            ("Текущее значение", "CurrentValue_" + analogOutputNumber),
            ("Статус работы аналогового выхода", "AnalogOutputWorkStatus_" + analogOutputNumber),
        };
    }
    
    /// <summary>
    /// Same "Name_N" ids and order as GetRelayParameters, e.g. relay 1 gives "Trigger_1".
    /// </summary>
    private static List<(string DisplayName, string Id)> GetRelayParametersDisplayNamesAndIds(int relayNumber)
    {
        return new List<(string DisplayName, string Id)>
        {
            ("Тип", "Type_" + relayNumber),
            ("Триггер", "Trigger_" + relayNumber),
            ("Отслеживаемая переменная", "MonitoredVariable_" + relayNumber),
            ("Значение минимума", "MinValue_" + relayNumber),
            ("Значение максимума", "MaxValue_" + relayNumber),
            ("Гистерезис", "Hysteresis_" + relayNumber),
            ("Текущее состояние", "CurrentState_" + relayNumber),
        };
    }
    
    /// <summary>
    /// Resolves the four RS-485 settings at addresses 12–15, and returns null for any other id so
    /// GetParameterFromId moves on.
    /// </summary>
    private static Models.Nodes.ParameterNode? GetRs485ParameterFromId(string id)
    {
        Models.Nodes.ParameterNode? parameter = null;
        switch (id)
        {
            case "DeviceAddress":
                // Uses the range helper: the two leading numbers 1 and 247 bound the value, 12 is
                // its address and 1 its slot count.
                parameter = IDeviceConfiguration.CreateParameterWithRange<byte>(
                    BaseStation_R1_D_1_27v, id,
                1, 247, 12, 1, 
                    "Адрес устройства", true, true);
                break;
            case "BaudRating":
                // Each of these three is typed by an enum and takes one slot, at 13, 14 and 15.
                parameter = IDeviceConfiguration.CreateParameter<R1_D1_Rs485BaudRating>(
                    BaseStation_R1_D_1_27v, id,
                13, 1, 
                    "Скорость порта", true, true);
                break;
            case "Parity":
                parameter = IDeviceConfiguration.CreateParameter<Rs485Parity>(
                    BaseStation_R1_D_1_27v, id,
                14, 1, 
                    "Четность", true, true);
                break;
            case "StopBits":
                parameter = IDeviceConfiguration.CreateParameter<R1_D1_Rs485StopBits>(
                    BaseStation_R1_D_1_27v, id,
                15, 1, 
                    "Стоп биты", true, true);
                break;
        }
                
        return parameter;
    }
    
    /// <summary>
    /// Returns null for anything but "DeviceDateTime".
    /// </summary>
    private static Models.Nodes.ParameterNode? GetDeviceDateTimeFromId(string id)
    {
        Models.Nodes.ParameterNode? parameter = null;
        switch (id)
        {
            case "DeviceDateTime":
                // A uint spanning two slots, 16–17, ending just before analog output 1 at 18.
                parameter = IDeviceConfiguration.CreateParameter<uint>(
                    BaseStation_R1_D_1_27v, id,
                    16, 2, 
                    "Текущие дата и время устройства", true, true);
                break;
        }
                
        return parameter;
    }
    
    /// <summary>
    /// Device identity and status values at 0–11. The uint values take two slots and the rest take
    /// one, which is why addresses step 0, 2, 3, 4, 6, 8, 9, 11.
    /// </summary>
    private static Models.Nodes.ParameterNode? GetDeviceInfoParameterFromId(string id)
    {
        Models.Nodes.ParameterNode? parameter = null;
        switch (id)
        {
            case "DeviceId":
                parameter = IDeviceConfiguration.CreateParameter<uint>(
                    BaseStation_R1_D_1_27v, id,
                0, 2, 
                    "ID устройства", false, true);
                break;
            case "SoftwareVersion":
                parameter = IDeviceConfiguration.CreateParameter<ushort>(
                    BaseStation_R1_D_1_27v, id,
                    2, 1, 
                    "Версия ПО", false, true);
                break;
            case "PcbVersion":
                parameter = IDeviceConfiguration.CreateParameter<ushort>(
                    BaseStation_R1_D_1_27v, id,
                    3, 1, 
                    "Версия PCB", false, true);
                break;
            case "SoftwareCrc":
                parameter = IDeviceConfiguration.CreateParameter<uint>(
                    BaseStation_R1_D_1_27v, id,
                    4, 2, 
                    "CRC ПО", false, true);
                break;
            case "MetrologicSoftwareCrc":
                parameter = IDeviceConfiguration.CreateParameter<uint>(
                    BaseStation_R1_D_1_27v, id,
                    6, 2, 
                    "CRC метрологической части ПО", false, true);
                break;
            case "ErrorFlags":
                parameter = IDeviceConfiguration.CreateParameter<ErrorFlag>(
                    BaseStation_R1_D_1_27v, id,
                    8, 1, 
                    "Флаги ошибок", false, false);
                break;
            case "BaseStationFactoryNumber":
                parameter = IDeviceConfiguration.CreateParameter<uint>(
                    BaseStation_R1_D_1_27v, id,
                    9, 2, 
                    "Заводской номер базовой станции", false, true);
                break;
            case "ArchiveAvailability":
                parameter = IDeviceConfiguration.CreateParameter<ArchiveAvailability>(
                    BaseStation_R1_D_1_27v, id,
                    11, 1, 
                    "Наличие архива", false, true);
                break;
        }
        
        return parameter;
    }
    
    /// <summary>
    /// Three settings placed after the channel block. Channel 16 ends at 466, so these run from 467
    /// to 470, with 468–469 holding the two-slot uint.
    /// </summary>
    private static Models.Nodes.ParameterNode? GetOtherSettingsParameterFromId(string id)
    {
        Models.Nodes.ParameterNode? parameter = null;
        switch (id)
        {
            case "VerificationStatus":
                parameter = IDeviceConfiguration.CreateParameter<VerificationStatus>(
                    BaseStation_R1_D_1_27v, id,
                467, 1, 
                    "Статус режима поверки", false, false);
                break;
            case "ValueForControlFunction":
                parameter = IDeviceConfiguration.CreateParameter<uint>(
                    BaseStation_R1_D_1_27v, id,
                    468, 2, 
                    "Значение для функции управления", true, false);
                break;
            case "ControlFunctionType":
                parameter = IDeviceConfiguration.CreateParameter<ControlFunctionType>(
                    BaseStation_R1_D_1_27v, id,
                470, 1, 
                    "Тип функции управления", true, false);
                break;
        }
        
        return parameter;
    }
    
    /// <summary>
    /// LoRa settings at 78–82, just after relay 2 ends at 77 and before channel 1 starts at 83.
    /// </summary>
    private static Models.Nodes.ParameterNode? GetLoraSettingsParameterFromId(string id)
    {
        Models.Nodes.ParameterNode? parameter = null;
        switch (id)
        {
            case "FrequencyRange":
                parameter = IDeviceConfiguration.CreateParameter<FrequencyRange>(
                    BaseStation_R1_D_1_27v, id,
                    78, 1, 
                    "Частотный диапазон", false, true);
                break;
            case "DataRate":
                parameter = IDeviceConfiguration.CreateParameter<DataRate>(
                    BaseStation_R1_D_1_27v, id,
                79, 1, 
                    "Data rate", true, true);
                break;
            case "TransmitterPower":
                // Uses the range helper with bounds 0 and 15 at address 80.
                parameter = IDeviceConfiguration.CreateParameterWithRange<byte>(
                    BaseStation_R1_D_1_27v, id,
                    0, 15, 80, 1, 
                    "Мощность передатчика", true, true);
                break;
            case "P2PFrequency":
                parameter = IDeviceConfiguration.CreateParameter<P2PFrequency>(
                    BaseStation_R1_D_1_27v, id,
                    81, 1, 
                    "Частота P2P", true, true);
                break;
            case "SendAcknowledgeReceipt":
                parameter = IDeviceConfiguration.CreateParameter<SendReceivingDataAcknowledgment>(
                    BaseStation_R1_D_1_27v, id,
                82, 1, 
                    "Отправлять подтверждение приема", true, true);
                break;
        }
                
        return parameter;
    }
    
    /// <summary>
    /// Resolves indexed channel ids "Name_N" for N in 1–16. It returns null when the suffix is not
    /// a number, the number is out of range or the name is not a channel name.
    /// </summary>
    private static Models.Nodes.ParameterNode? GetChannelParameterFromId(string id)
    {
        Models.Nodes.ParameterNode? parameter = null;
        
        // Needs an underscore, which holds because GetParameterFromId reaches this only after the
        // plain-id resolvers. Only the first two parts are read, so "Foo_3_x" is taken as name
        // "Foo" and number 3.
        var parts = id.Split('_');
        // TryParse yields null for a non-numeric suffix instead of throwing, letting
        // GetParameterFromId try the next resolver.
        if (!int.TryParse(parts[1], out var channelNumber))
        {
            return null;
        }
        
        // The range check comes before the name switch, so "Snr_0" and "Snr_17" both return null
        // here.
        if (channelNumber < 1 || channelNumber > 16)
        {
            return null;
        }
        
        // Each channel owns 24 consecutive slots starting at 83: channel 1 at 83, channel 2 at
        // 107, and channel 16 at 83 + 24 * 15 = 443, whose last slot, +23, is 466. The offsets
        // below fill exactly 24 slots, so channels do not overlap.
        ushort startAddress = (ushort) (83 + 24 * (channelNumber - 1));
        
        // Offsets follow slot widths. Two-slot uint and float values sit at +0, +2, +4, +7, +9,
        // +12, +14 and +16, and one-slot values at +6, +11 and +18 through +23.
        switch (parts[0])
        {
            case "UniqueConverterAddress":
                parameter = IDeviceConfiguration.CreateParameter<uint>(
                    BaseStation_R1_D_1_27v, id,
                    startAddress, 2, 
                    "Уникальный адрес преобразователя", true, false);
                break;
            case "ReceivedMessageTimestamp":
                parameter = IDeviceConfiguration.CreateParameter<uint>(
                    BaseStation_R1_D_1_27v, id,
                    (ushort) (startAddress + 2), 2, 
                    "Временная метка принятого сообщения", false, false);
                break;
            case "Reserved":
                parameter = IDeviceConfiguration.CreateParameter<float>(
                    BaseStation_R1_D_1_27v, id,
                    (ushort) (startAddress + 4), 2, 
                    "Reserved", false, true);
                break;
            case "ConverterStatus":
                parameter = IDeviceConfiguration.CreateParameter<ConverterStatus>(
                    BaseStation_R1_D_1_27v, id,
                    (ushort) (startAddress + 6), 1, 
                    "Статус преобразователя", false, false);
                break;
            case "CurrentLoopValue":
                parameter = IDeviceConfiguration.CreateParameter<float>(
                    BaseStation_R1_D_1_27v, id,
                    (ushort) (startAddress + 7), 2, 
                    "Значение токовой петли", false, false);
                break;
            case "MeasurementRangePercentageValue":
                parameter = IDeviceConfiguration.CreateParameter<float>(
                    BaseStation_R1_D_1_27v, id,
                    (ushort) (startAddress + 9), 2, 
                    "Значение в процентах от диапазона измерения", false, false);
                break;
            case "SiUnit":
                parameter = IDeviceConfiguration.CreateParameter<SIUnit>(
                    BaseStation_R1_D_1_27v, id,
                    (ushort) (startAddress + 11), 1, 
                    "Тип СИ", false, false);
                break;
            case "PvValue":
                parameter = IDeviceConfiguration.CreateParameter<float>(
                    BaseStation_R1_D_1_27v, id,
                    (ushort) (startAddress + 12), 2, 
                    "Значение PV", false, false);
                break;
            case "MeasurementRangeMinValue":
                parameter = IDeviceConfiguration.CreateParameter<float>(
                    BaseStation_R1_D_1_27v, id,
                    (ushort) (startAddress + 14), 2, 
                    "Значение минимума диапазона измерения", false, false);
                break;
            case "MeasurementRangeMaxValue":
                parameter = IDeviceConfiguration.CreateParameter<float>(
                    BaseStation_R1_D_1_27v, id,
                    (ushort) (startAddress + 16), 2, 
                    "Значение максимума диапазона измерения", false, false);
                break;
            case "MeasurementInterval":
                // The interval and timeout bytes use the range helper with bounds 1–30, 1–240 and
                // 1–245, at +18, +19 and +20.
                parameter = IDeviceConfiguration.CreateParameterWithRange<byte>(
                    BaseStation_R1_D_1_27v, id,
                1, 30, (ushort) (startAddress + 18), 1, 
                    "Интервал измерения", true, false);
                break;
            case "RadioTransmissionInterval":
                parameter = IDeviceConfiguration.CreateParameterWithRange<byte>(
                    BaseStation_R1_D_1_27v, id,
                    1, 240, (ushort) (startAddress + 19), 1, 
                    "Интервал передачи по радиоканалу", true, false);
                break;
            case "Timeout":
                parameter = IDeviceConfiguration.CreateParameterWithRange<byte>(
                    BaseStation_R1_D_1_27v, id,
                    1, 245, (ushort) (startAddress + 20), 1, 
                    "Время таймаута", true, false);
                break;
            case "Rssi":
                // RSSI and SNR are signed shorts taking one slot each, at +21 and +22.
                parameter = IDeviceConfiguration.CreateParameter<short>(
                    BaseStation_R1_D_1_27v, id,
                    (ushort) (startAddress + 21), 1, 
                    "RSSI", false, false);
                break;
            case "Snr":
                parameter = IDeviceConfiguration.CreateParameter<short>(
                    BaseStation_R1_D_1_27v, id,
                    (ushort) (startAddress + 22), 1, 
                    "SNR", false, false);
                break;
            case "RadiomoduleStatus":
                parameter = IDeviceConfiguration.CreateParameter<RadioModuleStatus>(
                    BaseStation_R1_D_1_27v, id,
                    (ushort) (startAddress + 23), 1, 
                    "Статус радиомодуля", false, false);
                break;
        }
                
        return parameter;
    }
    
    /// <summary>
    /// Resolves "Name_N" ids of analog outputs 1–4. It returns null on a non-numeric suffix, an
    /// out-of-range number or an unknown name.
    /// </summary>
    private static Models.Nodes.ParameterNode? GetAnalogOutputParameterFromId(string id)
    {
        Models.Nodes.ParameterNode? parameter = null;

        var parts = id.Split('_');
        if (!int.TryParse(parts[1], out var analogOutputNumber))
        {
            return null;
        }
        
        if (analogOutputNumber < 1 || analogOutputNumber > 4)
        {
            return null;
        }
        
        // Each output owns 10 slots starting at 18: output 1 at 18–27 and output 4 at 48–57, just
        // before relay 1 at 58. One-slot values sit at +0, +1, +2 and +9, and two-slot floats at
        // +3, +5 and +7.
        var startAddress = (ushort) (18 + 10 * (analogOutputNumber - 1));
        
        switch (parts[0])
        {
            case "OutputType":
                parameter = IDeviceConfiguration.CreateParameter<OutputType>(
                    BaseStation_R1_D_1_27v, id,
                startAddress, 1, 
                    "Тип выхода", false, true);
                break;
            case "ErrorOutputLevel":
                parameter = IDeviceConfiguration.CreateParameter<OutputErrorLevel_1_27>(
                    BaseStation_R1_D_1_27v, id,
                    (ushort) (startAddress + 1), 1, 
                    "Уровень выхода при ошибке", true, true);
                break;
            case "BindingChannelNumber":
                // Uses the range helper with bounds 0 and 15, at offset +2 of the output block.
                parameter = IDeviceConfiguration.CreateParameterWithRange<byte>(
                    BaseStation_R1_D_1_27v, id,
                    0, 15,
                    (ushort) (startAddress+2), 1, 
                    "Номер канала привязки", true, true);
                break;
            case "RangeMinValue4ma":
                parameter = IDeviceConfiguration.CreateParameter<float>(
                    BaseStation_R1_D_1_27v, id,
                    (ushort) (startAddress + 3), 2, 
                    "Значение минимума диапазона (4 мА)", true, true);
                break;
            case "RangeMaxValue20ma":
                parameter = IDeviceConfiguration.CreateParameter<float>(
                    BaseStation_R1_D_1_27v, id,
                    (ushort) (startAddress+5), 2, 
                    "Значение максимума диапазона (20 мА)", true, true);
                break;
            case "CurrentValue":
                parameter = IDeviceConfiguration.CreateParameter<float>(
                    BaseStation_R1_D_1_27v, id,
                    (ushort) (startAddress + 7), 2, 
                    "Текущее значение", false, false);
                break;
            case "AnalogOutputWorkStatus":
                parameter = IDeviceConfiguration.CreateParameter<AnalogOutputWorkStatus>(
                    BaseStation_R1_D_1_27v, id,
                    (ushort) (startAddress+9), 1, 
                    "Статус работы аналогового выхода", false, false);
                break;
        }
                
        return parameter;
    }
    
    /// <summary>
    /// Resolves "Name_N" ids of relays 1–2, with the same null rules as the channel and
    /// analog-output resolvers.
    /// </summary>
    private static Models.Nodes.ParameterNode? GetRelayParameterFromId(string id)
    {
        Models.Nodes.ParameterNode? parameter = null;

        var parts = id.Split('_');
        if (!int.TryParse(parts[1], out var relayNumber))
        {
            return null;
        }
        
        if (relayNumber < 1 || relayNumber > 2)
        {
            return null;
        }
        
        // Each relay owns 10 slots starting at 58: relay 1 at 58–67 and relay 2 at 68–77, just
        // before the LoRa settings at 78. One-slot values sit at +0, +1, +2 and +9, and two-slot
        // floats at +3, +5 and +7.
        var startAddress = (ushort) (58 + 10 * (relayNumber - 1));

        switch (parts[0])
        {
            case "Type":
                parameter = IDeviceConfiguration.CreateParameter<RelayType>(
                    BaseStation_R1_D_1_27v, id,
                    startAddress, 1, 
                    "Тип", false, true);
                break;
            case "Trigger":
                parameter = IDeviceConfiguration.CreateParameter<RelayTrigger>(
                    BaseStation_R1_D_1_27v, id,
                    (ushort) (startAddress+1), 1, 
                    "Триггер", true, true);
                break;
            case "MonitoredVariable":
                parameter = IDeviceConfiguration.CreateParameter<RelayTrackableVariable_1_27>(
                    BaseStation_R1_D_1_27v, id,
                (ushort) (startAddress+2), 1, 
                    "Отслеживаемая переменная", true, true);
                break;
            case "MinValue":
                parameter = IDeviceConfiguration.CreateParameter<float>(
                    BaseStation_R1_D_1_27v, id,
                (ushort) (startAddress+3), 2, 
                    "Значение минимума", true, true);
                break;
            case "MaxValue":
                parameter = IDeviceConfiguration.CreateParameter<float>(
                    BaseStation_R1_D_1_27v, id,
                    (ushort) (startAddress+5), 2, 
                    "Значение максимума", true, true);
                break;
            case "Hysteresis":
                parameter = IDeviceConfiguration.CreateParameter<float>(
                    BaseStation_R1_D_1_27v, id,
                    (ushort) (startAddress+7), 2, 
                    "Гистерезис", true, true);
                break;
            case "CurrentState":
                parameter = IDeviceConfiguration.CreateParameter<RelayStatus>(
                    BaseStation_R1_D_1_27v, id,
                    (ushort) (startAddress+9), 1, 
                    "Текущее состояние", false, false);
                break;
        }
        
        return parameter;
    }

    /// <summary>
    /// Builds the whole tree: a root folder whose children are all 27 folders, in the order of
    /// GetParametersFoldersDisplayNamesAndIds. Every folder and parameter is created anew on each
    /// call. Any id that fails to resolve anywhere in the tree makes the entire call throw.
    /// </summary>
    public static Models.Nodes.ParametersFolderNode GetConfiguration()
    {
        var configuration = new Models.Nodes.ParametersFolderNode
        {
            SymbolicName = "BaseStation_R1_D_1_27v_Configuration",
            DisplayName = "Конфигурация базовой станции R1-Д версии 1.27"
        };
        
        var parametersFolders = GetParametersFoldersDisplayNamesAndIds();
        foreach (var (_, id) in parametersFolders)
        {
            // Each listed folder id goes through the same dispatcher a caller would use, so a
            // listed id that the dispatcher does not accept makes this throw ArgumentException.
            var folder = GetParametersFolderFromId(id);
            configuration.Children.Add(folder);
            // Every folder starts collapsed; the root node's IsExpanded is not set here.
            folder.IsExpanded = false;
        }

        return configuration;
    }
}
