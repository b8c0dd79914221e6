using System.Runtime.Serialization;

namespace OnlineSOs.Replies.Configuration.SubParts {

/// <summary>
    /// Información del Servicio DCS.
    /// </summary>
	[DataContract]
	public class ConfigurationDataDCSSO
	{
		/// <summary>
		/// URL del Servicio DCS.
		/// </summary>
		[DataMember] public string URL { get; set; }

		/// <summary>
		/// Información del certificado proporcionado por el DCS.
		/// </summary>
		[DataMember] public byte[] CertificateID { get; set; }
	}
}
