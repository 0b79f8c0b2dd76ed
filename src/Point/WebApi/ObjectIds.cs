namespace Point.WebApi;

/// <summary>
/// A description for the Object.
/// </summary>
public static class ObjectIds
{
    /// <summary>
    /// The identifier for the ParameterVariableType_Address Object.
    /// </summary>
    public const string ParameterVariableType_Address = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=56";

    /// <summary>
    /// Returns the name for the specified value.
    /// </summary>
    public static string ToName(string value)
    {
        // Only public static fields are scanned. Every such field added to this class must be
        // non-null, because its value is dereferenced in the comparison below.
        foreach (var field in typeof(ObjectIds).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
        {
            // The comparison is ordinal and case-sensitive. A null argument never matches.
            if (field.GetValue(null).Equals(value))
            {
                // For example, ToName(ObjectIds.ParameterVariableType_Address) returns
                // "ParameterVariableType_Address".
                return field.Name;
            }
        }

        // Input that matches no field is returned unchanged, and null returns null.
        return value?.ToString();
    }
}
