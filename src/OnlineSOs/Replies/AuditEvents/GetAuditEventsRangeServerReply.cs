using OnlineSOs.AuditEvents.Events.Base;
using OnlineSOs.Entities.AuditEvents;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OnlineSOs.Replies.AuditEvents
{
    /// <summary>
    /// Información de la respuesta del servidor para la obtención de una un rango de Audit Events del
    /// System especificado.
    /// </summary>
    [DataContract]
    public class GetAuditEventsRangeServerReply
    {
        /// <summary>
        /// UsedFilters starts null, and only AuditEvents is created here. Deserialization bypasses
        /// this constructor entirely.
        /// </summary>
        public GetAuditEventsRangeServerReply()
        {
            // TotalAuditEvents and the range bounds are independent fields, so the list's Count
            // need not equal TotalAuditEvents.
            AuditEvents = new List<AuditEventWithUsernameSO>();
        }

        /// <summary>
        /// Filtros con los que se hizo la petición al servidor
        /// </summary>
        [DataMember] public AuditEventsFilterInformationSO UsedFilters { get; set; }

        /// <summary>
        /// Total de Eventos encontradas bajo los parámetros especificados.
        /// </summary>
        [DataMember]
        public int TotalAuditEvents { get; set; }

        /// <summary>
        /// Desde qué número de fila se esta recuperando en el servidor.
        /// </summary>
        [DataMember]
        public int RangeFrom { get; set; }

        /// <summary>
        /// Hasta que número de fila se está recuperando en el servidor.
        /// </summary>
        [DataMember]
        public int RangeTo { get; set; }

        /// <summary>
        /// Información de los Audit Events recuperados bajo los parámetros especificados.
        /// </summary>
        [DataMember]
        public List<AuditEventWithUsernameSO> AuditEvents { get; set; }
    }
}
