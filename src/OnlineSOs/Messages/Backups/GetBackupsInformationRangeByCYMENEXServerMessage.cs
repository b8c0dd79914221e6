using OnlineSOs.Enumerations.General;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Backups
{
	/// <summary>
	/// Requests one page of backup information for the system identified by CYMENEX.
	/// </summary>
	[DataContract()]
	public class GetBackupsInformationRangeByCYMENEXServerMessage
	{
		[DataMember()]
		public string AccessToken { get; set; }
		[DataMember()]
		public AACompanyCodeSO AACompanyCode { get; set; }
		[DataMember()]
		public string CYMENEX { get; set; }
		/// <summary>
		/// RangeFrom and RangeTo bound the requested page. Their ordering is not checked here.
		/// </summary>
		[DataMember()]
		public int RangeFrom { get; set; }
		[DataMember()]
		public int RangeTo { get; set; }
	}
}
