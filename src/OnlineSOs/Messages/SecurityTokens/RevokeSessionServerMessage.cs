/*
 * Request contract with an access token, a Username and a RefreshToken. The RefreshToken is an
 * Option, so it can be marked absent instead of null.
 */
using Optional;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.SecurityTokens
{
	[DataContract]
	public class RevokeSessionServerMessage
	{
		[DataMember]
		public string AccessToken { get; set; }

		[DataMember]
		public string Username { get; set; }

		[DataMember]
		public Option<string> RefreshToken { get; set; }

		public RevokeSessionServerMessage() { }
	}
}
