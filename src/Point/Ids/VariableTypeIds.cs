using System.CodeDom.Compiler;
using Opc.Ua;

namespace Point
{
    /// <summary>
    /// A class that declares constants for all VariableTypes in the Model Design.
    /// </summary>
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public static class VariableTypeIds
    {
        /// <summary>
        /// The identifier for the ParameterVariableType VariableType.
        /// </summary>
        public static readonly ExpandedNodeId ParameterVariableType = new ExpandedNodeId(55u, "http://www.vendor.example/PointOpcUaTypesModel/");
    }
}
