using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Diagnostic
{
	/// <summary>
	/// Defines the format of an index.
	/// </summary>
	[DataContract]
	public enum IndexType
	{
		/// <summary>
		/// The values start at 1. An index with no format set (0) has no named member.
		/// </summary>
		[EnumMember] Short = 1,
		[EnumMember] Integer = 2,
		[EnumMember] WithBlockNumber = 3
	}
}
