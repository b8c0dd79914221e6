using ZenriTor.Events.Base;
using ZenriTor.Interfaces;
using ZenriTor.Types;

namespace ZenriTor.Events
{
	/// <summary>
	/// Raised before a single section record is read; SectionData is settable and left null by both
	/// constructors.
	/// </summary>
	public class PRIVAREL_BeforeReadSectionArgs : PRIVAREL_EventArgs
	{
		public PRIVAREL_SectionType SectionType
		{
			get;
			set;
		}
		public ISGUFI_SectionData SectionData
		{
			get;
			set;
		}
		public PRIVAREL_BeforeReadSectionArgs(string cymenex = null) : base(cymenex)
		{
		}
		public PRIVAREL_BeforeReadSectionArgs(PRIVAREL_SectionType sectionType, string cymenex = null) : base(cymenex)
		{
			SectionType = sectionType;
		}
	}
}
