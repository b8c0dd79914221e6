/*
 * Holds one process-wide certificate ID string, empty until set, which either overload replaces
 * and GetCertificateID returns.
 */
using System.Text;

namespace OnlineSOUtils.ServerClientCertificate
{
    public static class ServerClientCertificateManager
    {
        static string _CertificateID = "";

        static public void SetCertificateID(byte[] certificateID)
        {
            var strBuilder = new StringBuilder();
            
            int length = certificateID.Length;
            
            for (int i = 0; i < length; i++)
            {
                // Each byte becomes a space plus two uppercase hex digits, so {0x1A, 0x05} yields
                // " 1A 05" with a leading space.
                strBuilder.AppendFormat(" {0:X2}", certificateID[i]);
            }
            
            _CertificateID = strBuilder.ToString();
        }

        public static void SetCertificateID(string certificateID)
        {
            _CertificateID = certificateID;
        }

        public static string GetCertificateID()
        {
            return _CertificateID;
        }
    }
}
