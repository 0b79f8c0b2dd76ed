using System.CodeDom.Compiler;
using Opc.Ua;

namespace Point
{
    /// <summary>
    /// A class that declares constants for all Objects in the Model Design.
    /// </summary>
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public static class ObjectIds
    {
        /// <summary>
        /// The identifier for the ParameterVariableType_Address Object.
        /// </summary>
        public static readonly ExpandedNodeId ParameterVariableType_Address = new ExpandedNodeId(56u, "http://www.vendor.example/PointOpcUaTypesModel/");
    }
}
