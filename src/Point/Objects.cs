#pragma warning disable 1591

using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace Point
{
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [ExcludeFromCodeCoverage]
    public static class Objects
    {
        
        /// <summary>
        /// The identifier for the ParameterVariableType_Address Object.
        /// </summary>
        public const uint ParameterVariableType_Address = 56;
    }
}
