using System.Collections.Generic;
using System.Runtime.Serialization;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.General;

namespace OnlineSOs.Replies.Downloaders
{
    /// <summary>
    /// Información de la respuesta del servidor para la obtención de sección o rango de Backup Information del
    /// System especificado.
    /// </summary>
    [DataContract]
    public class GetBackupsInformationRangeByCYMENEXServerReply
    {
        /// <summary>
        /// CYMENEX and AACompanyCode start unset. Only Backups gets a value here, and only when the
        /// reply is built in code.
        /// </summary>
        public GetBackupsInformationRangeByCYMENEXServerReply()
        {
            // TotalBackups, RangeFrom and RangeTo travel beside this list and are not computed
            // from it, so Count may differ from TotalBackups.
            Backups = new List<BackupInformationSO>();
        }

        /// <summary>
        /// Código de Compañía AA de la CYMENEX.
        /// </summary>
        [DataMember]
        public AACompanyCodeSO AACompanyCode { get; set; }

        /// <summary>
        /// Total de Backup Informations que tiene el Sistema.
        /// </summary>
        [DataMember]
        public int TotalBackups { get; set; }

        /// <summary>
        /// CYMENEX utilizado para hacer la consulta de los Backup Informations.
        /// </summary>
        [DataMember]
        public string CYMENEX { get; set; }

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
        /// Información de los Backup Informations recuperados para el CYMENEX Proporcionado.
        /// </summary>
        [DataMember]
        public List<BackupInformationSO> Backups { get; set; }
    }
}
