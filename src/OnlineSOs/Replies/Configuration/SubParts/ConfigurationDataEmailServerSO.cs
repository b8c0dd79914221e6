using System.Runtime.Serialization;

namespace OnlineSOs.Replies.Configuration.SubParts {

/// <summary>
    /// Configuracion de un Servidor de Correo
    /// </summary>
	[DataContract]
	public class ConfigurationDataEmailServerSO
	{
		/// <summary>
		/// Usuario del servidor
		/// </summary>
		[DataMember] public string Username { get; set; }

		/// <summary>
		/// Password del servidor
		/// </summary>
		[DataMember] public byte[] Password { get; set; }

		/// <summary>
		/// Url del servidor
		/// </summary>
		[DataMember] public string Server { get; set; }
		
		/// <summary>
		/// Puerto del servidor
		/// </summary>
		[DataMember] public int Port { get; set; }
	}
}
