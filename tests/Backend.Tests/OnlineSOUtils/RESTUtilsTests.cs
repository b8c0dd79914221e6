using System;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using OnlineSOUtils.RestUtils;
using Xunit;

namespace Backend.Tests.OnlineSOUtils
{
    public class RESTUtilsTests
    {
        /// <summary>
        /// A self-signed certificate with its key (CN=localhost, no password), made for this test
        /// only: the local server shows it, and the request sends it as its client certificate.
        /// </summary>
        private const string Certificate =
            "MIIJFAIBAzCCCNoGCSqGSIb3DQEHAaCCCMsEggjHMIIIwzCCA3oGCSqGSIb3DQEHAaCCA2sEggNnMIIDYzCCA18GCyqGSIb3" +
            "DQEMCgEDoIIDJzCCAyMGCiqGSIb3DQEJFgGgggMTBIIDDzCCAwswggHzoAMCAQICFHGAJU9Ik3li7e+TUjJxoIvETVx+MA0G" +
            "CSqGSIb3DQEBCwUAMBQxEjAQBgNVBAMMCWxvY2FsaG9zdDAgFw0yNjEyMTcwMDQ4NDhaGA8yMTI2MTEyMzAwNDg0OFowFDES" +
            "MBAGA1UEAwwJbG9jYWxob3N0MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAyo/3750VVCRBt4pMy9KWiUphLEfi" +
            "wdQY/CO0kXUnU1mvuQDVPow8FGcLQvSQYE0VFHsWZz1XgqJCLAkdKzpmdDl4VoANZoF3J2CjxMPRRiK/ow7iViRIJO3bmhGZ" +
            "dhn9x+7S5KafzSXvUa9TgZ0QzCH4e5FSAACTsaLJcYSqBOTo6rmBUZ0Rd2cfF3vJMosmRNbE3nF6oI9Nl8QExIML0IBBsuMH" +
            "UvTsupOzbV4N2P1GMGej8TEBRWASVnB/yZvhZ6haQC0LQjh/dLdV8ku3NQQci5/dYL762qq8MRHUkDJMJz7KOgeuB5LNeUGX" +
            "rSv3SJaVGBQmitZ3EXPY3wrr1wIDAQABo1MwUTAdBgNVHQ4EFgQUGW6y8QLgPD0X7hLn+xS/aM7jU7cwHwYDVR0jBBgwFoAU" +
            "GW6y8QLgPD0X7hLn+xS/aM7jU7cwDwYDVR0TAQH/BAUwAwEB/zANBgkqhkiG9w0BAQsFAAOCAQEABo5HmKpsZm0yvKqmEC1n" +
            "tMunh9Zkj2QrWqX0AMxAA0wumwJq3QjH+rJe893n82sq6/YjvaCzPQ1+jVIA2YP2mY3yeURSlVMKnNB0xEPeBM76O6gC/R47" +
            "4qBPJStAf69e4NgyAhEZo56mzX32jeM6vE6Nz/T+ZGBIjgX3Huwv6zOWpxFXX3c2tumJdWDByOJ3Ht4pKUGwbJYt9hrGVlMA" +
            "3lNCzHwj4T+qTwOpvGE3OBrW5Kj92+uxeypvhIHNvUD9AMUpmhgiJBa1bYvBCtzbyK0suu3jTgOMu5jsL7xFgSaWC/KmHtcg" +
            "8IkSRIMoE8zszLClFejvKvnns/bbYnIkxTElMCMGCSqGSIb3DQEJFTEWBBTiEo+/dTplznH6N2MUHjwHW/2NlTCCBUEGCSqG" +
            "SIb3DQEHAaCCBTIEggUuMIIFKjCCBSYGCyqGSIb3DQEMCgECoIIE7jCCBOowHAYKKoZIhvcNAQwBAzAOBAgM+cUuWKJ7gQIC" +
            "CAAEggTIodnFs/TptQIyMhamjTOxDtZKOzG/RvbRPQy64EiU0ZgXLCZpuw5zZJLjPFax+Y0OML3U+/VUb/y6My1ZHbxeILdK" +
            "slGOIRviDK/Iu1BeMjCERn6kV0/aaHU8DPmNqq695598aLDOLOULqL0vQgi3QO4N304oHPVoq32Ln4t96ZdMYIobN8kaMUNf" +
            "aqFUbO/brzA3TWjwZLqZRMf5xNgRF1C9eKmnvKeLmwygpzf+XbYRCwxzH4SeQZxcprPsZ3aFYXAbMOA8O+CNKybM2hmpaD+b" +
            "xTfB3DLlX+/rAhpofemNoyq22yXL+q+LAiGpuUK4GojIIszfy4fwoO2pmu35B8wBbBGTd/hEjFh6CBmv7MTCLMJ0nO0fKqfS" +
            "4NoerlUtSi+j9HCI/ts2tbSUOrbdL5XWgfD6mZsXxYgwsQTLnXTSad0p8dOU0QHiZI0EPTDWl94MUlriS7gYzcgGKyOrFmp5" +
            "sQt19fic5vYGIItqzxqx1PayZ6YoNHnvj415RpHL8K3j9o/Bk/SowkBU1Fh+I3fvJ7Ds56j79ReL+2RgiJAjwD5fP/CJFEt9" +
            "TaKz2H8E3TdcpGYL/tUmry9W3VyrZpqqZq+7j9a/JqMjdh4XI0UgVV5S5wNl+S39ooP1zeomI4iMtQRUkHdw6XwT+swkMb1h" +
            "2HKmDpKD2yd1OJgr7gNHTixhPa3YXRsrLnRcFmn07gzZNklayxgDRO8+z2xikvR7kxeNusIiPPo7HVx3jEAQhmQHPKHcZTwr" +
            "VQ5x3PF8voWYl3EH9FOSuklj0xMJlIsrvchNB0JRAbC91Kjn6N1cVKt2rr1qyvzPaeUAbiY2/sOor6/IYMYIyA4EknK/+n+0" +
            "wYUgPZtg18lF7Du2zqyfLiymeAS4gcMsSjxe+HXCfgUcYkiLQDFBy9xXAHrTxPx9oZvgKupsYY6AF2tNRPnzm9BLlca3+Jo2" +
            "VRbj7ovV1Jk2TFJVULroitkGN11gqw+mtBTln440IOrMZAKvp3b7cWlomCtTYz2e//yMHpUTuxrS9Ch4FjupkYDGKncbGL5j" +
            "mQJ5PL3/CCI4Pp6Cf1u7K5m/JmYa4uJp4TkCMczDqVF/F7yW1z8L+Bb0zX1uyF8HRDm5zsqVF9mYojinpcAwXzlfQBseOi0O" +
            "UxfWfFAlZ/EKGEbSQO/+MHRVXx3XEiDWuVSAY/VJMd50eYA2g1cf8dot83lO9tRjkF1bQ7CoIARngNkPvugZyN3SahDebR7n" +
            "xtRJZxxWCoDX1Fm0KeMgU5+Vu5xu/MCTsG2uFE3dB3/fvHanQnQHWgNgGGegfhY2HXVVHur/VnWZHJ2pDct7C0wKB73GAM4W" +
            "hDSNixP1GCebYvG57ugQ++NsmToDWeIEGaWmbBsgeKkkBewiuwU8IMlAaf1a7DXwzh2GfSRVZs6RQNjZu4O+56jLRPjgESdV" +
            "f9BvzbjpajocUrl4LTY7sBdaT3tz6BggByfQpC7s1Y+O4hXsTjk8Wj2Ak77dSKzpvy6uJYWpNKB3L8mVQdW+3NkYBtZD8MN6" +
            "5FMt+DkxlTrloslpCHp5HUNH+3+lwMyvKdezPw/Wyc95848oQ5vsfbITpeeWzSOxkNE1q90CIIvey4OaXarQac8RVjDybrWu" +
            "DTHP+BxpMSUwIwYJKoZIhvcNAQkVMRYEFOISj791OmXOcfo3YxQePAdb/Y2VMDEwITAJBgUrDgMCGgUABBTLQ2h6brVC+4Ni" +
            "lT6ePxVLELTc2gQI4NJdYVi4uEUCAggA";

