/*
 * Serializable pair of minimum client program versions, one for CLIQ Express and one for CLIQ
 * Factory.
 */
using System.Runtime.Serialization;
using OnlineSOs.Misc;

namespace OnlineSOs.Entities
{
	[DataContract]
	public class ConfigurationRequiredClientVersionSO
	{
		public ConfigurationRequiredClientVersionSO()
		{
			CLIQExpressRequiredVersion = new ProgramVersionSO(0, 0, 0, 0);
			CLIQFactoryRequiredVersion = new ProgramVersionSO(0, 0, 0, 0);
		}

		[DataMember]
		public ProgramVersionSO CLIQExpressRequiredVersion { get; set; }
		[DataMember]
		public ProgramVersionSO CLIQFactoryRequiredVersion { get; set; }
	}
}
