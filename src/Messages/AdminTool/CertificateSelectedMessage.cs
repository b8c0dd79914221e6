/*
 * Carries the ICertificateInformation of a selected certificate. Certificate returns the reference
 * passed to the constructor unchanged until its setter replaces it.
 */
using Interfaces.Managers;
using Interfaces.Services.ConfigurationService;

namespace Messages.AdminTool
{
    public class CertificateSelectedMessage : IMessageBase
    {
        ICertificateInformation _Certificate;
        public CertificateSelectedMessage(ICertificateInformation certificate)
        {
            _Certificate = certificate;
        }
        public ICertificateInformation Certificate
        {
            get { return _Certificate; }
            set { _Certificate = value; }
        }
    }
}
