/*
 * Carries the ICertificateInformation chosen for the save-selected-certificate command.
 * SelectedCertificate is null until a caller sets it.
 */
using Interfaces.Services.ConfigurationService;

namespace Commands.CmdParameters.AdminTool
{
    public class CmdParamsSaveSelectedCertificate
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
