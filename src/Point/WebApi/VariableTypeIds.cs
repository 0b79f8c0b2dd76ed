namespace Point.WebApi;

/// <summary>
/// A description for the VariableType.
/// </summary>
public static class VariableTypeIds
{
    /// <summary>
    /// The identifier for the ParameterVariableType VariableType.
    /// </summary>
    public const string ParameterVariableType = "nsu=http://www.galvolia.by/PointOpcUaTypesModel/;i=55";

    /// <summary>
    /// Returns the name for the specified value.
    /// </summary>
    public static string ToName(string value)
    {
        // Scans every public static field on each call. Any public static field added here joins
        // the lookup and must hold a non-null value, since it is dereferenced below.
        foreach (var field in typeof(VariableTypeIds).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
        {
            // The comparison is exact and case-sensitive. A null argument never matches.
            if (field.GetValue(null).Equals(value))
            {
                // For example, ToName(VariableTypeIds.ParameterVariableType) returns
                // "ParameterVariableType".
                return field.Name;
            }
        }

        // Unmatched input is returned as given, and null returns null.
        return value?.ToString();
    }
}
