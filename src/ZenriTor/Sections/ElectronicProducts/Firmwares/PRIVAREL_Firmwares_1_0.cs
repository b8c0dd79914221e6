using System;

namespace ZenriTor.Sections.ElectronicProducts.Firmwares
{
	/// <summary>
	/// Firmware image section. Besides metadata it carries the binary itself, written last so the
	/// fixed fields can be read before the payload.
	/// </summary>
	public class PRIVAREL_Firmwares_1_0 : PRIVAREL_SectionDataBase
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
		public byte ASICType
		{
			get;
			set;
		}
		public byte FirmwareType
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
		public bool Features_SupportRemotePDAlternativeFCodes
		{
			get;
			set;
		}
		public bool Features_Unreleased
		{
			get;
			set;
		}
		public bool Features_SupportCLIQGO
		{
			get;
			set;
		}
		public byte Features_RemotePDOptions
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
		/// Resets all fields, including the binary payload, so a reused instance does not keep a
		/// previous image.
		/// </summary>
		public void Clear()
		{
			IDInstallation = 0;
			ID = 0;
			ASICType = 0;
			FirmwareType = 0;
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
			Features_SupportRemotePDAlternativeFCodes = false;
			Features_Unreleased = false;
			Features_SupportCLIQGO = false;
			Features_RemotePDOptions = 0;
			AACompanyCode = 0;
			RecordVersion = 0;
			BinarySize = 0;
			Guid = default(Guid);
			BinaryData = null;
		}
		public PRIVAREL_Firmwares_1_0(PRIVAREL privarel) : base(privarel)
		{
		}
		/// <summary>
		/// Field order defines the on-disk layout; derived versions append after the final binary
		/// field.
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
			PRIVAREL.WriteByte(PRIVAREL.SectionStream, ASICType, true);
			PRIVAREL.WriteByte(PRIVAREL.SectionStream, FirmwareType, true);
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
			PRIVAREL.WriteBool(PRIVAREL.SectionStream, Features_SupportRemotePDAlternativeFCodes, true);
			PRIVAREL.WriteBool(PRIVAREL.SectionStream, Features_Unreleased, true);
			PRIVAREL.WriteBool(PRIVAREL.SectionStream, Features_SupportCLIQGO, true);
			PRIVAREL.WriteByte(PRIVAREL.SectionStream, Features_RemotePDOptions, true);
			PRIVAREL.WriteByte(PRIVAREL.SectionStream, AACompanyCode, true);
			PRIVAREL.WriteInteger(PRIVAREL.SectionStream, RecordVersion, true);
			// BinarySize is stored separately from BinaryData, and nothing here checks that it
			// matches the payload length.
			PRIVAREL.WriteInteger(PRIVAREL.SectionStream, BinarySize, true);
			PRIVAREL.WriteText(PRIVAREL.SectionStream, Guid.ToString(), true);
			// Payload goes through a WriteText overload taking bytes, while Read uses ReadBytes;
			// the two must stay paired.
			PRIVAREL.WriteText(PRIVAREL.SectionStream, BinaryData, true);
		}
		/// <summary>
		/// Reads fields in the same order and with the same types that Write uses.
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
			ASICType = PRIVAREL.ReadByte(PRIVAREL.SectionStream, true);
			FirmwareType = PRIVAREL.ReadByte(PRIVAREL.SectionStream, true);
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
			Features_SupportRemotePDAlternativeFCodes = PRIVAREL.ReadBool(PRIVAREL.SectionStream, true);
			Features_Unreleased = PRIVAREL.ReadBool(PRIVAREL.SectionStream, true);
			Features_SupportCLIQGO = PRIVAREL.ReadBool(PRIVAREL.SectionStream, true);
			Features_RemotePDOptions = PRIVAREL.ReadByte(PRIVAREL.SectionStream, true);
			AACompanyCode = PRIVAREL.ReadByte(PRIVAREL.SectionStream, true);
			RecordVersion = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
			BinarySize = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
			// A text value that is not a valid Guid makes this constructor throw and aborts the
			// read.
			Guid = new Guid(PRIVAREL.ReadText(PRIVAREL.SectionStream, true));
			BinaryData = PRIVAREL.ReadBytes(PRIVAREL.SectionStream, true);
		}
		public override void PostRead()
		{
		}
	}
}
