/*
 * Request contract with an access code, an InstallationSOType program type and an AACompanyCodeSO.
 * AccesCode is serialized under exactly that member name, since its DataMember gives no Name.
 */
using OnlineSOs.Enumerations.General;
using OnlineSOs.Enumerations.Installation;

using System.Runtime.Serialization;

namespace OnlineSOs.Messages.SecurityTokens
{
	[DataContract]
	public class StartUsingPaperKeysServerMessage
	{
		[DataMember]
		public string AccesCode { get; set; }

		[DataMember]
		public InstallationSOType ProgramType { get; set; }

		[DataMember]
		public AACompanyCodeSO AACompanyCode { get; set; }

		public StartUsingPaperKeysServerMessage() { }
	}
}
