/*
 * Serializable secure-database setting: one CYMENEX padding byte and a record version.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Entities
{
	[DataContract]
	public class ConfigurationSecureDatabaseSO
	{
		[DataMember]
		public byte CYMENEXPadding { get; set; }

		[DataMember]
		public int RecordVersion { get; set; }
	}
}
