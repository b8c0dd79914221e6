using System.Collections.Generic;
using System.Runtime.Serialization;
using OnlineSOs.Entities;

namespace OnlineSOs.Replies.ElectronicKeys
{
    /// <summary>
    /// Información de respuesta del servidor para la obtención de lla sección o rango de llaves electrónicas del grupo
    /// de llave y sistema especificado.
    /// </summary>
    [DataContract]
    public class GetElectronicKeysRangeByKeyGroupServerReply
	{
		public GetElectronicKeysRangeByKeyGroupServerReply()
		{
			// The list is non-null only for replies built in code.
			ElectronicKeys = new List<ElectronicKeySO>();
		}

		[DataMember] public int IDInstallation { get; set; }

		[DataMember] public int IDSystem { get; set; }

		[DataMember] public int IDKeyGroup { get; set; }
		/// <summary>
		/// TotalElectronicKeys and the range bounds are separate from ElectronicKeys, and nothing
		/// here ties its Count to them.
		/// </summary>
		[DataMember] public int TotalElectronicKeys { get; set; }
		[DataMember] public int RangeFrom { get; set; }
		[DataMember] public int RangeTo { get; set; }
		[DataMember] public List<ElectronicKeySO> ElectronicKeys { get; set; }
	}
}
