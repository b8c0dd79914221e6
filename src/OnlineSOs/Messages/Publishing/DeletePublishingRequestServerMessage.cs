/*
 * Request contract identifying a publishing request by its ID. It is authorized by a TokenKeySO
 * rather than an access token.
 */
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Publishing
{
	[DataContract]
	public class DeletePublishingRequestServerMessage
	{
		/// <summary>
		/// Leaves TokenKey null and the ID at 0; the other constructor sets both members.
		/// </summary>
		public DeletePublishingRequestServerMessage() { }

		public DeletePublishingRequestServerMessage(int publishingRequestID, TokenKeySO tokenKey)
		{
			this.PublishingRequestID = publishingRequestID;
			this.TokenKey = tokenKey;
		}

		[DataMember]
		public int PublishingRequestID { get; set; }

		[DataMember]
		public TokenKeySO TokenKey { get; set; }
	}
}
