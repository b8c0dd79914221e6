using System.Runtime.Serialization;
using Optional;
using System;
using Optional.Collections;

namespace OnlineSOs.Entities
{
	[DataContract]
	public class CLIQPreparationRequiredClientVersionSO
	{
		public CLIQPreparationRequiredClientVersionSO()
		{
			CLIQPreparationRequiredVersion = new Misc.ProgramVersionSO(0, 0, 0, 0);
		}
		[DataMember]
		public Misc.ProgramVersionSO CLIQPreparationRequiredVersion { get; set; }
		[DataMember]
		public String CLIQPreparationRequiredVersionMessage { get; set; }
		[DataMember]
		public String CLIQPreparationRequiredVersionURL { get; set; }
	}
}
