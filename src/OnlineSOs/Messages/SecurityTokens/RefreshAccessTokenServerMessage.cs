/*
 * Request contract holding a refresh token and an AACompanyCode from Types.General; it carries no
 * username or access token.
 */
using Types.General;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.SecurityTokens
{
	[DataContract]
	public class RefreshAccessTokenServerMessage
	{
		[DataMember]
		public string RefreshToken { get; set; }

		[DataMember]
		public AACompanyCode AACompanyCode { get; set; }

		public RefreshAccessTokenServerMessage() { }
	}
}
