/*
 * Carries the ICertificateInformation chosen for paper keys in a single stored property, which is
 * null until a caller sets it.
 */
using Interfaces.Services.ConfigurationService;

namespace Commands.CmdParameters.AdminTool
{
    public class CmdParamsSaveSelectedCertificatePaperKeys
    {
        private ICertificateInformation _SelectedCertificate;

        public ICertificateInformation SelectedCertificate
        {
            get
            {
                return _SelectedCertificate;
            }
            set
            {
                _SelectedCertificate = value;
            }
        }
    }
}
