/*
 * Looks up client certificates in the local machine's personal store, which is opened read-only
 * and closed by the using block. One method matches by serial number plus fixed issuer and subject
 * texts, the other by certificate hash. Each returns the first match and throws its own not-found
 * exception when nothing matches.
 */
using CustomExceptions;
using CustomExceptions.DCS;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace OnlineSOUtils.Certificates
{
    public static class CertificateFinder
    {
        public static X509Certificate FindSecureServerClientCertificate()
        {
            using (X509Store store = new X509Store(StoreName.My, StoreLocation.LocalMachine))
            {
                store.Open(OpenFlags.ReadOnly);
                foreach (X509Certificate cert in store.Certificates)
                {
                    // Serial numbers are compared upper-cased on both sides, so hex letter case
                    // does not matter. The expected ID is fetched again for every certificate.
                    if (cert.GetSerialNumberString().ToUpper() != ServerClientCertificate.ServerClientCertificateManager.
                        GetCertificateID().ToUpper())
                    {
                        continue;
                    }
                    
                    // Issuer and subject are checked by substring, so extra or reordered name
                    // parts still match.
                    if (!cert.Issuer.Contains("O=SOLRIREX AB")) continue;
                    if (!cert.Issuer.Contains("OU=SOLRIREX")) continue;
                    if (!cert.Issuer.Contains("CN=Heimdal_CA")) continue;

                    if (!cert.Subject.Contains("O=HEIMDAL")) continue;
                    if (!cert.Subject.Contains("OU=HeimdalServerClient")) continue;
                    return cert;
                }
            }

            throw new CustomExceptions.Online.SecureServerCertificates.OnlineSecureServerCertificatesClientCertificateNotFoundException();
        }
        public static X509Certificate FindDCSClientCertificate(byte[] certificateID)
        {
            using (var store = new X509Store(StoreName.My, StoreLocation.LocalMachine))
            {
                store.Open(OpenFlags.ReadOnly);
                foreach (X509Certificate cert in store.Certificates)
                {
                    // GetCertHash gives the SHA-1 thumbprint bytes, so certificateID must be that
                    // 20-byte hash to match.
                    if (certificateID.SequenceEqual(cert.GetCertHash()))
                        return cert;
                }
            }

            throw new DCSCertificateNotFoundExceptionException();
        }
    }
}
