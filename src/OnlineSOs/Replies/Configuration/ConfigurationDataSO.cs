using OnlineSOs.Replies.Configuration.SubParts;
using System.Runtime.Serialization;

namespace OnlineSOs.Replies.Configuration {
	/// <summary>
	/// Información de replica del servidor en cuanto a la configuración actual almacenada en el servidor.
	/// </summary>
	[DataContract]
	public class ConfigurationDataSO
	{
		/// <summary>
		/// All three sub-objects are created so that code-built configuration never has a null
		/// section. Deserialized instances skip this and keep null for any section not sent.
		/// </summary>
		public ConfigurationDataSO() {
			DCS = new ConfigurationDataDCSSO();
			PreselectedElectronicProducts = new ConfigurationDataPreselectedElectronicProductsSO();
			EmailServer = new ConfigurationDataEmailServerSO();
		}

		/// <summary>
		/// Información de Conexión con el Servicio DCS.
		/// </summary>
		[DataMember] public ConfigurationDataDCSSO DCS { get; set; }

		/// <summary>
		/// Información de productos electronicos preseleccionados.
		/// </summary>
		[DataMember] public ConfigurationDataPreselectedElectronicProductsSO PreselectedElectronicProducts { get; set; }

		/// <summary>
		/// Configuracion del servicio email
		/// </summary>
		[DataMember]
		public ConfigurationDataEmailServerSO EmailServer { get; set; }
	}
}
