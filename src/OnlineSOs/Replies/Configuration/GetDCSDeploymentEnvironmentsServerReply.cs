using System.Collections.Generic;
using System.Runtime.Serialization;
using OnlineSOs.Entities;

namespace OnlineSOs.Replies.Configuration
{
	/// <summary>
	/// Información de respuesta del servidor para la verificación de conectividad del DCS proporcionado.
	/// </summary>
	[DataContract]
	public class GetDCSDeploymentEnvironmentsServerReply
	{
		/// <summary>
		/// Constructor principal de la clase.
		/// </summary>
		public GetDCSDeploymentEnvironmentsServerReply()
		{
			// The list starts empty for code-built instances. After deserialization it is null
			// when the reply carries no DeploymentEnvironments member.
			DeploymentEnvironments = new List<DCSDeploymentEnvironmentInformationSO>();
		}
		

		/// <summary>
		/// Información de los ambientes de despliegue encontrados en la respuesta del DCS.
		/// </summary>
		[DataMember]
		public List<DCSDeploymentEnvironmentInformationSO> DeploymentEnvironments { get; set; }
	}
}
