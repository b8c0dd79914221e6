/*
 * Serializable DCS connection settings: a URL, a certificate id as bytes, certificate details,
 * deployment environment information and a record version.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Entities
{
	[DataContract]
	public class ConfigurationDCSSO
	{
		/// <summary>
		/// The two nested objects are made here so they are never null on a new instance; URL and
		/// CertificateID stay null until set.
		/// </summary>
		public ConfigurationDCSSO()
			{
			CertificateInformation = new CertificateInformationSO();
			DeploymentEnvironment = new DCSDeploymentEnvironmentInformationSO();
		}

		[DataMember]
		public string URL { get; set; }

		[DataMember]
		public byte[] CertificateID { get; set; }

		[DataMember]
		public CertificateInformationSO CertificateInformation { get; set; }

		[DataMember]
		public DCSDeploymentEnvironmentInformationSO DeploymentEnvironment { get; set; }

		[DataMember]
		public int RecordVersion { get; set; }
	}
}
