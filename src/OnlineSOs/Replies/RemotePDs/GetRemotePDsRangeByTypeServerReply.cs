using System.Collections.Generic;
using System.Runtime.Serialization;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.RemotePDs;

namespace OnlineSOs.Replies.RemotePDs
{
    /// <summary>
    /// Información de respuesta del servidor para la obtención de una sección o rango de PDs inalámbricos del tipo
    /// especificado.
    /// </summary>
    [DataContract]
    public class GetRemotePDsRangeByTypeServerReply
    {
        /// <summary>
        /// The reply is constructed empty so the server can fill it. A deserialized reply never
        /// passes through here, so RemotePDs is null if the member was not sent.
        /// </summary>
        public GetRemotePDsRangeByTypeServerReply()
        {
            // TotalRemotePDs, RangeFrom and RangeTo are independent fields. The list's Count is
            // not derived from them and need not match.
            RemotePDs = new List<RemotePDSO>();
        }

        /// <summary>
        /// ID del Installation al que el System pertenece.
        /// </summary>
        [DataMember] public int IDInstallation { get; set; }

        /// <summary>
        /// ID del sistema al que pertenece la remote pd inalámbrica.
        /// </summary>
        [DataMember] public int IDSystem { get; set; }

        /// <summary>
        /// Tipo de remote pd inalámbrica actual.
        /// </summary>
        [DataMember] public RemotePDSOType RemotePDType { get; set; }

        /// <summary>
        /// Total de remote pd inalámbricas encontradas.
        /// </summary>
        [DataMember] public int TotalRemotePDs { get; set; }

        /// <summary>
        /// Desde que fila se esta retornado la información de la base de datos.
        /// </summary>
        [DataMember] public int RangeFrom { get; set; }

        /// <summary>
        /// Hasta que fila se esta retornando la información de la base de datos.
        /// </summary>
        [DataMember] public int RangeTo { get; set; }

        /// <summary>
        /// Remote PDs retornados de la base de datos.
        /// </summary>
        [DataMember] public List<RemotePDSO> RemotePDs { get; set; }
    }
}
