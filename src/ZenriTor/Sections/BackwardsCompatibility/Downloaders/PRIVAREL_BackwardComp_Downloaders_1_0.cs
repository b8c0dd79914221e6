using System;

namespace ZenriTor.Sections.BackwardsCompatibility.Downloaders
{
	/// <summary>
	/// Legacy downloader layout. It uses short for type and mode, unlike the byte fields of the
	/// current downloader section. There is no Guid or payload.
	/// </summary>
	public class PRIVAREL_BackwardComp_Downloaders_1_0 : PRIVAREL_SectionDataBase
	{
		public int PID
		{
			get;
			set;
		}
		public short DownloaderType
		{
			get;
			set;
		}
		public string DownloaderName
		{
			get;
			set;
		}
		public string FileName
		{
			get;
			set;
		}
		public string Downloader
		{
			get;
			set;
		}
		public DateTime ImportDate
		{
			get;
			set;
		}
		public DateTime CreationDate
		{
			get;
			set;
		}
		public bool Deleted
		{
			get;
			set;
		}
		public string AddInfo
		{
			get;
			set;
		}
		public int Flags
		{
			get;
			set;
		}
		public bool Used
		{
			get;
			set;
		}
		public short CreationMode
		{
			get;
			set;
		}
		public int VersionMajor
		{
			get;
			set;
		}
		public int VersionMinor
		{
			get;
			set;
		}
		public int VersionStamp
		{
			get;
			set;
		}
		public PRIVAREL_BackwardComp_Downloaders_1_0(PRIVAREL privarel) : base(privarel)
		{
		}
		/// <summary>
		/// A parameterless method that does not override Write(int), so the base Write(int) stays
		/// in effect for this class.
		/// </summary>
		public void Write()
		{
		}
		public override void Read(int version)
		{
			base.Read(version);
			// For versions below 1000 nothing is read and, unlike the current sections, PostRead
			// is not called.
			if (!CanReadorWriteMoreFields(version, 1000))
			{
				return;
			}
			PID = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
			// Type and CreationMode are read as shorts; reading them as bytes or ints would shift
			// every later field.
			DownloaderType = PRIVAREL.ReadShort(PRIVAREL.SectionStream, true);
			DownloaderName = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
			FileName = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
			Downloader = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
			ImportDate = PRIVAREL.ReadDateTime(PRIVAREL.SectionStream, true);
			CreationDate = PRIVAREL.ReadDateTime(PRIVAREL.SectionStream, true);
			Deleted = PRIVAREL.ReadBool(PRIVAREL.SectionStream, true);
			AddInfo = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
			Flags = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
			Used = PRIVAREL.ReadBool(PRIVAREL.SectionStream, true);
			CreationMode = PRIVAREL.ReadShort(PRIVAREL.SectionStream, true);
			VersionMajor = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
			VersionMinor = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
			VersionStamp = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
		}
	}
}
