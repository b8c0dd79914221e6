/*
 * Request contract asking for one installation by its integer ID, together with the caller's
 * access token.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Installations
{
	[DataContract]
	public class GetInstallationByIDServerMessage
	{
		[DataMember]
		public string AccessToken { get; set; }

		[DataMember]
		public int IDInstallation { get; set; }

		public GetInstallationByIDServerMessage() { }
	}
}
