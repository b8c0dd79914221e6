/*
 * Request for a single key by its ID, sent with an access token.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.AAKeys
{
	[DataContract()]
	public class GetKeyByIDServerMessage
	{
		[DataMember()]
		public string AccessToken { get; set; }

		[DataMember()]
		public int IDKey { get; set; }
	}
}
