/*
 * Serializable record of one backup request: the system it targets and the user who made it, each
 * identified by an installation ID plus an ID. It also carries the request type, the processing
 * status and time, and a result code. Every property is a DataMember, so all of them travel in
 * serialized messages.
 */
using OnlineSOs.Enumerations.Backups;
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Entities
{
    [DataContract]
    public class BackupRequestSO
    {
        [DataMember]
        public int BackupRequestID { get; set; }
        [DataMember]
        public int SystemIDInstallation { get; set; }
        [DataMember]
        public int SystemID { get; set; }
        [DataMember]
        public DateTime RequestDateTime { get; set; }
        [DataMember]
        public int UserIDInstallation { get; set; }
        [DataMember]
        public int UserID { get; set; }
        [DataMember]
        public BackupRequestTypeSO RequestType { get; set; }
        [DataMember]
        public BackupRequestStatusSOType Status { get; set; }
        [DataMember]
        public DateTime ProcessedDateTime { get; set; }
        [DataMember]
        public int ResultCode { get; set; }
        [DataMember]
        public string CYMENEX { get; set; }
    }
}
