using System;

using Utilities;

using OnlineSOs.Entities;
using CustomizationServices.ConfigurationService.ConfigurationDataParts;
using Interfaces.Services.ConfigurationService;

namespace OnlineSOUtils.Conversions
{
    /// <summary>
    /// Builds certificate details for selection from the service object.
    /// </summary>
    public static class CertificatesSOConversions
    {
        #region DCS Object

        /// <summary>
        /// Converts a given <see cref="CertificateInformationSO"/> into a <see cref="ICertificateInformation"/> object.
        /// </summary>
        /// <param name="certificateSO">A given <see cref="CertificateInformationSO"/> object.</param>
        /// <returns>A <see cref="ICertificateInformation"/> object that contains the <see cref="CertificateInformationSO"/> information.</returns>
        public static ICertificateInformation CertificateInfoSOToDCSCertificateSelectionInfo(CertificateInformationSO certificateSO)
        {
            // Only name, issuer, validity dates and ID are copied; ValidFrom and ValidTo are
            // passed on as they are, without any check that the certificate is currently valid.
            ICertificateInformation certificateInformation = new CertificateInformation();
            certificateInformation.Name = certificateSO.Name;
            certificateInformation.Issuer = certificateSO.Issuer;
            certificateInformation.ValidFrom = certificateSO.ValidFrom;
            certificateInformation.ValidTo = certificateSO.ValidTo;
            certificateInformation.ID = certificateSO.ID;
            return certificateInformation;
        }
        #endregion
    }
}
