/*
 * Hands out OPC UA node ids in one namespace, numbered from the start index and going up by one on
 * each call to New.
 */
using Opc.Ua;

namespace FendeNor.Models
{
    public class NodeIdFactory(ushort namespaceIndex, uint startIndex) : INodeIdFactory
    {
        private readonly ushort _namespaceIndex = namespaceIndex;

        private uint _nodeIdCounter = startIndex;

        public NodeId New(ISystemContext context, NodeState node)
        {
            NodeId id = new(_nodeIdCounter, _namespaceIndex);
            _nodeIdCounter++;
            return id;
        }
    }
}
