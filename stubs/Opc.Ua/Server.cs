// Stand-in for the OPC UA .NET stack's server framework (namespace Opc.Ua.Server): the start/stop sequence of
// a StandardServer, its master node manager and the CustomNodeManager2 base that holds an in-memory address
// space. Called members only; no network endpoint is opened.
namespace Opc.Ua
{
    public class SecureChannelContext;

    public class RequestHeader;

    public class ApplicationDescription
    {
        public string ApplicationUri { get; set; }
    }

    public class CreateSessionResponse;
}

namespace Opc.Ua.Server
{
    public interface IServerInternal
    {
        NamespaceTable NamespaceUris { get; }
    }

    internal sealed class ServerInternalData : IServerInternal
    {
        public NamespaceTable NamespaceUris { get; } = new();
    }

    public class ServerSystemContext(IServerInternal server) : ISystemContext
    {
        public NamespaceTable NamespaceUris { get; } = server.NamespaceUris;
        public INodeIdFactory NodeIdFactory { get; set; }
    }

    public class CustomNodeManager2
    {
        protected CustomNodeManager2(IServerInternal server, params string[] namespaceUris)
        {
            Server = server;
            // NodeIdFactory stays null in this stub, so New throws unless a subclass sets it; the
            // stack's constructor sets the node manager itself as the factory.
            SystemContext = new ServerSystemContext(server);

            foreach (string uri in namespaceUris)
            {
                server.NamespaceUris.GetIndexOrAppend(uri);
            }
        }

        public IServerInternal Server { get; }
        public ServerSystemContext SystemContext { get; }
        public Dictionary<NodeId, NodeState> PredefinedNodes { get; } = [];

        /// <summary>
        /// This body is empty in this stub, so predefined nodes load only if a subclass calls
        /// LoadPredefinedNodes; the stack's base method loads them itself.
        /// </summary>
        public virtual void CreateAddressSpace(IDictionary<NodeId, IList<IReference>> externalReferences)
        {
        }

        public virtual void DeleteAddressSpace()
        {
            PredefinedNodes.Clear();
        }

        protected virtual NodeStateCollection LoadPredefinedNodes(ISystemContext context) => [];

        protected virtual void LoadPredefinedNodes(ISystemContext context, IDictionary<NodeId, IList<IReference>> externalReferences)
        {
            foreach (NodeState node in LoadPredefinedNodes(context))
            {
                AddPredefinedNode(context, node);
            }
        }

        protected virtual void AddPredefinedNode(ISystemContext context, NodeState node)
        {
            if (node.NodeId is not null)
            {
                PredefinedNodes[node.NodeId] = node;
            }

            foreach (BaseInstanceState child in node.Children)
            {
                AddPredefinedNode(context, child);
            }
        }

        public NodeState FindNodeInAddressSpace(NodeId nodeId)
        {
            return nodeId is not null && PredefinedNodes.TryGetValue(nodeId, out NodeState node) ? node : null;
        }

        public NodeId New(ISystemContext context, NodeState node)
        {
            return SystemContext.NodeIdFactory.New(context, node);
        }
    }

    /// <summary>
    /// This stub ignores configuration and dynamicNamespaceUri, while the stack's manager registers
    /// that namespace and adds its own core node managers.
    /// </summary>
    public class MasterNodeManager(IServerInternal server, ApplicationConfiguration configuration, string dynamicNamespaceUri,
        params CustomNodeManager2[] nodeManagers)
    {
        public IServerInternal Server { get; } = server;
        public IReadOnlyList<CustomNodeManager2> NodeManagers { get; } = nodeManagers;
        public Dictionary<NodeId, IList<IReference>> ExternalReferences { get; } = [];

        public void Startup()
        {
            foreach (CustomNodeManager2 nodeManager in NodeManagers)
            {
                nodeManager.CreateAddressSpace(ExternalReferences);
            }
        }

        public void Shutdown()
        {
            foreach (CustomNodeManager2 nodeManager in NodeManagers)
            {
                nodeManager.DeleteAddressSpace();
            }

            ExternalReferences.Clear();
        }
    }

    public class StandardServer
    {
        private ApplicationConfiguration _configuration;

        private MasterNodeManager _masterNodeManager;

        protected IServerInternal ServerInternal { get; private set; }

        protected virtual MasterNodeManager CreateMasterNodeManager(IServerInternal server, ApplicationConfiguration configuration)
        {
            return new MasterNodeManager(server, configuration, null);
        }

        protected virtual void OnServerStarting(ApplicationConfiguration configuration)
        {
            _configuration = configuration;
        }

        protected virtual ValueTask StartApplicationAsync(ApplicationConfiguration configuration, CancellationToken cancellationToken = default)
        {
            ServerInternal = new ServerInternalData();
            _masterNodeManager = CreateMasterNodeManager(ServerInternal, configuration);
            _masterNodeManager.Startup();
            OnServerStarted(ServerInternal);
            return ValueTask.CompletedTask;
        }

        protected virtual void OnServerStarted(IServerInternal server)
        {
        }

        public virtual Task<CreateSessionResponse> CreateSessionAsync(SecureChannelContext secureChannelContext, RequestHeader requestHeader,
            ApplicationDescription clientDescription, string serverUri, string endpointUrl, string sessionName, byte[] clientNonce,
            byte[] clientCertificate, double requestedSessionTimeout, uint maxResponseMessageSize, CancellationToken ct)
        {
            if (_masterNodeManager is null)
            {
                throw new InvalidOperationException("The server is not running.");
            }

            // This stub ignores every argument and returns an empty response, whereas the stack
            // validates the request and creates a session.
            return Task.FromResult(new CreateSessionResponse());
        }

        /// <summary>
        /// One endpoint per base address of the configuration.
        /// </summary>
        public EndpointDescription[] GetEndpoints()
        {
            return [.. _configuration.ServerConfiguration.BaseAddresses.Select(address => new EndpointDescription { EndpointUrl = address })];
        }

        internal async Task StartAsync(ApplicationConfiguration configuration)
        {
            OnServerStarting(configuration);
            await StartApplicationAsync(configuration);
        }

        internal void Stop()
        {
            _masterNodeManager?.Shutdown();
            _masterNodeManager = null;
        }
    }
}
