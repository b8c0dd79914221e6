/*
 * Serializable pair of public fields: a firmware ID and an installation ID, with no access token.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Firmwares
{
    [DataContract]
    public class FirmwaresIDMessage
    {
        [DataMember]
        public int idFirmware;
        [DataMember]
        public int idInstallation;
    }
}
