using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Diagnostic
{
	/// <summary>
	/// Defines the port used by a secure command.
	/// </summary>
	[DataContract]
	public enum SecureCommandPortType
	{
		/// <summary>
		/// The values start at 1. Zero does not match any port.
		/// </summary>
		[EnumMember] SystemKey = 1,
		[EnumMember] Key = 2,
		[EnumMember] Cylinder = 3
	}
}
