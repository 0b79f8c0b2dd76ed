namespace Point.WebApi;

/// <summary>
/// A description for the DataType.
/// </summary>
public static class DataTypeIds
{
    /// <summary>
    /// The identifier for the ErrorFlag DataType.
    /// </summary>
    public const string ErrorFlag = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=1";

    /// <summary>
    /// The identifier for the AnalogOutputWorkStatus DataType.
    /// </summary>
    public const string AnalogOutputWorkStatus = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=3";

    /// <summary>
    /// The identifier for the ConverterStatus DataType.
    /// </summary>
    public const string ConverterStatus = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=5";

    /// <summary>
    /// The identifier for the RadioModuleStatus DataType.
    /// </summary>
    public const string RadioModuleStatus = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=7";

    /// <summary>
    /// The identifier for the ArchiveAvailability DataType.
    /// </summary>
    public const string ArchiveAvailability = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=9";

    /// <summary>
    /// The identifier for the Rs485Parity DataType.
    /// </summary>
    public const string Rs485Parity = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=11";

    /// <summary>
    /// The identifier for the OutputType DataType.
    /// </summary>
    public const string OutputType = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=13";

    /// <summary>
    /// The identifier for the OutputErrorLevel DataType.
    /// </summary>
    public const string OutputErrorLevel = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=15";

    /// <summary>
    /// The identifier for the OutputErrorLevel_1_27 DataType.
    /// </summary>
    public const string OutputErrorLevel_1_27 = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=17";

    /// <summary>
    /// The identifier for the RelayType DataType.
    /// </summary>
    public const string RelayType = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=19";

    /// <summary>
    /// The identifier for the RelayTrackableVariable DataType.
    /// </summary>
    public const string RelayTrackableVariable = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=21";

    /// <summary>
    /// The identifier for the RelayTrackableVariable_1_27 DataType.
    /// </summary>
    public const string RelayTrackableVariable_1_27 = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=23";

    /// <summary>
    /// The identifier for the RelayStatus DataType.
    /// </summary>
    public const string RelayStatus = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=25";

    /// <summary>
    /// The identifier for the RelayTrigger DataType.
    /// </summary>
    public const string RelayTrigger = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=27";

    /// <summary>
    /// The identifier for the FrequencyRange DataType.
    /// </summary>
    public const string FrequencyRange = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=29";

    /// <summary>
    /// The identifier for the DataRate DataType.
    /// </summary>
    public const string DataRate = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=31";

    /// <summary>
    /// The identifier for the P2PFrequency DataType.
    /// </summary>
    public const string P2PFrequency = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=33";

    /// <summary>
    /// The identifier for the SendReceivingDataAcknowledgment DataType.
    /// </summary>
    public const string SendReceivingDataAcknowledgment = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=35";

    /// <summary>
    /// The identifier for the SIUnit DataType.
    /// </summary>
    public const string SIUnit = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=37";

    /// <summary>
    /// The identifier for the VerificationStatus DataType.
    /// </summary>
    public const string VerificationStatus = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=39";

    /// <summary>
    /// The identifier for the ControlFunctionType DataType.
    /// </summary>
    public const string ControlFunctionType = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=41";

    /// <summary>
    /// The identifier for the Rs485BaudRating DataType.
    /// </summary>
    public const string Rs485BaudRating = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=43";

    /// <summary>
    /// The identifier for the Rs485StopBits DataType.
    /// </summary>
    public const string Rs485StopBits = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=45";

    /// <summary>
    /// The identifier for the R1_D1_Rs485BaudRating DataType.
    /// </summary>
    public const string R1_D1_Rs485BaudRating = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=84";

    /// <summary>
    /// The identifier for the R1_D1_Rs485StopBits DataType.
    /// </summary>
    public const string R1_D1_Rs485StopBits = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=86";

    /// <summary>
    /// The identifier for the Pi001M_SensorType DataType.
    /// </summary>
    public const string Pi001M_SensorType = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=47";

    /// <summary>
    /// The identifier for the DeviceType DataType.
    /// </summary>
    public const string DeviceType = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=74";

    /// <summary>
    /// Returns the name for the specified value.
    /// </summary>
    public static string ToName(string value)
    {
        // Walks every public static field, and a const counts as one. So any public static field
        // added here joins the lookup and must hold a non-null value, because its value is
        // dereferenced below.
        foreach (var field in typeof(DataTypeIds).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
        {
            // String equality here is ordinal and case-sensitive. A null value never matches,
            // since Equals(null) is false for every constant.
            if (field.GetValue(null).Equals(value))
            {
                // Each constant holds a distinct string, so at most one field can match. For
                // example, ToName(DataTypeIds.DeviceType) returns "DeviceType".
                return field.Name;
            }
        }

        // Unknown identifiers come back unchanged, and null comes back as null. ToName("abc")
        // returns "abc", so callers cannot use the result alone to tell whether a match was found.
        return value?.ToString();
    }
}
