using System.CodeDom.Compiler;
using Opc.Ua;

namespace Point
{
    /// <summary>
    /// A class that declares constants for all ObjectTypes in the Model Design.
    /// </summary>
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public static class ObjectTypeIds
    {
        /// <summary>
        /// The identifier for the AddressObjectType ObjectType.
        /// </summary>
        public static readonly ExpandedNodeId AddressObjectType = new ExpandedNodeId(49u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the ValueRange ObjectType.
        /// </summary>
        public static readonly ExpandedNodeId ValueRange = new ExpandedNodeId(52u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the RootFolder ObjectType.
        /// </summary>
        public static readonly ExpandedNodeId RootFolder = new ExpandedNodeId(59u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the CommunicationChannel ObjectType.
        /// </summary>
        public static readonly ExpandedNodeId CommunicationChannel = new ExpandedNodeId(60u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the DevicesFolder ObjectType.
        /// </summary>
        public static readonly ExpandedNodeId DevicesFolder = new ExpandedNodeId(67u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the Device ObjectType.
        /// </summary>
        public static readonly ExpandedNodeId Device = new ExpandedNodeId(68u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the ParametersFolder ObjectType.
        /// </summary>
        public static readonly ExpandedNodeId ParametersFolder = new ExpandedNodeId(73u, "http://www.vendor.example/PointOpcUaTypesModel/");
    }
}
