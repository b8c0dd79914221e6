using ZenriTor.Interfaces;

namespace ZenriTor.Sections.BackwardsCompatibility.Downloaders
{
	/// <summary>
	/// The most recent legacy downloader layout. It appends the ASIC version at 1003.
	/// </summary>
	public class PRIVAREL_BackwardComp_Downloaders_1_3 : PRIVAREL_BackwardComp_Downloaders_1_2, ISGUFI_SectionData
	{
		public short ASICVersion
		{
			get;
			set;
		}
		public PRIVAREL_BackwardComp_Downloaders_1_3(PRIVAREL privarel) : base(privarel)
		{
		}
		public override void Write(int version)
		{
		}
		public override void Read(int version)
		{
			base.Read(version);
			// Older files stop before this field and leave ASICVersion at its default.
			if (!CanReadorWriteMoreFields(version, 1003))
			{
				return;
			}
			ASICVersion = PRIVAREL.ReadShort(PRIVAREL.SectionStream, true);
		}
	}
}
