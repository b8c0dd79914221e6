using ZenriTor.Interfaces;

namespace ZenriTor.Sections.BackwardsCompatibility.Downloaders
{
	/// <summary>
	/// Adds two fields to the older downloader layout at version 1002.
	/// </summary>
	public class PRIVAREL_BackwardComp_Downloaders_1_2 : PRIVAREL_BackwardComp_Downloaders_1_1, ISGUFI_SectionData
	{
		public int IDDownloader
		{
			get;
			set;
		}
		public string IUID
		{
			get;
			set;
		}
		public PRIVAREL_BackwardComp_Downloaders_1_2(PRIVAREL privarel) : base(privarel)
		{
		}
		public override void Write(int version)
		{
		}
		public override void Read(int version)
		{
			base.Read(version);
			// Files older than 1002 end after the 1.0 fields, so these two keep their defaults.
			if (!CanReadorWriteMoreFields(version, 1002))
			{
				return;
			}
			IDDownloader = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
			IUID = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
		}
	}
}
