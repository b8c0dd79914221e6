/*
 * Request contract for the active session of a given Username. It carries both an access token and
 * a TokenKeySO, all null until set.
 */
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.SecurityTokens
{
	[DataContract]
	public class GetActiveSessionInformationByUsernameServerMessage
	{
		[DataMember]
		public string AccessToken { get; set; }

		[DataMember]
		public string Username { get; set; }

		[DataMember]
		public TokenKeySO TokenKey { get; set; }

		public GetActiveSessionInformationByUsernameServerMessage() { }
	}
}
