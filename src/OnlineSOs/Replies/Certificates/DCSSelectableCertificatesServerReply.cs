/*
 * Carries a list of certificate information entries in a reply. The constructor starts the list
 * empty, so a reply built with no certificates holds an empty list rather than null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using OnlineSOs.Entities;

namespace OnlineSOs.Replies.Certificates
{
    [DataContract]
    public class DCSSelectableCertificatesServerReply
    {
        [DataMember]
        public List<CertificateInformationSO> Certificates;

        public DCSSelectableCertificatesServerReply()
        {
            this.Certificates = new List<CertificateInformationSO>();
        }
    }
}