        [Fact]
        public async Task APostSendsItsClientCertificateToTheServerThatAsksForIt()
        {
            var certificate = new X509Certificate2(Convert.FromBase64String(Certificate), "");
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var previous = ServicePointManager.ServerCertificateValidationCallback;
            ServicePointManager.ServerCertificateValidationCallback = (sender, shown, chain, errors) =>
                errors == SslPolicyErrors.None || shown.GetCertHashString() == certificate.GetCertHashString();
            try
            {
                var server = Task.Run(() =>
                {
                    using (var client = listener.AcceptTcpClient())
                    using (var tls = new SslStream(client.GetStream(), false, (sender, sent, chain, errors) => true))
                    {
                        tls.AuthenticateAsServer(certificate, true, SslProtocols.Tls12, false);
                        tls.Read(new byte[4096], 0, 4096);
                        var reply = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                        tls.Write(reply, 0, reply.Length);
                        return tls.RemoteCertificate?.GetCertHashString();
                    }
                });

                var port = ((IPEndPoint)listener.LocalEndpoint).Port;
                RESTUtils.DoRequest(RESTUtils.GenerateRequest("https://localhost:" + port + "/", "message", certificate)).Close();

                Assert.Equal(certificate.GetCertHashString(), await server);
            }
            finally
            {
                ServicePointManager.ServerCertificateValidationCallback = previous;
                listener.Stop();
            }
        }
    }
}
