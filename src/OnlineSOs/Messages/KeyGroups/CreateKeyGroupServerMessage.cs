/*
 * Request contract to create one key group in one system of one installation. Only AccessToken is
 * initialized, to an empty string.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.KeyGroups
{
	[DataContract]
	public class CreateKeyGroupServerMessage
	{
		public CreateKeyGroupServerMessage()
		{
			this.AccessToken = "";
		}

		[DataMember]
		public string AccessToken { get; set; }

		[DataMember]
		public int IDInstallation { get; set; }

		[DataMember]
		public int IDSystem { get; set; }
	}
}
