/*
 * Request for a range of audit events that match a filter, bounded by RangeFrom and RangeTo, sent
 * with an access token and a token key.
 */
using OnlineSOs.Entities.AuditEvents;
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.AuditEvents
{
	[DataContract]
	public class GetAuditEventsRangeServerMessage
	{
		[DataMember]
		public string AccessToken { get; set; }

		[DataMember]
		public TokenKeySO TokenKey { get; set; }

		[DataMember]
		public AuditEventsFilterInformationSO FilterInformation { get; set; }

		[DataMember]
		public int RangeFrom { get; set; }

		[DataMember]
		public int RangeTo { get; set; }
	}
}
