/*
 * Data contract that carries a company code together with a CLIQ identity as two public serialized
 * fields.
 */
using OnlineSOs.Enumerations.General;
using OnlineSOs.Entities.SubEntities.CLIQ;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.AAKeys
{
	[DataContract()]
	public class AAKeyCompanyCodeAndCLIQIdentityMessage
	{
		[DataMember()]
		public AACompanyCodeSO AACompanyCodeSO;

		[DataMember()]
		public CLIQIdentitySO CLIQIdentity;
	}
}
