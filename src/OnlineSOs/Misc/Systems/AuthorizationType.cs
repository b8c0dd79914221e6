using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Misc.Systems
{
	/// <summary>An enumeration for the different ways of authorizing in a Locking System</summary>
    [Serializable]
	[DataContract]
    public enum AuthorizationType
    {
        /// <summary>System don't know to DKey any authorizations.</summary>
		[EnumMember] NotAuthorized = 1,
		/// <summary>(DEPRECATED - No longer used) The full authorization creates a DKey with the maximum information.</summary>
        [EnumMember] Full = 2,
		/// <summary>The cyliner authorization which tells that only the cylinder side must be programmed.</summary>
        [EnumMember] CylinderOnly = 3,
		/// <summary>The mechanical authorization type is undocumented.</summary>
        [EnumMember] Mechanical = 4,
		// Other names the lockchart and its converters use.
		[EnumMember] None = 0,
		[EnumMember] Blocked = 5,
		[EnumMember] Free = 6,
		[EnumMember] InUse_OtherProgram = 7,
		[EnumMember] InUse_Self = 8,
		[EnumMember] NotAvailable_Customer = 9
    }
}
