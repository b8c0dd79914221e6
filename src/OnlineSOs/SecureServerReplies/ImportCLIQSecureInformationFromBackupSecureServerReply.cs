/*
 * Reply carrying a result code and a new system id. Each constructor that omits the id sets it to
 * zero.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.SecureServerReplies
{
    [DataContract]
    public class ImportCLIQSecureInformationFromBackupSecureServerReply
    {
        public ImportCLIQSecureInformationFromBackupSecureServerReply()
        {
            ResultCode = 0;
            NewIDSystem = 0;
        }

        /// <summary>
        /// For example, building it with a result code of 5 gives ResultCode 5 and NewIDSystem 0.
        /// </summary>
        public ImportCLIQSecureInformationFromBackupSecureServerReply(int resultCode)
        {
            ResultCode = resultCode;
            NewIDSystem = 0;
        }

        public ImportCLIQSecureInformationFromBackupSecureServerReply(int resultCode, int newIDSystem)
        {
            ResultCode = resultCode;
            NewIDSystem = newIDSystem;
        }

        [DataMember]
        public int ResultCode { get; set; }

        [DataMember]
        public int NewIDSystem { get; set; }
    }
}
