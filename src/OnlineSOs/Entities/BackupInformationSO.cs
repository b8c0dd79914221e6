/*
 * Serializable record of one backup: its company code, a CYMENEX value, when it was taken, the
 * file name, the user and a hash of the file.
 */
using System;
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.General;

namespace OnlineSOs.Entities
{
	[DataContract]
	public class BackupInformationSO
	{
		/// <summary>
		/// Strings start empty and the time starts at DateTime.MinValue instead of null; FileHash
		/// is not set here and stays null.
		/// </summary>
		public BackupInformationSO()
		{
			this.ID = 0;
			AACompanyCode = AACompanyCodeSO.Generic;
			this.CYMENEX = "";
			this.BackupDateTime = DateTime.MinValue;
			this.Filename = "";
			this.Username = "";
		}

		[DataMember]
		public int ID { get; set; }
		[DataMember]
		public AACompanyCodeSO AACompanyCode { get; set; }
		[DataMember]
		public string CYMENEX { get; set; }
		[DataMember]
		public DateTime BackupDateTime { get; set; }
		[DataMember]
		public string Filename { get; set; }
		[DataMember]
		public string Username { get; set; }
		[DataMember]
		public byte[] FileHash { get; set; }
	}
}
