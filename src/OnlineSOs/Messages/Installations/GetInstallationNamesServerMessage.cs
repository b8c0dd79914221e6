/*
 * Request contract whose only member is the access token; it selects nothing else.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Installations
{
	[DataContract]
	public class GetInstallationNamesServerMessage
	{
		[DataMember]
		public string AccessToken { get; set; }

		public GetInstallationNamesServerMessage() { }
	}
}
