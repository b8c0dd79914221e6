/*
 * Request data carrying an AccessToken, the IDInstallation and IDSystem pair, one RemotePDSOType
 * and a HowManyRemotePDs count.
 */
using OnlineSOs.Enumerations.RemotePDs;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.RemotePDs
{
    [DataContract]
    public class CreateRemotePDsRangeServerMessage
    {
        public CreateRemotePDsRangeServerMessage()
        {
            // Only AccessToken is given a value here; the three ints and the enum keep their zero
            // defaults.
            this.AccessToken = "";
        }

        [DataMember] public string AccessToken { get; set; }

        [DataMember] public int IDInstallation { get; set; }

        [DataMember] public int IDSystem { get; set; }

        [DataMember] public RemotePDSOType RemotePDType { get; set; }

        [DataMember] public int HowManyRemotePDs { get; set; }
    }
}
