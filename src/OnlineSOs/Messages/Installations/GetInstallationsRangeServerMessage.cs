/*
 * Request contract for a range of installations bounded by RangeFrom and RangeTo, both of which
 * are 0 unless set.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Installations
{
	[DataContract]
	public class GetInstallationsRangeServerMessage
	{
		[DataMember]
		public string AccessToken { get; set; }

		[DataMember]
		public int RangeFrom { get; set; }

		[DataMember]
		public int RangeTo { get; set; }

		public GetInstallationsRangeServerMessage() { }
	}
}
