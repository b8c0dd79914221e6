using ZenriTor.Interfaces;

namespace ZenriTor.Sections.BackwardsCompatibility.Downloaders
{
	/// <summary>
	/// Read-only reader for an older downloader layout; Write does nothing, so these records are
	/// never written back.
	/// </summary>
	public class PRIVAREL_BackwardComp_Downloaders_1_1 : PRIVAREL_BackwardComp_Downloaders_1_0, ISGUFI_SectionData
	{
		public PRIVAREL_BackwardComp_Downloaders_1_1(PRIVAREL privarel) : base(privarel)
		{
		}
		public override void Write(int version)
		{
		}
		public override void Read(int version)
		{
			base.Read(version);
			// The result is discarded, because this level adds no fields.
			CanReadorWriteMoreFields(version, 1001);
		}
	}
}
