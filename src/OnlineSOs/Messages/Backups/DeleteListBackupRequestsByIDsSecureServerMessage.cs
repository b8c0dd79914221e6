/*
 * Secure message to delete several backup requests by their IDs, scoped by company code.
 */
using System.Collections.Generic;
using OnlineSOs.Enumerations.General;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Backups
{
	[DataContract]
	public class DeleteListBackupRequestsByIDsSecureServerMessage
	{
		public DeleteListBackupRequestsByIDsSecureServerMessage()
		{
		}

		/// <summary>
		/// Stores the caller's list itself rather than a copy, so later changes to that list show
		/// here.
		/// </summary>
		public DeleteListBackupRequestsByIDsSecureServerMessage(List<int> idList, AACompanyCodeSO aaCompanyCode)
		{
			this._IDList = idList;
			this.AACompanyCode = aaCompanyCode;
		}

		/// <summary>
		/// Starts empty so IDList is not null after the parameterless constructor; the other
		/// constructor or the setter can replace it, even with null.
		/// </summary>
		private List<int> _IDList = new List<int>();

		[DataMember]
		public List<int> IDList
		{
			get { return _IDList; }
			set { _IDList = value; }
		}

		[DataMember]
		public AACompanyCodeSO AACompanyCode { get; set; }
	}
}
