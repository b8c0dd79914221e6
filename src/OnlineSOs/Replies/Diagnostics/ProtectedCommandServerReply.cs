using System.Runtime.Serialization;
using Optional;

namespace OnlineSOs.Replies.Diagnostics {
	/// <summary>
	/// Respuesta a ejecución de un comando SIQ protegido
	/// </summary>
	[DataContract]
	public class ProtectedCommandServerReply {
		/// <summary>
		/// Resultado devuelto por el comando SIQ protegido
		/// </summary>
		[DataMember]
		public byte[] CommandResult { get; set; }
		
		/// <summary>
		/// Código de resultado del comando SIQ protegido
		/// </summary>
		[DataMember]
		public int CommandResultCode { get; set; }

		/// <summary>
		/// Índice del comando SIQ protegido en la lista de comandos
		/// </summary>
		[DataMember]
		public Option<int> Index { get; set; }
	}
}
