namespace Point.WebApi;

/// <summary>
/// A description for the Variable.
/// </summary>
public static class VariableIds
{
    /// <summary>
    /// The identifier for the ErrorFlag_OptionSetValues Variable.
    /// </summary>
    public const string ErrorFlag_OptionSetValues = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=2";

    /// <summary>
    /// The identifier for the AnalogOutputWorkStatus_OptionSetValues Variable.
    /// </summary>
    public const string AnalogOutputWorkStatus_OptionSetValues = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=4";

    /// <summary>
    /// The identifier for the ConverterStatus_OptionSetValues Variable.
    /// </summary>
    public const string ConverterStatus_OptionSetValues = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=6";

    /// <summary>
    /// The identifier for the RadioModuleStatus_OptionSetValues Variable.
    /// </summary>
    public const string RadioModuleStatus_OptionSetValues = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=8";

    /// <summary>
    /// The identifier for the ArchiveAvailability_EnumStrings Variable.
    /// </summary>
    public const string ArchiveAvailability_EnumStrings = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=10";

    /// <summary>
    /// The identifier for the Rs485Parity_EnumStrings Variable.
    /// </summary>
    public const string Rs485Parity_EnumStrings = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=12";

    /// <summary>
    /// The identifier for the OutputType_EnumStrings Variable.
    /// </summary>
    public const string OutputType_EnumStrings = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=14";

    /// <summary>
    /// The identifier for the OutputErrorLevel_EnumStrings Variable.
    /// </summary>
    public const string OutputErrorLevel_EnumStrings = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=16";

    /// <summary>
    /// The identifier for the OutputErrorLevel_1_27_EnumStrings Variable.
    /// </summary>
    public const string OutputErrorLevel_1_27_EnumStrings = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=18";

    /// <summary>
    /// The identifier for the RelayType_EnumStrings Variable.
    /// </summary>
    public const string RelayType_EnumStrings = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=20";

    /// <summary>
    /// The identifier for the RelayTrackableVariable_EnumStrings Variable.
    /// </summary>
    public const string RelayTrackableVariable_EnumStrings = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=22";

    /// <summary>
    /// The identifier for the RelayTrackableVariable_1_27_EnumStrings Variable.
    /// </summary>
    public const string RelayTrackableVariable_1_27_EnumStrings = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=24";

    /// <summary>
    /// The identifier for the RelayStatus_EnumStrings Variable.
    /// </summary>
    public const string RelayStatus_EnumStrings = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=26";

    /// <summary>
    /// The identifier for the RelayTrigger_EnumStrings Variable.
    /// </summary>
    public const string RelayTrigger_EnumStrings = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=28";

    /// <summary>
    /// The identifier for the FrequencyRange_EnumStrings Variable.
    /// </summary>
    public const string FrequencyRange_EnumStrings = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=30";

    /// <summary>
    /// The identifier for the DataRate_EnumStrings Variable.
    /// </summary>
    public const string DataRate_EnumStrings = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=32";

    /// <summary>
    /// The identifier for the P2PFrequency_EnumStrings Variable.
    /// </summary>
    public const string P2PFrequency_EnumStrings = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=34";

    /// <summary>
    /// The identifier for the SendReceivingDataAcknowledgment_EnumStrings Variable.
    /// </summary>
    public const string SendReceivingDataAcknowledgment_EnumStrings = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=36";

    /// <summary>
    /// The identifier for the SIUnit_EnumValues Variable.
    /// </summary>
    public const string SIUnit_EnumValues = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=38";

    /// <summary>
    /// The identifier for the VerificationStatus_EnumStrings Variable.
    /// </summary>
    public const string VerificationStatus_EnumStrings = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=40";

    /// <summary>
    /// The identifier for the ControlFunctionType_EnumStrings Variable.
    /// </summary>
    public const string ControlFunctionType_EnumStrings = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=42";

    /// <summary>
    /// The identifier for the Rs485BaudRating_EnumStrings Variable.
    /// </summary>
    public const string Rs485BaudRating_EnumStrings = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=44";

    /// <summary>
    /// The identifier for the Rs485StopBits_EnumStrings Variable.
    /// </summary>
    public const string Rs485StopBits_EnumStrings = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=46";

    /// <summary>
    /// The identifier for the R1_D1_Rs485BaudRating_EnumStrings Variable.
    /// </summary>
    public const string R1_D1_Rs485BaudRating_EnumStrings = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=85";

    /// <summary>
    /// The identifier for the R1_D1_Rs485StopBits_EnumStrings Variable.
    /// </summary>
    public const string R1_D1_Rs485StopBits_EnumStrings = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=87";

    /// <summary>
    /// The identifier for the Pi001M_SensorType_EnumStrings Variable.
    /// </summary>
    public const string Pi001M_SensorType_EnumStrings = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=48";

    /// <summary>
    /// The identifier for the AddressObjectType_Start Variable.
    /// </summary>
    public const string AddressObjectType_Start = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=50";

