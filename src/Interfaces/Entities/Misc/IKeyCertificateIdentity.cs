namespace Interfaces.Entities.Misc
{
    /// <summary>
    /// CLIQ.Remote and CLIQ Connect related.
    /// DO not use for CLIQ.Web.
    /// </summary>
    public interface IKeyCertificateIdentity
    {
        /// <summary>
        /// Group and ID together identify the key certificate.
        /// </summary>
        int Group { set; get; }
        int ID { set; get; }
        byte[] CertificateID { set; get; }
    }
}
