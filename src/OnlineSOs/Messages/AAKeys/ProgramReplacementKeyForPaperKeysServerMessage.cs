/*
 * Request to program a replacement key for paper keys, scoped by company code rather than a token
 * key, with a marking and a UTC offset.
 */
using OnlineSOs.Enumerations.General;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.AAKeys
{
	[DataContract]
	public class ProgramReplacementKeyForPaperKeysServerMessage
	{ 
		[DataMember]
		public string AccessToken { get; set; }

		[DataMember]
		public AACompanyCodeSO AACompanyCode { get; set; }

		[DataMember]
		public double SecondsUTCOffset { get; set; }

        [DataMember]
        public string Marking { get; set; }
	}
}
