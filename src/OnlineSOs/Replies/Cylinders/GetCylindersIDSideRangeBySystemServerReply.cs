using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OnlineSOs.Replies.Cylinders
{
	[DataContract]
	public class GetCylindersIDSideRangeBySystemServerReply
	{
		public GetCylindersIDSideRangeBySystemServerReply()
		{
			// This maps database ID to serial. IDs are unique keys, and the dictionary's
			// enumeration order is not defined.
			CylindersToProgram = new Dictionary<int, string>();
		}

        /// <summary>
        /// ID del Installation al que el System pertenece.
        /// </summary>
        [DataMember] public int IDInstallation { get; set; }

		/// <summary>
		/// ID en Base de Datos del Sistema.
		/// </summary>
		[DataMember] public int IDSystem { get; set; }
		
		/// <summary>
		/// Diccionario de pares con ID en la base de datos y Serial para los cilindros que no han sido marcados como
		/// definitivos aún.
		/// </summary>
		[DataMember] public Dictionary<int, string> CylindersToProgram { get; set; }
	}
}
