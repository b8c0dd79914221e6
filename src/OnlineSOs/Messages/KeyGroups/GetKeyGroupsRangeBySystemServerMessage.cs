/*
 * Request contract for a range of key groups in one system, bounded by RangeFrom and RangeTo.
 * Unlike the paged groups request, it has no sorting or filter.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.KeyGroups
{
	[DataContract]
	public class GetKeyGroupsRangeBySystemServerMessage
	{
		[DataMember]
		public string AccessToken { get; set; }

		[DataMember]
		public int IDInstallation { get; set; }

		[DataMember]
		public int IDSystem { get; set; }

		[DataMember]
		public int RangeFrom { get; set; }

		[DataMember]
		public int RangeTo { get; set; }

		public GetKeyGroupsRangeBySystemServerMessage() { }
	}
}
