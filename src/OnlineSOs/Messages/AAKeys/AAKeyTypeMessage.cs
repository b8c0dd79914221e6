/*
 * Data contract that carries a company code with a key type and a key mode, each as a public
 * serialized field.
 */
using OnlineSOs.Enumerations.AAKeys;
using OnlineSOs.Enumerations.General;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.AAKeys
{
	[DataContract()]
	public class AAKeyTypeMessage
	{
		[DataMember()]
		public AACompanyCodeSO AACompanyCode;

		[DataMember()]
		public KeySOType KeyType;

		[DataMember()]
		public KeySOMode KeyMode;
	}
}
