// Stand-in for the OPC UA .NET stack's application configuration (namespaces Opc.Ua and Opc.Ua.Configuration):
// the configuration objects CytaVo fills, their validation, the application's own certificate and the
// ApplicationInstance that starts and stops a server. Called members only.
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Opc.Ua.Server;

namespace Opc.Ua
{
    public enum ApplicationType
    {
        Server,
        Client,
        ClientAndServer,
    }

    public enum MessageSecurityMode
    {
        None = 1,
        Sign = 2,
        SignAndEncrypt = 3,
    }

    public static class SecurityPolicies
    {
        public const string None = "http://opcfoundation.org/UA/SecurityPolicy#None";
        public const string Basic256Sha256 = "http://opcfoundation.org/UA/SecurityPolicy#Basic256Sha256";
    }

    public static class CertificateStoreType
    {
        public const string Directory = "Directory";
    }

    public class CertificateTrustList
    {
        public string StoreType { get; set; }
        public string StorePath { get; set; }
    }

    public class CertificateIdentifier : CertificateTrustList
    {
        public string SubjectName { get; set; }
    }

    public class SecurityConfiguration
    {
        public CertificateIdentifier ApplicationCertificate { get; set; }
        public CertificateTrustList TrustedPeerCertificates { get; set; }
        public CertificateTrustList TrustedIssuerCertificates { get; set; }
        public CertificateTrustList RejectedCertificateStore { get; set; }
        public bool AutoAcceptUntrustedCertificates { get; set; }
    }

    public class ServerSecurityPolicy
    {
        public MessageSecurityMode SecurityMode { get; set; }
        public string SecurityPolicyUri { get; set; }
    }

    public class ServerConfiguration
    {
        public List<string> BaseAddresses { get; } = [];
        public List<ServerSecurityPolicy> SecurityPolicies { get; } = [];
    }

    public class TransportQuotas
    {
        public int OperationTimeout { get; set; }
    }

    public class TraceConfiguration
    {
        public string OutputFilePath { get; set; }
    }

    public class CertificateValidator;

    public class ApplicationConfiguration
    {
        public string ApplicationName { get; set; }
        public string ApplicationUri { get; set; }
        public ApplicationType ApplicationType { get; set; }
        public SecurityConfiguration SecurityConfiguration { get; set; }
        public ServerConfiguration ServerConfiguration { get; set; }
        public TransportQuotas TransportQuotas { get; set; }
        public TraceConfiguration TraceConfiguration { get; set; }
        public CertificateValidator CertificateValidator { get; set; }

        /// <summary>
        /// Checks that the configuration can run as the given application type and creates its certificate stores.
        /// </summary>
        public Task ValidateAsync(ApplicationType applicationType)
        {
            // Failures throw InvalidOperationException here, unlike the stack, which throws
            // ServiceResultException.
            if (string.IsNullOrEmpty(ApplicationName) || SecurityConfiguration?.ApplicationCertificate is null)
            {
                throw new InvalidOperationException("ApplicationName and ApplicationCertificate must be specified.");
            }

            if (applicationType != ApplicationType.Client && (ServerConfiguration is null || ServerConfiguration.BaseAddresses.Count == 0))
            {
                throw new InvalidOperationException("A server must have at least one base address.");
            }

            foreach (CertificateTrustList store in new[] { SecurityConfiguration.ApplicationCertificate, SecurityConfiguration.TrustedPeerCertificates,
                SecurityConfiguration.TrustedIssuerCertificates, SecurityConfiguration.RejectedCertificateStore })
            {
                if (store?.StorePath is not null)
                {
                    Directory.CreateDirectory(store.StorePath);
                }
            }

            ApplicationType = applicationType;
            return Task.CompletedTask;
        }
    }

    public class EndpointDescription
    {
        public string EndpointUrl { get; set; }
    }
}

namespace Opc.Ua.Configuration
{
    public class ApplicationInstance(ITelemetryContext telemetry)
    {
        private StandardServer _server;

        public ITelemetryContext Telemetry { get; } = telemetry;
        public ApplicationConfiguration ApplicationConfiguration { get; set; }

        /// <summary>
        /// Finds the application's certificate in its own store, or creates a self-signed one there.
        /// </summary>
        public Task<bool> CheckApplicationInstanceCertificatesAsync(bool silent)
        {
            CertificateIdentifier identifier = ApplicationConfiguration.SecurityConfiguration.ApplicationCertificate;
            Directory.CreateDirectory(identifier.StorePath);

            // Any .der file in the store counts as the certificate here, without a check, and
            // silent is ignored. The stack instead loads the configured certificate and checks it,
            // including its private key.
            if (Directory.EnumerateFiles(identifier.StorePath, "*.der").Any())
            {
                return Task.FromResult(true);
            }

            using RSA key = RSA.Create(2048);
            CertificateRequest request = new(identifier.SubjectName, key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            using X509Certificate2 certificate = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));
            // Only the public certificate is written, and the key is dropped with the using block.
            // The stack, by contrast, keeps the private key with a certificate it creates.
            File.WriteAllBytes(Path.Combine(identifier.StorePath, certificate.Thumbprint + ".der"), certificate.Export(X509ContentType.Cert));

            return Task.FromResult(true);
        }

        public async Task StartAsync(StandardServer server)
        {
            await server.StartAsync(ApplicationConfiguration);
            _server = server;
        }

        public Task StopAsync()
        {
            _server?.Stop();
            _server = null;
            return Task.CompletedTask;
        }
    }
}
