/*
 * Adds a process-wide ServicePointManager callback that accepts a server certificate only when the
 * TLS handshake reports no SSL policy errors; each call adds another handler.
 */
namespace OnlineSOUtils.SecureServerCertificateTruster
{
    using System.Net;
    using System.Net.Security;

    public static class HeimdalSecureServerCertificateTruster
    {
        public static void SetupHeimdalSecureServerCertificateTrustRules()
        {
            ServicePointManager.ServerCertificateValidationCallback +=
            (se, cert, chain, sslerror) =>
            {
                return sslerror == SslPolicyErrors.None;
            };
        }
    }
}
