/*
 * Serializable reply listing certificate information. The constructor starts the list empty, so a
 * reply built in code never holds null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using OnlineSOs.Entities;

namespace OnlineSOs.Replies.Configuration
{
	[DataContract]
	public class GetValidCertificatesForDCSServerReply
	{
		public GetValidCertificatesForDCSServerReply()
		{
			Certificates = new List<CertificateInformationSO>();
		}

		[DataMember]
		public List<CertificateInformationSO> Certificates { get; set; }
	}
}
