using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Types.General;

namespace UIModel.Certificates
{
    /// <summary>
    /// The client certificates found for use with paper keys, each with the key identity it was
    /// issued for, in the order they were found.
    /// </summary>
    public class FindCertificatesForUseWithPaperKeysResult
    {
        private readonly List<KeyValuePair<TokenKeyCertificateCLIQIdentity, X509Certificate2>> _certificates =
            new List<KeyValuePair<TokenKeyCertificateCLIQIdentity, X509Certificate2>>();

        public IReadOnlyList<KeyValuePair<TokenKeyCertificateCLIQIdentity, X509Certificate2>> Certificates => _certificates;

        public void AddCertificate(AACompanyCode aaCode, CLIQFCode fCode, int group, int uid, X509Certificate2 certificate)
        {
            var identity = new TokenKeyCertificateCLIQIdentity { AACode = aaCode, FCode = fCode, Group = group, UID = uid };
            _certificates.Add(new KeyValuePair<TokenKeyCertificateCLIQIdentity, X509Certificate2>(identity, certificate));
        }
    }
}
