using System.Runtime.Serialization;

namespace OnlineSOs.Replies.Accesses {
	/// <summary>
	/// <para><b>Purpose:</b> Respuesta del servidor con la verificación de si una llave dinámica posee acceso total.</para>
	/// </summary>
	[DataContract]
	public class CheckIfDynamicKeyHasFullAccessesServerReply {
		/// <summary>
		/// HasFullAccess defaults to false, which is also what a missing member yields on
		/// deserialization.
		/// </summary>
		public CheckIfDynamicKeyHasFullAccessesServerReply() { }

		/// <summary>
		/// Valor con el que se indica si la llave dinámica posee acceso total (true) o no (false).
		/// </summary>
		[DataMember]
		public bool HasFullAccess { get; set; }
	}
}
