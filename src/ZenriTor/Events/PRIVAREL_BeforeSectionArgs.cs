using ZenriTor.Events.Base;
using ZenriTor.Types;

namespace ZenriTor.Events
{
	/// <summary>
	/// Raised before a section starts and carries how many records follow; zero is a valid count.
	/// </summary>
	public class PRIVAREL_BeforeSectionArgs : PRIVAREL_EventArgs
	{
		public PRIVAREL_SectionType SectionType
		{
			get;
			set;
		}
		public int NumRecords
		{
			get;
			set;
		}
		public PRIVAREL_BeforeSectionArgs(PRIVAREL_SectionType sectionType, int numRecords, string cymenex = null) : base(cymenex)
		{
			SectionType = sectionType;
			NumRecords = numRecords;
		}
	}
}
