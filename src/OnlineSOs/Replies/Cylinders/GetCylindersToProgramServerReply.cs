/*
 * Serializable reply carrying the cylinder sides to program.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Types.Programming;

namespace OnlineSOs.Replies.Cylinders
{
	[DataContract]
	public class GetCylindersToProgramServerReply
	{
		public GetCylindersToProgramServerReply()
		{
			// As a HashSet, adding an entry equal to one already present keeps a single copy.
			CylindersToProgram = new HashSet<ProgrammingCylinderSideWithId>();
		}

		/// <summary>
		/// Llaves a programar.
		/// </summary>
		[DataMember]
		public HashSet<ProgrammingCylinderSideWithId> CylindersToProgram { get; set; }
	}
}
