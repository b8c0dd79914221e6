/*
 * Serializable request that carries only the caller's access token and nothing else.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.CustomTasks
{
    [DataContract]
    public class StartRebuildingBackupInfoListServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }
    }
}
