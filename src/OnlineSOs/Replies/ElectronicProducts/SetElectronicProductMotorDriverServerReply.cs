using System.Runtime.Serialization;
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;

namespace OnlineSOs.Replies.ElectronicProducts
{
	/// <summary>
	/// Both members start unset: NewMotorInformation is null and RecordVersion is zero until the
	/// server fills them.
	/// </summary>
	[DataContract]
	public class SetElectronicProductMotorDriverServerReply
	{
		/// <summary>
		/// La nueva información del motor.
		/// </summary>
		[DataMember] public ElectronicProductMotorInfoSO NewMotorInformation { get; set; }

		/// <summary>
		/// La nueva versión del Registro (Subíndice para uso interno).
		/// </summary>
		[DataMember]
		public int RecordVersion { get; set; }
	}
}
