using System;

namespace ZenriTor.Sections.Customers
{
	/// <summary>
	/// Customer record section. Read and Write must list fields in exactly the same order and with
	/// the same types, because the stream carries no field names.
	/// </summary>
	public class PRIVAREL_Customers_1_0 : PRIVAREL_SectionDataBase
	{
		public int ID
		{
			get;
			set;
		}
		public string CustomerID
		{
			get;
			set;
		}
		public string CustomerNumber
		{
			get;
			set;
		}
		public string DisplayName
		{
			get;
			set;
		}
		public string Email
		{
			get;
			set;
		}
		public string MobilePhone
		{
			get;
			set;
		}
		public int DCS_ID
		{
			get;
			set;
		}
		public byte PrivateEndUser
		{
			get;
			set;
		}
		public string Address1
		{
			get;
			set;
		}
		public string Address2
		{
			get;
			set;
		}
		public string City
		{
			get;
			set;
		}
		public string ZipCode
		{
			get;
			set;
		}
		public string State
		{
			get;
			set;
		}
		public string Country
		{
			get;
			set;
		}
		public string PrefixPhone
		{
			get;
			set;
		}
		public int RecordVersion
		{
			get;
			set;
		}
		public Guid Guid
		{
			get;
			set;
		}
		/// <summary>
		/// Resets every field to its default so the instance can be reused for the next record
		/// without leaking values from the previous one.
		/// </summary>
		public void Clear()
		{
			ID = 0;
			CustomerID = null;
			CustomerNumber = null;
			DisplayName = null;
			Email = null;
			MobilePhone = null;
			DCS_ID = 0;
			PrivateEndUser = 0;
			Address1 = null;
			Address2 = null;
			City = null;
			ZipCode = null;
			State = null;
			Country = null;
			PrefixPhone = null;
			RecordVersion = 0;
			Guid = default(Guid);
		}
		public PRIVAREL_Customers_1_0(PRIVAREL privarel) : base(privarel)
		{
		}
		/// <summary>
		/// Writes the base part first, then the 1.0 fields only when the version allows them. Any
		/// new field belongs in a derived class after these, never in the middle, or older files
		/// stop parsing.
		/// </summary>
		public override void Write(int version)
		{
			base.Write(version);
			if (!CanReadorWriteMoreFields(version, 1000))
			{
				return;
			}
			PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ID, true);
			PRIVAREL.WriteText(PRIVAREL.SectionStream, CustomerID, true);
			PRIVAREL.WriteText(PRIVAREL.SectionStream, CustomerNumber, true);
			PRIVAREL.WriteText(PRIVAREL.SectionStream, DisplayName, true);
			PRIVAREL.WriteText(PRIVAREL.SectionStream, Email, true);
			PRIVAREL.WriteText(PRIVAREL.SectionStream, MobilePhone, true);
			PRIVAREL.WriteInteger(PRIVAREL.SectionStream, DCS_ID, true);
			PRIVAREL.WriteByte(PRIVAREL.SectionStream, PrivateEndUser, true);
			PRIVAREL.WriteText(PRIVAREL.SectionStream, Address1, true);
			PRIVAREL.WriteText(PRIVAREL.SectionStream, Address2, true);
			PRIVAREL.WriteText(PRIVAREL.SectionStream, City, true);
			PRIVAREL.WriteText(PRIVAREL.SectionStream, ZipCode, true);
			PRIVAREL.WriteText(PRIVAREL.SectionStream, State, true);
			PRIVAREL.WriteText(PRIVAREL.SectionStream, Country, true);
			PRIVAREL.WriteText(PRIVAREL.SectionStream, PrefixPhone, true);
			PRIVAREL.WriteInteger(PRIVAREL.SectionStream, RecordVersion, true);
			// The Guid travels as its default string form, and Read parses it back with the Guid
			// string constructor.
			PRIVAREL.WriteText(PRIVAREL.SectionStream, Guid.ToString(), true);
		}
		/// <summary>
		/// Mirror of Write; each Read call must match the type of the corresponding Write call, for
		/// example an int here against an int written there.
		/// </summary>
		public override void Read(int version)
		{
			base.Read(version);
			// When the version is too old, no 1.0 fields are read, the properties keep their
			// previous values, and PostRead runs.
			if (!CanReadorWriteMoreFields(version, 1000))
			{
				PostRead();
				return;
			}
			ID = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
			CustomerID = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
			CustomerNumber = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
			DisplayName = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
			Email = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
			MobilePhone = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
			DCS_ID = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
			PrivateEndUser = PRIVAREL.ReadByte(PRIVAREL.SectionStream, true);
			Address1 = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
			Address2 = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
			City = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
			ZipCode = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
			State = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
			Country = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
			PrefixPhone = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
			RecordVersion = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
			// Throws if the stored text is not a parseable Guid, since the Guid string constructor
			// rejects it.
			Guid = new Guid(PRIVAREL.ReadText(PRIVAREL.SectionStream, true));
		}
		public override void PostRead()
		{
		}
	}
}
