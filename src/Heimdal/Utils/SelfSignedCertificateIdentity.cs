/*
 * Expected subject fields for certificate pinning: three for the chain's root CA and two for the
 * leaf certificate.
 */
namespace Heimdal.Utils
{
    public class SelfSignedCertificateIdentity
    {
        public string CaOrganization { get; set; }
        public string CaOrganizationUnit { get; set; }
        public string CaCommonName { get; set; }

        public string Organization { get; set; }
        public string OrganizationUnit { get; set; }
    }
}
