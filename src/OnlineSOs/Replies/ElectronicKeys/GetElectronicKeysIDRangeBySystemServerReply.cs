using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OnlineSOs.Replies.ElectronicKeys
{
    /// <summary>
    /// Información de respuesta del servidor para la obtención de lla sección o rango de IDs de las llaves
    /// electrónicas del sistema especificado.
    /// </summary>
    [DataContract]
    public class GetElectronicKeysIDRangeBySystemServerReply
	{
		/// <summary>
		/// This has the same shape as the key-group variant but without IDKeyGroup. Instances built
		/// in code start with an empty ID list.
		/// </summary>
		public GetElectronicKeysIDRangeBySystemServerReply()
		{
			// Deserialization bypasses this, so a missing list stays null.
			ElectronicKeysList = new List<int>();
        }
        
        /// <summary>
        /// ID del installation al que el sistema pertenece.
        /// </summary>
        [DataMember] public int IDInstallation { get; set; }

        /// <summary>
        /// Sistema del Installation al que el grupo de llave pertenece.
        /// </summary>
        [DataMember] public int IDSystem { get; set; }

        /// <summary>
        /// Lista de IDs de las llaves elctrónicas recuperados.
        /// </summary>
        [DataMember] public List<int> ElectronicKeysList { get; set; }
	}
}
