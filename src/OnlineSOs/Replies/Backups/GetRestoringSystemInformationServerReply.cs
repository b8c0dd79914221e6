using System.Runtime.Serialization;
using OnlineSOs.Entities;

namespace OnlineSOs.Replies.Backups
{
    /// <summary>
    /// Información de respuesta del servidor para la obtención de información del sistema de respaldo a restaurar.
    /// </summary>
    [DataContract]
    public class GetRestoringSystemInformationServerReply
    {
        public GetRestoringSystemInformationServerReply()
        {
            // This is non-null only for locally constructed replies. A deserialized reply leaves
            // RestoreSystemInformation null if it is absent.
            RestoreSystemInformation = new RestoreSystemInformationSO();
        }

        /// <summary>
        /// Información del sistema a restaurar.
        /// </summary>
        [DataMember] public RestoreSystemInformationSO RestoreSystemInformation { get; set; }
    }
}
