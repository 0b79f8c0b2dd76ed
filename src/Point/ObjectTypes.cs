#pragma warning disable 1591

using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace Point
{
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [ExcludeFromCodeCoverage]
    public static class ObjectTypes
    {

        /// <summary>
        /// The identifier for the AddressObjectType ObjectType.
        /// </summary>
        public const uint AddressObjectType = 49;

        /// <summary>
        /// The identifier for the ValueRange ObjectType.
        /// </summary>
        public const uint ValueRange = 52;

        /// <summary>
        /// The identifier for the RootFolderType ObjectType.
        /// </summary>
        public const uint RootFolder = 59;

        /// <summary>
        /// The identifier for the CommunicationChannel ObjectType.
        /// </summary>
        public const uint CommunicationChannel = 60;

        /// <summary>
        /// The identifier for the DevicesFolderType ObjectType.
        /// </summary>
        public const uint DevicesFolder = 67;

        /// <summary>
        /// The identifier for the DeviceType ObjectType.
        /// </summary>
        public const uint Device = 68;

        /// <summary>
        /// The identifier for the ParametersFolderType ObjectType.
        /// </summary>
        public const uint ParametersFolder = 73;
    }
}
