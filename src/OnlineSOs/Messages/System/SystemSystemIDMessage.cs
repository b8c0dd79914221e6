/*
 * Holds an idInstallation and idSystem pair as public int fields.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.System
{
    [DataContract]
    public class SystemSystemIDMessage
    {
        [DataMember]
        public int idInstallation;

        [DataMember]
        public int idSystem;
    }
}
