using System.Runtime.Serialization;
using OnlineSOs.Entities;

namespace OnlineSOs.Replies.Others
{
    /// <summary>
    /// Información de respuesta del servidor para la consulta de si la EULA se ha leído o no.
    /// </summary>
    [DataContract]
    public class CheckUserHasReadEULAServerReply
    {
        /// <summary>
        /// Información del elemento de la Gestión de la EULA
        /// </summary>
        [DataMember] public EULAManagementItemSO EULAManagementItem;


        /// <summary>
        /// Determina si el usuario ha leído ya la EULA.
        /// </summary>
        [DataMember] public bool HasReadEULA;
    }
}
