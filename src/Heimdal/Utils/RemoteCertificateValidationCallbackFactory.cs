/*
 * Builds a TLS validation callback that accepts a server certificate only when every check passes.
 * The platform must report no policy errors, the chain must have at most two elements, and the
 * leaf and root subjects must match the configured identity. The request host must also appear
 * among the leaf's DNS subject alternative names.
 */
using Heimdal.Utils;
using Interfaces.Managers;
using Interfaces.Services;
using OnlineSOUtils.BerParsing;
using OnlineSOUtils.Certificates;
using OnlineSOUtils.Logging;
using System;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace Heimdal.Utils
{
    public static class RemoteCertificateValidationCallbackFactory
    {
        /// <summary>
        /// The logger service is not resolved until a callback first reaches the DNS-name check, so
        /// IoC registration only has to be complete by then.
        /// </summary>
        private static readonly Lazy<ILogger> Logger = new Lazy<ILogger>(CreateLogger);

        private static ILogger CreateLogger()
        {
            var serviceManager = IoCContainer.IoC.Resolve<IServiceManager>();
            var loggerService = serviceManager.GetService<ILoggerService>();
            // Every message from the BER parsers is logged as a warning.
            return new DelegateLogger(message => loggerService.LogWarning(message));
        }

        public static RemoteCertificateValidationCallback Create(SelfSignedCertificateIdentity selfSignedCertificateIdentity)
        {
            return new RemoteCertificateValidationCallback((sender, cert, chain, sslerror) =>
            {
                if (sslerror != SslPolicyErrors.None)
                {
                    return false;
                }

                // Three or more elements means a certificate sits between leaf and root. For
                // example, leaf, intermediate and root gives a count of 3, which is rejected.
                if (HasIntermediateCert(chain))
                {
                    return false;
                }

                if (!MatchesSubjectIdentity(selfSignedCertificateIdentity, cert))
                {
                    return false;
                }

                // The CA is the last chain element, and its subject must equal the composed string
                // exactly, including field order and ", " separators.
                if (!MatchesCaIdentity(selfSignedCertificateIdentity, GetCaCert(chain)))
                {
                    return false;
                }

                if (!(cert is X509Certificate2 cert2))
                {
                    return false;
                }

                // The host to match is read from the request address, so other sender types are
                // rejected.
                if (!(sender is HttpWebRequest wreq))
                {
                    return false;
                }

                var extensions = cert2.Extensions.Cast<X509Extension>().ToList();
                var berElementParser = new BerElementParser(Logger.Value, new BerContentExtractor(Logger.Value), new BerElementFactory());
                var parser = new SubjectAlternativeDnsName(Logger.Value, berElementParser);
                var dnsNames = parser.GetDnsNames(extensions);
                return dnsNames.Contains(wreq.Address.Host);
            });
        }

        private static bool HasIntermediateCert(X509Chain chain) => chain.ChainElements.Count > 2;

        private static X509Certificate2 GetCaCert(X509Chain chain) => chain.ChainElements.OfType<X509ChainElement>().Last().Certificate;

        private static bool MatchesSubjectIdentity(SelfSignedCertificateIdentity certificateIdentity, X509Certificate certificate)
        {
            // This is a substring test: the subject only needs to contain "O=X, OU=Y" somewhere,
            // with the organization directly followed by the unit.
            return certificate.Subject.Contains("O=" + certificateIdentity.Organization + ", OU=" + certificateIdentity.OrganizationUnit);
        }

        private static bool MatchesCaIdentity(SelfSignedCertificateIdentity certificateIdentity, X509Certificate certificate)
        {
            return certificate.Subject == "O=" + certificateIdentity.CaOrganization + ", OU=" + certificateIdentity.CaOrganizationUnit + ", CN=" + certificateIdentity.CaCommonName;
        }
    }
}
