/*
 * Request data for remote PDs of one system, given by IDInstallation and IDSystem, bounded by
 * RangeFrom and RangeTo.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.RemotePDs
{
    [DataContract]
    public class GetRemotePDsRangeBySystemServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public int IDInstallation { get; set; }

        [DataMember]
        public int IDSystem { get; set; }

        /// <summary>
        /// Both bounds are sent exactly as set; this class neither compares nor orders them.
        /// </summary>
        [DataMember]
        public int RangeFrom { get; set; }

        [DataMember]
        public int RangeTo { get; set; }
    }
}
