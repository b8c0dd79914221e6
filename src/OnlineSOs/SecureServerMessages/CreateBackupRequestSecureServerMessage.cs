using OnlineSOs.Enumerations.Backups;
using OnlineSOs.Misc.TokenKey;
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.SecureServerMessages
{
    /// <summary>
    /// Creates a backup request for an CYMENEX, authorized by a token key. BackupRequestType selects
    /// the kind of backup.
    /// </summary>
    [DataContract]
    public class CreateBackupRequestSecureServerMessage
    {
        public CreateBackupRequestSecureServerMessage()
        {
        }

        /// <summary>
        /// The values are stored as given. Nothing checks the CYMENEX string here.
        /// </summary>
        public CreateBackupRequestSecureServerMessage(TokenKeySO tokenKey, Int32 idBackupRequest, String cymenex, 
            BackupRequestTypeSO backupRequestTypeSO)
        {
            TokenKey = tokenKey;
            IDBackupRequest = idBackupRequest;
            CYMENEX = cymenex;
            BackupRequestType = backupRequestTypeSO;
        }

        [DataMember]
        public TokenKeySO TokenKey { get; set; }
        [DataMember]
        public Int32 IDBackupRequest { get; set; }
        [DataMember]
        public String CYMENEX { get; set; }
        [DataMember]
        public BackupRequestTypeSO BackupRequestType { get; set; }
    }
}
