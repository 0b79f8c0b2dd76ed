/*
 * Runs the OPC UA server on the SDK's StandardServer, plugging in a single PointNodeManager built
 * from the given node tree and Modbus service. It also logs start-up and session creation.
 * NodeManager stays null until the SDK calls CreateMasterNodeManager during start-up, so callers
 * must wait for the server to start before using it. Start-up and session failures are logged and
 * then rethrown.
 */
using Opc.Ua;
using Opc.Ua.Server;

using Microsoft.Extensions.Logging;

using FendeNor.Models.Nodes;

namespace FendeNor.Models
{
	public class PointOpcUaServer(ModbusService modbusService, RootFolderNode root, ITelemetryContext telemetryContext) : StandardServer
	{
		/// <summary>
		/// Null arguments fail at construction rather than later, when the SDK builds the node
		/// manager.
		/// </summary>
		private readonly ModbusService _modbusService = modbusService ?? throw new ArgumentNullException(nameof(modbusService));
		private readonly RootFolderNode _root = root ?? throw new ArgumentNullException(nameof(root));

		private readonly ILogger<PointOpcUaServer> _logger = telemetryContext.CreateLogger<PointOpcUaServer>();

		/// <summary>
		/// Exposed so other code can reach the parameter lookup and enum display names once the
		/// server is running.
		/// </summary>
		public PointNodeManager NodeManager { get; private set; }

		protected override MasterNodeManager CreateMasterNodeManager(IServerInternal server, ApplicationConfiguration configuration)
		{
			NodeManager = new PointNodeManager(ServerInternal, _root, _modbusService, Point.Namespaces.Nodes);

			// The null dynamic namespace URI leaves that SDK option unset; PointNodeManager is the
			// only additional manager.
			return new MasterNodeManager(server, configuration, null, NodeManager);
		}

		protected override void OnServerStarting(ApplicationConfiguration configuration)
		{
			base.OnServerStarting(configuration);

			_logger.LogInformation("Server starting.");
		}

		protected override async ValueTask StartApplicationAsync(ApplicationConfiguration configuration, CancellationToken cancellationToken = default)
		{
			try
			{
				_logger.LogInformation("Start server.");

				await base.StartApplicationAsync(configuration, cancellationToken);
			}
			catch (Exception ex)
			{
				_logger.LogError("{Error}", ex);
				// The bare throw keeps the original stack trace for the SDK's caller.
				throw;
			}
		}

		protected override void OnServerStarted(IServerInternal server)
		{
			base.OnServerStarted(server);

			_logger.LogInformation("Server started.");
		}

		public override async System.Threading.Tasks.Task<CreateSessionResponse> CreateSessionAsync(
			SecureChannelContext secureChannelContext,
			RequestHeader requestHeader,
			ApplicationDescription clientDescription,
			string serverUri,
			string endpointUrl,
			string sessionName,
			byte[] clientNonce,
			byte[] clientCertificate,
			double requestedSessionTimeout,
			uint maxResponseMessageSize,
			CancellationToken ct)
		{
			try
			{
				// Both the attempt and the success are logged with the client's ApplicationUri, so
				// a failed connection shows as an attempt line followed by an error.
				_logger.LogInformation("{ApplicationUri} trying to connect to the server.", clientDescription.ApplicationUri);
				CreateSessionResponse createSessionResponse = await base.CreateSessionAsync(secureChannelContext, requestHeader, clientDescription, serverUri, endpointUrl, sessionName, clientNonce, clientCertificate, requestedSessionTimeout, maxResponseMessageSize, ct);
				_logger.LogInformation("{ApplicationUri} connected.", clientDescription.ApplicationUri);

				return createSessionResponse;
			}
			catch (Exception ex)
			{
				_logger.LogError("{Error}", ex.ToString());
				throw;
			}
		}
	}
}
