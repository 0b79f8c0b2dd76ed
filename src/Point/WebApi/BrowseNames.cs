/*
 * Gathers string constants used as browse names, so callers name a node through an identifier
 * instead of repeating the literal. Each value is spelled the same as its identifier, except
 * Nodes_BinarySchema and Nodes_XmlSchema, which both hold "Point". Because these are const, the
 * compiler copies each value into every assembly that uses it. A changed value therefore reaches
 * callers only after they are rebuilt.
 */
namespace Point.WebApi
{
  public static class BrowseNames
  {
    public const string Address = "Address";

    public const string AddressObjectType = "AddressObjectType";

    public const string AnalogOutputWorkStatus = "AnalogOutputWorkStatus";

    public const string ArchiveAvailability = "ArchiveAvailability";

    public const string BaudRating = "BaudRating";

    public const string CommunicationChannel = "CommunicationChannel";

    public const string ComPort = "ComPort";

    public const string ControlFunctionType = "ControlFunctionType";

    public const string ConverterStatus = "ConverterStatus";

    public const string Count = "Count";

    public const string DataRate = "DataRate";

    public const string DelayAfterErrorInSeconds = "DelayAfterErrorInSeconds";

    public const string Device = "Device";

    public const string DevicesFolder = "DevicesFolder";

    public const string DeviceType = "DeviceType";

    public const string ErrorCount = "ErrorCount";

    public const string ErrorFlag = "ErrorFlag";

    public const string FrequencyRange = "FrequencyRange";

    public const string Max = "Max";

    public const string Min = "Min";

    /// <summary>
    /// Holds the same string as Nodes_XmlSchema, so a lookup by this value cannot tell the two
    /// apart.
    /// </summary>
    public const string Nodes_BinarySchema = "Point";

    /// <summary>
    /// Equal to Nodes_BinarySchema; see above.
    /// </summary>
    public const string Nodes_XmlSchema = "Point";

    public const string OutputErrorLevel = "OutputErrorLevel";

    /// <summary>
    /// The suffix is part of the string, so this name and OutputErrorLevel never match each other
    /// in an exact comparison.
    /// </summary>
    public const string OutputErrorLevel_1_27 = "OutputErrorLevel_1_27";

    public const string OutputType = "OutputType";

    public const string P2PFrequency = "P2PFrequency";

    public const string ParametersFolder = "ParametersFolder";

    public const string ParameterVariableType = "ParameterVariableType";

    public const string Parity = "Parity";

    public const string Pi001M_SensorType = "Pi001M_SensorType";

    /// <summary>
    /// The prefix keeps this string distinct from Rs485BaudRating, so an exact comparison with
    /// either one does not match the other.
    /// </summary>
    public const string R1_D1_Rs485BaudRating = "R1_D1_Rs485BaudRating";

    public const string R1_D1_Rs485StopBits = "R1_D1_Rs485StopBits";

    public const string RadioModuleStatus = "RadioModuleStatus";

    public const string ReadTimeoutInMs = "ReadTimeoutInMs";

    public const string RelayStatus = "RelayStatus";

    public const string RelayTrackableVariable = "RelayTrackableVariable";

    /// <summary>
    /// Like OutputErrorLevel_1_27, this differs from its unsuffixed name only by the suffix in the
    /// string.
    /// </summary>
    public const string RelayTrackableVariable_1_27 = "RelayTrackableVariable_1_27";

    public const string RelayTrigger = "RelayTrigger";

    public const string RelayType = "RelayType";

    public const string RootFolder = "RootFolder";

    public const string Rs485BaudRating = "Rs485BaudRating";

    public const string Rs485Parity = "Rs485Parity";

    public const string Rs485StopBits = "Rs485StopBits";

    public const string SendReceivingDataAcknowledgment = "SendReceivingDataAcknowledgment";

    public const string SIUnit = "SIUnit";

    public const string SlaveId = "SlaveId";

    public const string Start = "Start";

    public const string StopBits = "StopBits";

    public const string ValueRange = "ValueRange";

    public const string VerificationStatus = "VerificationStatus";

    public const string WriteTimeoutInMs = "WriteTimeoutInMs";
  }
}
