/*
 * Serializable reply mapping integer IDs to string values for remote PDs to program. Because it is
 * a dictionary, each ID appears at most once.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OnlineSOs.Replies.RemotePDs
{
	[DataContract]
	public class GetRemotePDsToProgramServerReply
	{
		public GetRemotePDsToProgramServerReply()
		{
			RemotePDsToProgram = new Dictionary<int, string>();
        }

        /// <summary>
        /// Llaves a programar.
        /// </summary>
		[DataMember] public Dictionary<int, string> RemotePDsToProgram { get; set; }
    }
}
