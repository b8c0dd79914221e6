/*
 * Secure message to delete one backup request by ID, scoped by company code.
 */
using OnlineSOs.Enumerations.General;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Backups
{
	[DataContract]
	public class DeleteBackupRequestSecureServerMessage
	{
		/// <summary>
		/// Leaves IDBackupRequest at 0 and AACompanyCode at its default until assigned.
		/// </summary>
		public DeleteBackupRequestSecureServerMessage() { }

		public DeleteBackupRequestSecureServerMessage(int idBackupRequest, AACompanyCodeSO aaCompanyCode)
		{
			this.IDBackupRequest = idBackupRequest;
			this.AACompanyCode = aaCompanyCode;
		}

		[DataMember]
		public int IDBackupRequest { get; set; }
		[DataMember]
		public AACompanyCodeSO AACompanyCode { get; set; }
	}
}
