/*
 * Request contract for a range of remote PDs of one RemotePDSOType in one system, bounded by
 * RangeFrom and RangeTo. It has no explicit constructor, so every member keeps its default.
 */
using OnlineSOs.Enumerations.RemotePDs;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.RemotePDs
{
	[DataContract]
	public class GetRemotePDsRangeByTypeServerMessage
	{
		[DataMember]
		public string AccessToken { get; set; }

		[DataMember]
		public int IDInstallation { get; set; }

		[DataMember]
		public int IDSystem { get; set; }

		[DataMember]
		public RemotePDSOType RemotePDType { get; set; }

		[DataMember]
		public int RangeFrom { get; set; }

		[DataMember]
		public int RangeTo { get; set; }
	}
}
