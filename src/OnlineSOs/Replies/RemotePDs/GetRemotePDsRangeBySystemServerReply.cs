using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OnlineSOs.Replies.RemotePDs
{
	[DataContract]
	public class GetRemotePDsRangeBySystemServerReply
	{
		public GetRemotePDsRangeBySystemServerReply()
		{
			// Keys are database IDs and values are serials. Each ID appears at most once, and
			// Dictionary.Add throws on a repeated one.
			RemotePDsToProgram = new Dictionary<int, string>();
        }
        
		/// <summary>
		/// ID del Installation al que el System pertenece.
		/// </summary>
		[DataMember] public int IDInstallation { get; set; }

        /// <summary>
        /// ID del Sistema al que la PD inalámbrica pertenece.
        /// </summary>
		[DataMember] public int IDSystem { get; set; }

		/// <summary>
		/// Diccionario de pares con ID en la base de datos y Serial para los PDs inalámbricos.
		/// </summary>
		[DataMember]
		public Dictionary<int, string> RemotePDsToProgram { get; set; }
    }
}
