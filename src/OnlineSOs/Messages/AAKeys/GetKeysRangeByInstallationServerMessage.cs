/*
 * Request for a range of keys in one installation, scoped by company code, with RangeFrom and
 * RangeTo bounding the range and an access token.
 */
using OnlineSOs.Enumerations.General;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.AAKeys
{
	[DataContract()]
	public class GetKeysRangeByInstallationServerMessage
	{
		[DataMember()]
		public string AccessToken { get; set; }

		[DataMember()]
		public AACompanyCodeSO AACompanyCode { get; set; }

		[DataMember()]
		public int IDInstallation { get; set; }

		[DataMember()]
		public int RangeFrom { get; set; }

		[DataMember()]
		public int RangeTo { get; set; }
	}
}
