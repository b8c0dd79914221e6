/*
 * Serializable base that gives derived entities the installation id and system id that scope them.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Entities
{
	[DataContract]
	public class SystemEntityBase
	{
		[DataMember]
		public int IDInstallation { get; set; }

		[DataMember]
		public int IDSystem { get; set; }
	}
}
