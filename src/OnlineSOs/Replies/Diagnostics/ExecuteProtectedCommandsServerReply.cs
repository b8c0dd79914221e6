using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OnlineSOs.Replies.Diagnostics {
	/// <summary>
	/// Información de respuesta del servidor para la ejecución de comandos SIQ con integración en el software de LOCKCHART.
	/// </summary>
	[DataContract]
	public class ExecuteProtectedCommandsServerReply {
		/// <summary>
		/// Listado de comandos protegidos con resultado, presentes en la respuesta.
		/// Nula cuando el comando es inválido o hay excepción.
		/// </summary>
		[DataMember]
		public List<ProtectedCommandServerReply> ProtectedCommands { get; set; }
	}
}
