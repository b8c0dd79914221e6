/*
 * Builds a TLS server-certificate check for web requests. The returned callback accepts a
 * certificate only when its chain is valid and one of the DNS names parsed from its extensions
 * equals the host of the request being checked. Each run of the callback builds its own BER
 * parsing objects around the given logger.
 */
namespace OnlineSOUtils.DCS
{
    using OnlineSOUtils.Certificates;
    using OnlineSOUtils.BerParsing;
    using OnlineSOUtils.Logging;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Net.Security;
    using System.Security.Cryptography.X509Certificates;

    public class DCSCertificateValidationCallbackFactory
    {
        public static RemoteCertificateValidationCallback Create(ILogger loggerService) 
        {
            return new RemoteCertificateValidationCallback((sender, certificate, chain, sslerror) =>
                {
                    // Only chain errors or a missing certificate reject here; a name-mismatch flag
                    // alone passes through to the host check below.
                    if ((sslerror & (SslPolicyErrors.RemoteCertificateChainErrors | SslPolicyErrors.RemoteCertificateNotAvailable)) != SslPolicyErrors.None)
                    {
                        return(false);
                    }

                    X509Certificate2 certificateV2 = certificate as X509Certificate2;
                    if (certificateV2 == null) {
                        return(false);
                    }

                    // Any sender other than an HttpWebRequest is rejected, because the host to
                    // compare comes from its Address.
                    HttpWebRequest aSender = sender as HttpWebRequest;
                    if (aSender == null)
                    {
                        return(false);
                    }

                    IEnumerable<X509Extension> extensions = certificateV2.Extensions.Cast<X509Extension>();

                    BerContentExtractor berContentExtractor = new BerContentExtractor(loggerService);
                    BerElementFactory berElementFactory = new BerElementFactory();
                    BerElementParser berElementParser = new BerElementParser(loggerService,berContentExtractor, berElementFactory);

                    SubjectAlternativeDnsName subjectAlternativeDnsName = new SubjectAlternativeDnsName(loggerService,berElementParser);

                    IEnumerable<String> certificateDnsNames = subjectAlternativeDnsName.GetDnsNames(extensions);

                    String requestHost = aSender.Address.Host;

                    // Exact, case-sensitive string match; an empty name list yields false.
                    return certificateDnsNames.Contains(requestHost);
                }
            );
        }
    }
}
