/*
 * Serializable email server settings: user name, password as plain text and as encrypted bytes,
 * server name and port, plus a record version.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Entities
{
	[DataContract]
	public class ConfigurationEmailServerSO
	{
		[DataMember]
		public string Username { get; set; }

		[DataMember]
		public string Password { get; set; }

		[DataMember]
		public byte[] EncryptedPassword { get; set; }

		[DataMember]
		public string ServerName { get; set; }

		[DataMember]
		public int ServerPort { get; set; }

		[DataMember]
		public int RecordVersion { get; set; }
	}
}
