/*
 * Request contract with both a TokenKeySO and an access token. The constructor sets only
 * AccessToken, to an empty string, and leaves TokenKey null.
 */
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Publishing
{
	[DataContract]
	public class PublishgSystemsStatusByUserMessage
	{
		public PublishgSystemsStatusByUserMessage()
		{
			this.AccessToken = "";
		}

		[DataMember]
		public TokenKeySO TokenKey { get; set; }

		[DataMember]
		public string AccessToken { get; set; }
	}
}
