using System.Runtime.Serialization;

namespace OnlineSOs.Entities
{
	/// <summary>
	/// Holds the texts and download locations shown to users whose client is older than the
	/// required version.
	/// </summary>
	[DataContract]
	public class ConfigurationRequiredClientVersionMessagesSO
	{
		/// <summary>
		/// Message shown to the user when a software update is detected for CLIQ Express.
		/// </summary>
		[DataMember]
		public string CLIQExpressRequiredVersionMessage { get; set; }

		/// <summary>
		/// Message shown to the user when a software update is detected for CLIQ Factory.
		/// </summary>
		[DataMember]
		public string CLIQFactoryRequiredVersionMessage { get; set; }

		/// <summary>
		/// URL to get the installation of the required version for CLIQ Express.
		/// </summary>
		[DataMember]
		public string CLIQExpressRequiredVersionURL { get; set; }

		/// <summary>
		/// URL to get the installation of the required version for CLIQ Factory.
		/// </summary>
		[DataMember]
		public string CLIQFactoryRequiredVersionURL { get; set; }
	}
}
