using System.Runtime.Serialization;
using OnlineSOs.Misc;

namespace OnlineSOs.CLIQPreparationServerMessages
{
    /// <summary>
    /// A class that encapsulates a message from CLIQ preparation client to a CLIQ preparation server to check the client version.
    /// </summary>
    [DataContract]
    public class CheckClientVersionServerMessage
    {
        /// <summary>
        /// Client's version.
        /// </summary>
        [DataMember]
        public ProgramVersionSO ProgramVersion
        {
            // Sent first so the server can check the client version.
            get;
            set;
        }
    }
}
