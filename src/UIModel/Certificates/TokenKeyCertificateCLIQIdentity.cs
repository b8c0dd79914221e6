using Types.General;

namespace UIModel.Certificates
{
    /// <summary>
    /// The key identity a client certificate was issued for, as read from its subject.
    /// </summary>
    public class TokenKeyCertificateCLIQIdentity
    {
        public AACompanyCode AACode { get; set; }
        public CLIQFCode FCode { get; set; }
        public int Group { get; set; }
        public int UID { get; set; }
    }
}
