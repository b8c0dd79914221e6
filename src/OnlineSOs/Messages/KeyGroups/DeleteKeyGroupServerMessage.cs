/*
 * Request contract naming one key group to delete by installation, system and key group ID. All
 * members keep their type defaults.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.KeyGroups
{
	[DataContract]
	public class DeleteKeyGroupServerMessage
	{
		[DataMember]
		public string AccessToken { get; set; }

		[DataMember]
		public int IDInstallation { get; set; }

		[DataMember]
		public int IDSystem { get; set; }

		[DataMember]
		public int IDKeyGroup { get; set; }

		public DeleteKeyGroupServerMessage() { }
	}
}
