/*
 * Request contract pairing a username with its refresh token; it has no access token member.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.SecurityTokens
{
	[DataContract]
	public class LogOutTokenServerMessage
	{
		[DataMember]
		public string Username { get; set; }

		[DataMember]
		public string RefreshToken { get; set; }

		public LogOutTokenServerMessage() { }
	}
}
