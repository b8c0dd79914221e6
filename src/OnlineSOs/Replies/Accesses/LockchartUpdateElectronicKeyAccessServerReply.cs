using System.Runtime.Serialization;
using OnlineSOs.Enumerations.KeyAccesses;

namespace OnlineSOs.Replies.Accesses {
	/// <summary>
	/// <para><b>Purpose:</b> Respuesta del servidor a la actualización de un acceso de llave electrónica.</para>
	/// </summary>
	[DataContract]
	public class LockchartUpdateElectronicKeyAccessServerReply {
		/// <summary>
		/// KeyAccess starts at the enum's zero value, since nothing here assigns it.
		/// </summary>
		public LockchartUpdateElectronicKeyAccessServerReply() { }

		/// <summary>
		/// Tipo de acceso actualizado.
		/// </summary>
		[DataMember]
		public LockchartKeyAccessTypeSO KeyAccess { get; set; }
	}
}
