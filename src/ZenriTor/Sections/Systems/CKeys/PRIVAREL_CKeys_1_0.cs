/*
 * Holds one key record. It covers the installation and system it belongs to, name, marking and
 * note text, type and state flags, identity numbers, and a large block of programming details on
 * hardware, wafer, options and firmware. Write and Read each call the base first. Then, when
 * CanReadorWriteMoreFields accepts the version against 1000, they process the 35 properties in one
 * fixed order through the PRIVAREL section stream. PRIVAREL_CKeys_1_1 appends a field after these,
 * and PRIVAREL_CKeys_1_2 extends that again, so this layout is the start of both later records.
 */
using System;
using OnlineMisc;
using OnlineSOs;
using DesktopLibrary;

namespace ZenriTor.Sections.Systems.CKeys
{
    public class PRIVAREL_CKeys_1_0 : PRIVAREL_SectionDataBase
    {
        public PRIVAREL_CKeys_1_0(PRIVAREL privarel) : base(privarel)
        {
        }

        public int IDInstallation { get; set; }

        public int IDSystem { get; set; }

        public int ID { get; set; }

        public string Name { get; set; }

        public string Marking { get; set; }

        public string AlternativeMarking { get; set; }

        public string Notes { get; set; }

        public byte CKeyType { get; set; }

        public bool Deleted { get; set; }

        public int CLIQIdentity_Group { get; set; }

        public int CLIQIdentity_ID { get; set; }

        public byte Lockings { get; set; }

        public byte ProgrammingInfo_Mode { get; set; }

        public DateTime? ProgrammingInfo_DateTime { get; set; }

        public int ProgrammingInfo_SerialNumber { get; set; }

        public int ProgrammingInfo_IDElectronicProductUsed { get; set; }

        /// <summary>
        /// Despite lacking the ProgrammingInfo_ prefix, in the stream this sits between
        /// ProgrammingInfo_IDElectronicProductUsed and ProgrammingInfo_Hardware_CompVersion.
        /// </summary>
        public int IDElectronicProductAssigned { get; set; }

        public int ProgrammingInfo_Hardware_CompVersion { get; set; }

        public DateTime? ProgrammingInfo_Hardware_BoardDateStamp { get; set; }

        public DateTime? ProgrammingInfo_Wafer_Sort { get; set; }

        public string ProgrammingInfo_Wafer_Lot { get; set; }

        public int ProgrammingInfo_Wafer_Number { get; set; }

        public int ProgrammingInfo_Wafer_CoordinateX { get; set; }

        public int ProgrammingInfo_Wafer_CoordinateY { get; set; }

        public byte[] ProgrammingInfo_Options_AA { get; set; }

        public byte[] ProgrammingInfo_Options_C { get; set; }

        public byte ProgrammingInfo_Firmware_DownloadedStatus { get; set; }

        public byte ProgrammingInfo_Firmware_BoardFCode { get; set; }

        public byte ProgrammingInfo_Firmware_BoardAACode { get; set; }

        public int ProgrammingInfo_Firmware_BoardFlavorCode { get; set; }

        public byte ProgrammingInfo_Firmware_BoardMajorVersion { get; set; }

        public byte ProgrammingInfo_Firmware_BoardMinorVersion { get; set; }

        public int ProgrammingInfo_Firmware_BoardStamp { get; set; }

        public bool Active { get; set; }

        public int RecordVersion { get; set; }


