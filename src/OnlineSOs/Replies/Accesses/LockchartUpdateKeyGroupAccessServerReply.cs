using System.Collections.Generic;
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.KeyAccesses;
using OnlineSOs.Misc.Serialization;

namespace OnlineSOs.Replies.Accesses {
	/// <summary>
	/// Respuesta del servidor a la actualización de un acceso de grupo de llaves.
	/// </summary>
	[DataContract]
	public class LockchartUpdateKeyGroupAccessServerReply {
		public LockchartUpdateKeyGroupAccessServerReply() {
			// The list is empty only for code-built replies. A deserialized reply keeps it null
			// when ElectronicKeysAccess is not sent.
			ElectronicKeysAccess = new List<KeyAccessesSerializable>();
		}

		/// <summary>
		/// Tipo de acceso actualizado.
		/// </summary>
		[DataMember]
		public LockchartKeyAccessTypeSO KeyAccess { get; set; }

		/// <summary>
		/// Lista de accesos a llaves electrónicas a insertar.
		/// </summary>
		[DataMember]
		public List<KeyAccessesSerializable> ElectronicKeysAccess { get; set; }
	}
}
