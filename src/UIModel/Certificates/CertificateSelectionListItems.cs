using Interfaces.Services.ConfigurationService;
using Interfaces.UI.DCSCertificates;
using UIModel.Lists;

namespace UIModel.Certificates
{
    /// <summary>
    /// Flat list of certificates to choose from; the certificates are the rows themselves.
    /// </summary>
    public class CertificateSelectionListItems : SelectionListItems<ICertificateInformation>, ICertificateSelectionListItems
    {
        public void AddCertificate(ICertificateInformation certificate)
        {
            Data.Add(certificate);
        }
    }
}
