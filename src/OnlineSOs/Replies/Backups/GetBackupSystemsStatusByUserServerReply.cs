using System.Collections.Generic;
using System.Runtime.Serialization;
using OnlineSOs.Entities;

namespace OnlineSOs.Replies.Backups
{
    /// <summary>
    /// Información de respuesta del servidor para la obtención del estado de respaldo de los usuarios del installation.
    /// </summary>
    [DataContract]
    public class GetBackupSystemsStatusByUserServerReply
	{
		public GetBackupSystemsStatusByUserServerReply()
		{
			// The list starts empty in code. After deserialization, a missing BackupRequests
			// member leaves it null.
			BackupRequests = new List<BackupRequestSO>();
        }

        /// <summary>
        /// Lista de respaldos generados en el installation con la información del sistema asociado.
        /// </summary>
		[DataMember] public List<BackupRequestSO> BackupRequests { get; set; }
    }
}
