/*
 * Request contract to create HowManyKeyGroups key groups in one system of one installation. The
 * count and both IDs default to 0, and the token to an empty string.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.KeyGroups
{
	[DataContract]
	public class CreateKeyGroupsRangeServerMessage
	{
		public CreateKeyGroupsRangeServerMessage()
		{
			this.AccessToken = "";
		}

		[DataMember]
		public string AccessToken { get; set; }

		[DataMember]
		public int IDInstallation { get; set; }

		[DataMember]
		public int IDSystem { get; set; }

		[DataMember]
		public int HowManyKeyGroups { get; set; }
	}
}
