using System.Collections.Generic;
using System.Runtime.Serialization;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.Bootloaders;

namespace OnlineSOs.Replies.Bootloaders
{
    /// <summary>
    /// Información de la respuesta del servidor para la obtención de una sección o rango de bootloaders del tipo
    /// especificado del installation de la base de datos.
    /// </summary>
    [DataContract]
    public class GetBootloadersRangeByTypeServerReply
    {
        /// <summary>
        /// BootloaderType starts at its enum's zero value. Only Bootloaders is initialized, and
        /// only for replies built in code.
        /// </summary>
        public GetBootloadersRangeByTypeServerReply()
        {
            // TotalBootloaders, RangeFrom and RangeTo are set apart from this list, and its Count
            // is not derived from them.
            Bootloaders = new List<BootloaderSO>();
        }

        /// <summary>
        /// Tipo de bootloader recuperado.
        /// </summary>
        [DataMember]
        public BootloaderSOType BootloaderType { get; set; }

        /// <summary>
        /// Total de bootloaders encontrados en la consulta.
        /// </summary>
        [DataMember]
        public int TotalBootloaders { get; set; }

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
        /// Información de los bootloaders recuperados durante la consulta.
        /// </summary>
        [DataMember]
        public List<BootloaderSO> Bootloaders { get; set; }
    }
}
