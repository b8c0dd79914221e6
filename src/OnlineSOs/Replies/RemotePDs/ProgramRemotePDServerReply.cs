using System.Runtime.Serialization;
using OnlineSOs.Entities;

namespace OnlineSOs.Replies.RemotePDs
{
    [DataContract]
    public class ProgramRemotePDServerReply
    {
        /// <summary>
        /// The constructor creates an empty RemotePDSO, so the member starts non-null.
        /// </summary>
        public ProgramRemotePDServerReply()
        {
            RemotePD = new RemotePDSO();
        }

        [DataMember] public RemotePDSO RemotePD { get; set; }
    }
}
