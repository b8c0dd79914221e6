using System;

namespace ZenriTor.Sections.ElectronicProducts.Downloaders
{
	/// <summary>
	/// Downloader image section; same field pattern as firmware, without ASIC, firmware type or
	/// feature fields.
	/// </summary>
	public class PRIVAREL_Downloaders_1_0 : PRIVAREL_SectionDataBase
	{
		public int IDInstallation
		{
			get;
			set;
		}
		public int ID
		{
			get;
			set;
		}
		public byte DownloaderType
		{
			get;
			set;
		}
		public string Name
		{
			get;
			set;
		}
		public string Notes
		{
			get;
			set;
		}
		public string Filename
		{
			get;
			set;
		}
		public bool Deleted
		{
			get;
			set;
		}
		public bool Active
		{
			get;
			set;
		}
		public bool Assigned
		{
			get;
			set;
		}
		public byte CreationInfo_Mode
		{
			get;
			set;
		}
		public string CreationInfo_Username
		{
			get;
			set;
		}
		public DateTime CreationInfo_DateTime
		{
			get;
			set;
		}
		public int Version_Major
		{
			get;
			set;
		}
		public int Version_Minor
		{
			get;
			set;
		}
		public int Version_Stamp
		{
			get;
			set;
		}
		public byte AACompanyCode
		{
			get;
			set;
		}
		public int RecordVersion
		{
			get;
			set;
		}
		public int BinarySize
		{
			get;
			set;
		}
		public Guid Guid
		{
			get;
			set;
		}
		public byte[] BinaryData
		{
			get;
			set;
		}
		/// <summary>
		/// Resets every field, including the payload, so one instance can be reused across records.
		/// </summary>
		public void Clear()
		{
			IDInstallation = 0;
			ID = 0;
			DownloaderType = 0;
			Name = null;
			Notes = null;
			Filename = null;
			Deleted = false;
			Active = false;
			Assigned = false;
			CreationInfo_Mode = 0;
			CreationInfo_Username = null;
			CreationInfo_DateTime = default(DateTime);
			Version_Major = 0;
			Version_Minor = 0;
			Version_Stamp = 0;
			AACompanyCode = 0;
			RecordVersion = 0;
			BinarySize = 0;
			Guid = default(Guid);
			BinaryData = null;
		}
		public PRIVAREL_Downloaders_1_0(PRIVAREL privarel) : base(privarel)
		{
		}
		/// <summary>
		/// Field order is the file layout; inserting a field here breaks reading of existing files.
		/// </summary>
		public override void Write(int version)
		{
			base.Write(version);
			if (!CanReadorWriteMoreFields(version, 1000))
			{
				return;
			}
			PRIVAREL.WriteInteger(PRIVAREL.SectionStream, IDInstallation, true);
			PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ID, true);
			PRIVAREL.WriteByte(PRIVAREL.SectionStream, DownloaderType, true);
			PRIVAREL.WriteText(PRIVAREL.SectionStream, Name, true);
			PRIVAREL.WriteText(PRIVAREL.SectionStream, Notes, true);
			PRIVAREL.WriteText(PRIVAREL.SectionStream, Filename, true);
			PRIVAREL.WriteBool(PRIVAREL.SectionStream, Deleted, true);
			PRIVAREL.WriteBool(PRIVAREL.SectionStream, Active, true);
			PRIVAREL.WriteBool(PRIVAREL.SectionStream, Assigned, true);
			PRIVAREL.WriteByte(PRIVAREL.SectionStream, CreationInfo_Mode, true);
			PRIVAREL.WriteText(PRIVAREL.SectionStream, CreationInfo_Username, true);
			PRIVAREL.WriteDateTime(PRIVAREL.SectionStream, CreationInfo_DateTime, true);
			PRIVAREL.WriteInteger(PRIVAREL.SectionStream, Version_Major, true);
			PRIVAREL.WriteInteger(PRIVAREL.SectionStream, Version_Minor, true);
			PRIVAREL.WriteInteger(PRIVAREL.SectionStream, Version_Stamp, true);
			PRIVAREL.WriteByte(PRIVAREL.SectionStream, AACompanyCode, true);
			PRIVAREL.WriteInteger(PRIVAREL.SectionStream, RecordVersion, true);
			PRIVAREL.WriteInteger(PRIVAREL.SectionStream, BinarySize, true);
			PRIVAREL.WriteText(PRIVAREL.SectionStream, Guid.ToString(), true);
			// Bytes are written through a WriteText overload and read back with ReadBytes.
			PRIVAREL.WriteText(PRIVAREL.SectionStream, BinaryData, true);
		}
		/// <summary>
		/// Must read exactly what Write emitted, in the same order and with the same types.
		/// </summary>
		public override void Read(int version)
		{
			base.Read(version);
			if (!CanReadorWriteMoreFields(version, 1000))
			{
				PostRead();
				return;
			}
			IDInstallation = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
			ID = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
			DownloaderType = PRIVAREL.ReadByte(PRIVAREL.SectionStream, true);
			Name = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
			Notes = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
			Filename = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
			Deleted = PRIVAREL.ReadBool(PRIVAREL.SectionStream, true);
			Active = PRIVAREL.ReadBool(PRIVAREL.SectionStream, true);
			Assigned = PRIVAREL.ReadBool(PRIVAREL.SectionStream, true);
			CreationInfo_Mode = PRIVAREL.ReadByte(PRIVAREL.SectionStream, true);
			CreationInfo_Username = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
			CreationInfo_DateTime = PRIVAREL.ReadDateTime(PRIVAREL.SectionStream, true);
			Version_Major = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
			Version_Minor = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
			Version_Stamp = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
			AACompanyCode = PRIVAREL.ReadByte(PRIVAREL.SectionStream, true);
			RecordVersion = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
			BinarySize = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
			// A malformed Guid string makes this constructor throw.
			Guid = new Guid(PRIVAREL.ReadText(PRIVAREL.SectionStream, true));
			BinaryData = PRIVAREL.ReadBytes(PRIVAREL.SectionStream, true);
		}
		public override void PostRead()
		{
		}
	}
}
