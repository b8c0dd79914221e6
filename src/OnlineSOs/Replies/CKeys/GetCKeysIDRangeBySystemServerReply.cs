using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OnlineSOs.Replies.CKeys
{
    /// <summary>
    /// Información de respuesta del servidor para la obtención de lla sección o rango de IDs de las CKeys del
    /// sistema especificado.
    /// </summary>
    [DataContract]
    public class GetCKeysIDRangeBySystemServerReply
	{
		public GetCKeysIDRangeBySystemServerReply()
		{
			// The list holds only CKey IDs. Code-built instances start empty, while deserialized
			// ones keep null when the member is absent.
			CKeysList = new List<int>();
        }
        
        /// <summary>
        /// ID del Installation al que el System pertenece.
        /// </summary>
        [DataMember] public int IDInstallation { get; set; }

        /// <summary>
        /// ID del sistema al que pertenece la ckey.
        /// </summary>
        [DataMember] public int IDSystem { get; set; }

        /// <summary>
        /// Lista de IDs de las ckeys recuperados.
        /// </summary>
        [DataMember] public List<int> CKeysList { get; set; }
    }
}
