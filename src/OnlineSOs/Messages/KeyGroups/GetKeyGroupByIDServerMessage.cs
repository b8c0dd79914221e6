/*
 * Request contract that reads one key group, addressed by installation, system and key group ID,
 * along with the caller's access token.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.KeyGroups
{
	[DataContract]
	public class GetKeyGroupByIDServerMessage
	{
		[DataMember]
		public string AccessToken { get; set; }

		[DataMember]
		public int IDInstallation { get; set; }

		[DataMember]
		public int IDSystem { get; set; }

		[DataMember]
		public int IDKeyGroup { get; set; }

		public GetKeyGroupByIDServerMessage() { }
	}
}
