/*
 * Restricts ServicePointManager to TLS 1.2 process-wide, replacing earlier protocol flags rather
 * than adding to them.
 */
namespace OnlineSOUtils.Security
{
    using System.Net;

    public static class SecurityProtocol
    {
        public static void Setup()
        {
            ServicePointManager.SecurityProtocol = (SecurityProtocolType.Tls12);
        }
    }
}