        /// <summary>
        /// Virtual and chained: PRIVAREL_CKeys_1_1 and PRIVAREL_CKeys_1_2 call this first and then
        /// reset their own property. One Clear on the most derived object therefore resets all
        /// layers.
        /// </summary>
        public virtual void Clear()
        {
            IDInstallation = 0;
            IDSystem = 0;
            ID = 0;
            Name = null;
            Marking = null;
            AlternativeMarking = null;
            Notes = null;
            CKeyType = 0;
            Deleted = false;
            CLIQIdentity_Group = 0;
            CLIQIdentity_ID = 0;
            Lockings = 0;
            ProgrammingInfo_Mode = 0;
            // The three programming dates are nullable, but Clear sets them to DateTime.MinValue.
            // A cleared record therefore carries a value here, not null.
            ProgrammingInfo_DateTime = DateTime.MinValue;
            ProgrammingInfo_SerialNumber = 0;
            ProgrammingInfo_IDElectronicProductUsed = 0;
            IDElectronicProductAssigned = 0;
            ProgrammingInfo_Hardware_CompVersion = 0;
            ProgrammingInfo_Hardware_BoardDateStamp = DateTime.MinValue;
            ProgrammingInfo_Wafer_Sort = DateTime.MinValue;
            ProgrammingInfo_Wafer_Lot = null;
            ProgrammingInfo_Wafer_Number = 0;
            ProgrammingInfo_Wafer_CoordinateX = 0;
            ProgrammingInfo_Wafer_CoordinateY = 0;
            ProgrammingInfo_Options_AA = null;
            ProgrammingInfo_Options_C = null;
            ProgrammingInfo_Firmware_DownloadedStatus = 0;
            ProgrammingInfo_Firmware_BoardFCode = 0;
            ProgrammingInfo_Firmware_BoardAACode = 0;
            ProgrammingInfo_Firmware_BoardFlavorCode = 0;
            ProgrammingInfo_Firmware_BoardMajorVersion = 0;
            ProgrammingInfo_Firmware_BoardMinorVersion = 0;
            ProgrammingInfo_Firmware_BoardStamp = 0;
            Active = false;
            RecordVersion = 0;
        }
        public override void Write(int version)
        {
            base.Write(version);

            // Only this one threshold guards the block, so all 35 values are written together or
            // none of them are.
            if (!CanReadorWriteMoreFields(version, 1000))
                return;

            // The layout starts with IDInstallation, IDSystem, then ID. Read must follow the same
            // sequence and helper types field by field, since one mismatch moves every later
            // value, including those the derived classes append.
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, IDInstallation);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, IDSystem);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ID);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, Name);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, Marking);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, AlternativeMarking);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, Notes);
            PRIVAREL.WriteByte(PRIVAREL.SectionStream, CKeyType);
            PRIVAREL.WriteBool(PRIVAREL.SectionStream, Deleted);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, CLIQIdentity_Group);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, CLIQIdentity_ID);
            PRIVAREL.WriteByte(PRIVAREL.SectionStream, Lockings);
            PRIVAREL.WriteByte(PRIVAREL.SectionStream, ProgrammingInfo_Mode);
            // Dates go through WriteDateTime here, at the board date stamp and at the wafer sort;
            // Read uses ReadDateTime at the same three positions.
            PRIVAREL.WriteDateTime(PRIVAREL.SectionStream, ProgrammingInfo_DateTime);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ProgrammingInfo_SerialNumber);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ProgrammingInfo_IDElectronicProductUsed);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, IDElectronicProductAssigned);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ProgrammingInfo_Hardware_CompVersion);
            PRIVAREL.WriteDateTime(PRIVAREL.SectionStream, ProgrammingInfo_Hardware_BoardDateStamp);
            PRIVAREL.WriteDateTime(PRIVAREL.SectionStream, ProgrammingInfo_Wafer_Sort);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, ProgrammingInfo_Wafer_Lot);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ProgrammingInfo_Wafer_Number);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ProgrammingInfo_Wafer_CoordinateX);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ProgrammingInfo_Wafer_CoordinateY);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, ProgrammingInfo_Options_AA);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, ProgrammingInfo_Options_C);
            PRIVAREL.WriteByte(PRIVAREL.SectionStream, ProgrammingInfo_Firmware_DownloadedStatus);
            PRIVAREL.WriteByte(PRIVAREL.SectionStream, ProgrammingInfo_Firmware_BoardFCode);
            PRIVAREL.WriteByte(PRIVAREL.SectionStream, ProgrammingInfo_Firmware_BoardAACode);
            // BoardFlavorCode is an int between byte-sized codes, so it takes a wider slot than
            // its neighbours; Read uses ReadInteger at this point to match.
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ProgrammingInfo_Firmware_BoardFlavorCode);
            PRIVAREL.WriteByte(PRIVAREL.SectionStream, ProgrammingInfo_Firmware_BoardMajorVersion);
            PRIVAREL.WriteByte(PRIVAREL.SectionStream, ProgrammingInfo_Firmware_BoardMinorVersion);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ProgrammingInfo_Firmware_BoardStamp);
            PRIVAREL.WriteBool(PRIVAREL.SectionStream, Active);
            // RecordVersion closes the 1.0 layout; the field from PRIVAREL_CKeys_1_1 follows
            // directly after it in the stream.
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, RecordVersion);
        }

        public override void Read(int version)
        {
            base.Read(version);

            if (!CanReadorWriteMoreFields(version, 1000))
            {
                // PostRead is virtual, but neither PRIVAREL_CKeys_1_1 nor PRIVAREL_CKeys_1_2
                // overrides it, so the empty body below runs.
                PostRead();
                return;
            }

            // Values come off the stream in sequence, so these assignments can only be reordered
            // together with the matching lines in Write.
            IDInstallation = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
            IDSystem = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
            ID = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
            Name = PRIVAREL.ReadText(PRIVAREL.SectionStream);
            Marking = PRIVAREL.ReadText(PRIVAREL.SectionStream);
            AlternativeMarking = PRIVAREL.ReadText(PRIVAREL.SectionStream);
            Notes = PRIVAREL.ReadText(PRIVAREL.SectionStream);
            CKeyType = PRIVAREL.ReadByte(PRIVAREL.SectionStream);
            Deleted = PRIVAREL.ReadBool(PRIVAREL.SectionStream);
            CLIQIdentity_Group = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
            CLIQIdentity_ID = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
            Lockings = PRIVAREL.ReadByte(PRIVAREL.SectionStream);
            ProgrammingInfo_Mode = PRIVAREL.ReadByte(PRIVAREL.SectionStream);
            ProgrammingInfo_DateTime = PRIVAREL.ReadDateTime(PRIVAREL.SectionStream);
            ProgrammingInfo_SerialNumber = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
            ProgrammingInfo_IDElectronicProductUsed = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
            IDElectronicProductAssigned = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
            ProgrammingInfo_Hardware_CompVersion = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
            ProgrammingInfo_Hardware_BoardDateStamp = PRIVAREL.ReadDateTime(PRIVAREL.SectionStream);
            ProgrammingInfo_Wafer_Sort = PRIVAREL.ReadDateTime(PRIVAREL.SectionStream);
            ProgrammingInfo_Wafer_Lot = PRIVAREL.ReadText(PRIVAREL.SectionStream);
            ProgrammingInfo_Wafer_Number = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
            ProgrammingInfo_Wafer_CoordinateX = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
            ProgrammingInfo_Wafer_CoordinateY = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
            // ProgrammingInfo_Options_AA and ProgrammingInfo_Options_C are the only byte arrays in
            // the record and come back through ReadBytes.
            ProgrammingInfo_Options_AA = PRIVAREL.ReadBytes(PRIVAREL.SectionStream);
            ProgrammingInfo_Options_C = PRIVAREL.ReadBytes(PRIVAREL.SectionStream);
            ProgrammingInfo_Firmware_DownloadedStatus = PRIVAREL.ReadByte(PRIVAREL.SectionStream);
            ProgrammingInfo_Firmware_BoardFCode = PRIVAREL.ReadByte(PRIVAREL.SectionStream);
            ProgrammingInfo_Firmware_BoardAACode = PRIVAREL.ReadByte(PRIVAREL.SectionStream);
            ProgrammingInfo_Firmware_BoardFlavorCode = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
            ProgrammingInfo_Firmware_BoardMajorVersion = PRIVAREL.ReadByte(PRIVAREL.SectionStream);
            ProgrammingInfo_Firmware_BoardMinorVersion = PRIVAREL.ReadByte(PRIVAREL.SectionStream);
            ProgrammingInfo_Firmware_BoardStamp = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
            Active = PRIVAREL.ReadBool(PRIVAREL.SectionStream);
            // If any read above throws, the properties already assigned keep their new values and
            // the rest keep their old ones; nothing is rolled back.
            RecordVersion = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
        }

        /// <summary>
        /// Empty, and no class in this chain overrides it, so it is a hook that currently has no
        /// effect.
        /// </summary>
        public override void PostRead()
        {
        }
    }
}
