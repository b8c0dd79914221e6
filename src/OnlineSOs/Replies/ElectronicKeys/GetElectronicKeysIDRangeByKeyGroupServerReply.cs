using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OnlineSOs.Replies.ElectronicKeys
{
	[DataContract]
	public class GetElectronicKeysIDRangeByKeyGroupServerReply
	{
		/// <summary>
		/// The installation, system and key group are echoed beside the ID list, and the three ints
		/// stay zero when unset.
		/// </summary>
		public GetElectronicKeysIDRangeByKeyGroupServerReply()
		{
			// The list holds IDs only, and it is null after deserialization if the member is
			// missing.
			ElectronicKeysList = new List<int>();
        }
        
        /// <summary>
        /// ID del Installation al que el System pertenece.
        /// </summary>
        [DataMember] public int IDInstallation { get; set; }

        /// <summary>
        /// Sistema del Installation al que el grupo de llave pertenece.
        /// </summary>
        [DataMember] public int IDSystem { get; set; }

        /// <summary>
        /// Grupo de llave del Installation al que el grupo de llave pertenece.
        /// </summary>
        [DataMember] public int IDKeyGroup { get; set; }

        /// <summary>
        /// Lista de IDs de las llaves elctrónicas recuperados.
        /// </summary>
        [DataMember] public List<int> ElectronicKeysList { get; set; }
	}
}
