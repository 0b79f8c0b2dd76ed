namespace Point.WebApi;

/// <summary>
/// A description for the ObjectType.
/// </summary>
public static class ObjectTypeIds
{
    /// <summary>
    /// The identifier for the AddressObjectType ObjectType.
    /// </summary>
    public const string AddressObjectType = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=49";

    /// <summary>
    /// The identifier for the ValueRange ObjectType.
    /// </summary>
    public const string ValueRange = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=52";

    /// <summary>
    /// The identifier for the RootFolder ObjectType.
    /// </summary>
    public const string RootFolder = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=59";

    /// <summary>
    /// The identifier for the CommunicationChannel ObjectType.
    /// </summary>
    public const string CommunicationChannel = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=60";

    /// <summary>
    /// The identifier for the DevicesFolder ObjectType.
    /// </summary>
    public const string DevicesFolder = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=67";

    /// <summary>
    /// The identifier for the Device ObjectType.
    /// </summary>
    public const string Device = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=68";

    /// <summary>
    /// The identifier for the ParametersFolder ObjectType.
    /// </summary>
    public const string ParametersFolder = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=73";

    /// <summary>
    /// Returns the name for the specified value.
    /// </summary>
    public static string ToName(string value)
    {
        // Reflection runs on every call, scanning all public static fields in turn. Any public
        // static field added here takes part in the lookup and must not be null, or the comparison
        // below throws.
        foreach (var field in typeof(ObjectTypeIds).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
        {
            // The match is exact and case-sensitive. A null argument matches nothing and falls
            // through to the return below.
            if (field.GetValue(null).Equals(value))
            {
                // Constants hold distinct strings, so the first match is the only one. For
                // example, ToName(ObjectTypeIds.Device) returns "Device".
                return field.Name;
            }
        }

        // When nothing matches, the caller gets its own string back, so ToName("x") returns "x".
        // Null input returns null.
        return value?.ToString();
    }
}
