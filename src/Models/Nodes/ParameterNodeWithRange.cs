/*
 * Adds the inclusive bounds of a numeric parameter. They are held boxed so that code which does
 * not know the element type can read them, and the typed subclass sets them.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System.Text.Json.Serialization;

namespace FendeNor.Models.Nodes
{
    public abstract class ParameterNodeWithRange : ParameterNode
    {
        [JsonIgnore]
        public object MinObject { get; protected set; }
        [JsonIgnore]
        public object MaxObject { get; protected set; }

        protected ParameterNodeWithRange(ServerNode parent, Point.DeviceType deviceType, string id, ushort addressStart, ushort addressCount, bool writeAvailable) : base(parent, deviceType, id, addressStart, addressCount, writeAvailable)
        {
        }
    }
}
