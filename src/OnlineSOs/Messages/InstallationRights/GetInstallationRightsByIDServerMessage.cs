/*
 * Request contract naming one installation by integer ID, with the caller's access token; both
 * members keep their type defaults until set.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.InstallationRights
{
	[DataContract]
	public class GetInstallationRightsByIDServerMessage
	{
		[DataMember]
		public string AccessToken { get; set; }

		[DataMember]
		public int IDInstallation { get; set; }

		public GetInstallationRightsByIDServerMessage() { }
	}
}
