using System.Collections.Generic;
using System.Runtime.Serialization;
using OnlineSOs.Entities;

namespace OnlineSOs.Replies.Downloaders
{
    /// <summary>
    /// Información de la respuesta del servidor para la obtención de una sección o rango de descargadores en el
    /// installation de la base de datos.
    /// </summary>
    [DataContract]
    public class GetDownloadersRangeServerReply
    {
        /// <summary>
        /// The constructor runs only for replies built in code. A deserialized reply keeps
        /// Downloaders null if the member is not sent.
        /// </summary>
        public GetDownloadersRangeServerReply()
        {
            // TotalDownloaders and the range bounds are independent of this list, and its Count is
            // not checked against them.
            Downloaders = new List<DownloaderSO>();
        }

        /// <summary>
        /// Total de descargadores encontrados en la consulta.
        /// </summary>
        [DataMember]
        public int TotalDownloaders { get; set; }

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
        /// Información de los Downloaders recuperados durante la consulta.
        /// </summary>
        [DataMember]
        public List<DownloaderSO> Downloaders { get; set; }
    }
}
