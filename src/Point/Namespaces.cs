#pragma warning disable 1591

using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace Point
{
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [ExcludeFromCodeCoverage]
    public static class Namespaces
    {

        /// <summary>
        /// The URI for the Nodes namespace.
        /// </summary>
        public const string Nodes = "http://www.devices.example/PointOpcUaTypesModel/";

        /// <summary>
        /// The URI for the Nodes schema namespace.
        /// </summary>
        public const string NodesXsd = "http://www.devices.example/PointOpcUaTypesModel/Types.xsd";

        /// <summary>
        /// The URI for the OpcUa namespace.
        /// </summary>
        public const string OpcUa = "http://opcfoundation.org/UA/";

        /// <summary>
        /// The URI for the OpcUa schema namespace.
        /// </summary>
        public const string OpcUaXsd = "http://opcfoundation.org/UA/2008/02/Types.xsd";
    }
}
