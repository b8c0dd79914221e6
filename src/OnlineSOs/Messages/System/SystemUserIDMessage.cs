/*
 * Holds an idInstallation and idUser pair as public int fields.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.System
{
    [DataContract]
    public class SystemUserIDMessage
    {
        [DataMember]
        public int idInstallation;

        [DataMember]
        public int idUser;
    }
}