    /// <summary>
    /// The identifier for the AddressObjectType_Count Variable.
    /// </summary>
    public const string AddressObjectType_Count = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=51";

    /// <summary>
    /// The identifier for the ValueRange_Min Variable.
    /// </summary>
    public const string ValueRange_Min = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=53";

    /// <summary>
    /// The identifier for the ValueRange_Max Variable.
    /// </summary>
    public const string ValueRange_Max = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=54";

    /// <summary>
    /// The identifier for the ParameterVariableType_Address_Start Variable.
    /// </summary>
    public const string ParameterVariableType_Address_Start = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=57";

    /// <summary>
    /// The identifier for the ParameterVariableType_Address_Count Variable.
    /// </summary>
    public const string ParameterVariableType_Address_Count = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=58";

    /// <summary>
    /// The identifier for the CommunicationChannel_ComPort Variable.
    /// </summary>
    public const string CommunicationChannel_ComPort = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=61";

    /// <summary>
    /// The identifier for the CommunicationChannel_BaudRating Variable.
    /// </summary>
    public const string CommunicationChannel_BaudRating = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=62";

    /// <summary>
    /// The identifier for the CommunicationChannel_Parity Variable.
    /// </summary>
    public const string CommunicationChannel_Parity = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=63";

    /// <summary>
    /// The identifier for the CommunicationChannel_StopBits Variable.
    /// </summary>
    public const string CommunicationChannel_StopBits = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=64";

    /// <summary>
    /// The identifier for the CommunicationChannel_ReadTimeoutInMs Variable.
    /// </summary>
    public const string CommunicationChannel_ReadTimeoutInMs = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=65";

    /// <summary>
    /// The identifier for the CommunicationChannel_WriteTimeoutInMs Variable.
    /// </summary>
    public const string CommunicationChannel_WriteTimeoutInMs = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=66";

    /// <summary>
    /// The identifier for the Device_SlaveId Variable.
    /// </summary>
    public const string Device_SlaveId = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=69";

    /// <summary>
    /// The identifier for the Device_DeviceType Variable.
    /// </summary>
    public const string Device_DeviceType = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=70";

    /// <summary>
    /// The identifier for the Device_ErrorCount Variable.
    /// </summary>
    public const string Device_ErrorCount = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=71";

    /// <summary>
    /// The identifier for the Device_DelayAfterErrorInSeconds Variable.
    /// </summary>
    public const string Device_DelayAfterErrorInSeconds = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=72";

    /// <summary>
    /// The identifier for the DeviceType_EnumStrings Variable.
    /// </summary>
    public const string DeviceType_EnumStrings = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=75";

    /// <summary>
    /// The identifier for the Nodes_BinarySchema Variable.
    /// </summary>
    public const string Nodes_BinarySchema = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=76";

    /// <summary>
    /// The identifier for the Nodes_BinarySchema_NamespaceUri Variable.
    /// </summary>
    public const string Nodes_BinarySchema_NamespaceUri = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=78";

    /// <summary>
    /// The identifier for the Nodes_BinarySchema_Deprecated Variable.
    /// </summary>
    public const string Nodes_BinarySchema_Deprecated = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=79";

    /// <summary>
    /// The identifier for the Nodes_XmlSchema Variable.
    /// </summary>
    public const string Nodes_XmlSchema = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=80";

    /// <summary>
    /// The identifier for the Nodes_XmlSchema_NamespaceUri Variable.
    /// </summary>
    public const string Nodes_XmlSchema_NamespaceUri = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=82";

    /// <summary>
    /// The identifier for the Nodes_XmlSchema_Deprecated Variable.
    /// </summary>
    public const string Nodes_XmlSchema_Deprecated = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=83";

    /// <summary>
    /// Returns the name for the specified value.
    /// </summary>
    public static string ToName(string value)
    {
        // This class holds the most constants, and every call compares against each public static
        // field in turn. Reflection returns const fields here too, so adding any public static
        // field, const or not, extends the lookup. Such a field must never hold null, because its
        // value is dereferenced in the next line before it is compared.
        foreach (var field in typeof(VariableIds).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
        {
            // Equals on a string compares ordinally and is case-sensitive. The argument must match
            // a constant character for character, including letter case. A null argument is never
            // equal to any constant, so it always reaches the fallback return below.
            if (field.GetValue(null).Equals(value))
            {
                // The constants hold distinct strings, so at most one field can match, and the
                // result does not depend on field order. For example,
                // ToName(VariableIds.Device_SlaveId) returns "Device_SlaveId", and
                // ToName(VariableIds.ValueRange_Max) returns "ValueRange_Max".
                return field.Name;
            }
        }

        // When no constant matches, the input string is returned unchanged, so ToName("abc")
        // returns "abc". A null input returns null. Callers that must know whether the identifier
        // was recognised cannot tell that from the result alone when an unknown input happens to
        // look like a name.
        return value?.ToString();
    }
}
