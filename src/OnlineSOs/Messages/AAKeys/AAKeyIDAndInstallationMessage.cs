/*
 * Data contract that pairs a key object with an installation ID, both as public serialized fields.
 */
using OnlineSOs.Entities;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.AAKeys
{
	[DataContract()]
	public class AAKeyIDAndInstallationMessage
	{
		[DataMember()]
		public AAKeySO AAKeySO;

		[DataMember()]
		public int IDInstallation;
	}
}
