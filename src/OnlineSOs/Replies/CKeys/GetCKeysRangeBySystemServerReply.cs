using System.Collections.Generic;
using System.Runtime.Serialization;
using OnlineSOs.Entities;

namespace OnlineSOs.Replies.CKeys
{
    /// <summary>
    /// Información de respuesta del servidor para la obtención de lla sección o rango de IDs de las CKeys del
    /// sistema especificado.
    /// </summary>
    [DataContract]
    public class GetCKeysRangeBySystemServerReply
	{
		public GetCKeysRangeBySystemServerReply()
		{
			// The list is empty only for code-built replies.
			CKeys = new List<CKeySO>();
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
		/// TotalCKeys, RangeFrom and RangeTo are set independently of CKeys, and nothing here ties
		/// the list's Count to them.
		/// </summary>
		[DataMember] public int TotalCKeys { get; set; }
		[DataMember] public int RangeFrom { get; set; }
		[DataMember] public int RangeTo { get; set; }
		[DataMember] public List<CKeySO> CKeys { get; set; }
    }
}
