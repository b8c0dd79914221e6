/*
 * Holds one electronic key's fields and moves them to and from the section stream reached through
 * PRIVAREL. Write and Read each call the base class first, then handle this class's fields in one
 * fixed order, but only when CanReadorWriteMoreFields passes for 1000. Derived record versions
 * call these methods first and then handle their own fields, so each version's data sits after the
 * previous one's in the stream. Both directions share the stream's position, so the field sequence
 * in Write and in Read must stay identical. Clear resets the properties, and Read fills them from
 * the stream.
 */
using System;
using OnlineSOs;

using OnlineSOUtils.Logging;

namespace ZenriTor.Sections.Systems.ElectronicKeys
{
    /// <summary>
    /// Record section for one electronic key at record version 1000; later versions derive from it
    /// and append their fields after these.
    /// </summary>
    public class PRIVAREL_ElectronicKeys_1_0 : PRIVAREL_SectionDataBase
    {
        /// <summary>
        /// The PRIVAREL instance goes to the base class; the Write and Read calls below reach the
        /// stream through PRIVAREL.SectionStream.
        /// </summary>
        public PRIVAREL_ElectronicKeys_1_0(PRIVAREL privarel) : base(privarel)
        {
        }

        /// <summary>
        /// The ID fields are plain ints written with WriteInteger; nothing here checks that they
        /// are non-zero or refer to anything.
        /// </summary>
        public int IDInstallation { get; set; }
        public int IDSystem { get; set; }
        public int IDMechanicalPosition { get; set; }
        public int IDKeyGroup { get; set; }
        public int ID { get; set; }
        public string Name { get; set; }
        public string Marking { get; set; }
        public string AlternativeMarking { get; set; }
        public string Notes { get; set; }
        public byte ElectronicKeyType { get; set; }
        public bool Deleted { get; set; }
        public int CLIQIdentity_Group { get; set; }
        public int CLIQIdentity_ID { get; set; }
        public byte Lockings { get; set; }
        public byte ProgrammingInfo_Mode { get; set; }
        /// <summary>
        /// These date properties are nullable, but Clear sets them to default(DateTime), and Read
        /// assigns whatever ReadDateTime returns.
        /// </summary>
        public DateTime? ProgrammingInfo_DateTime { get; set; }
        public int ProgrammingInfo_SerialNumber { get; set; }
        public int ProgrammingInfo_IDElectronicProductUsed { get; set; }
        public int IDElectronicProductAssigned { get; set; }
        public int ProgrammingInfo_Hardware_CompVersion { get; set; }
        public DateTime? ProgrammingInfo_Hardware_BoardDateStamp { get; set; }
        public DateTime? ProgrammingInfo_Wafer_Sort { get; set; }
        public string ProgrammingInfo_Wafer_Lot { get; set; }
        public int ProgrammingInfo_Wafer_Number { get; set; }
        public int ProgrammingInfo_Wafer_CoordinateX { get; set; }
        public int ProgrammingInfo_Wafer_CoordinateY { get; set; }
        /// <summary>
        /// The option arrays may be null; Clear sets them to null, and Read replaces them with the
        /// arrays ReadBytes returns.
        /// </summary>
        public byte[] ProgrammingInfo_Options_AA { get; set; }
        public byte[] ProgrammingInfo_Options_C { get; set; }
        public byte ProgrammingInfo_Firmware_DownloadedStatus { get; set; }
        public byte ProgrammingInfo_Firmware_BoardFCode { get; set; }
        public byte ProgrammingInfo_Firmware_BoardAACode { get; set; }
        public int ProgrammingInfo_Firmware_BoardFlavorCode { get; set; }
        public byte ProgrammingInfo_Firmware_BoardMajorVersion { get; set; }
        public byte ProgrammingInfo_Firmware_BoardMinorVersion { get; set; }
        public int ProgrammingInfo_Firmware_BoardStamp { get; set; }
        /// <summary>
        /// Unlike the ProgrammingInfo dates, these two dates are not nullable and always carry a
        /// value.
        /// </summary>
        public DateTime StartDST { get; set; }
        public DateTime EndDST { get; set; }
        public byte Replaced { get; set; }
        /// <summary>
        /// RecordVersion is a stored field inside the record; nothing in this class compares it
        /// with the version argument passed to Write or Read.
        /// </summary>
        public int RecordVersion { get; set; }

        /// <summary>
        /// Resets every field to its empty value; derived classes call this first and then reset
        /// their own fields.
        /// </summary>
        public virtual void Clear()
        {
            // Clear is declared virtual here rather than overriding, so it resets only the
            // properties of this class and leaves the base class data alone.
            IDInstallation = 0;
            IDSystem = 0;
            IDMechanicalPosition = 0;
            IDKeyGroup = 0;
            ID = 0;
            // Text fields are reset to null here.
            Name = null;
            Marking = null;
            AlternativeMarking = null;
            Notes = null;
            ElectronicKeyType = 0;
            Deleted = false;
            CLIQIdentity_Group = 0;
            CLIQIdentity_ID = 0;
            Lockings = 0;
            ProgrammingInfo_Mode = 0;
            // The nullable dates are reset to default(DateTime), not null, so after Clear they
            // still hold a value.
            ProgrammingInfo_DateTime = new DateTime();
            ProgrammingInfo_SerialNumber = 0;
            ProgrammingInfo_IDElectronicProductUsed = 0;
            IDElectronicProductAssigned = 0;
            ProgrammingInfo_Hardware_CompVersion = 0;
            ProgrammingInfo_Hardware_BoardDateStamp = new DateTime();
            ProgrammingInfo_Wafer_Sort = new DateTime();
            ProgrammingInfo_Wafer_Lot = null;
            ProgrammingInfo_Wafer_Number = 0;
            ProgrammingInfo_Wafer_CoordinateX = 0;
            ProgrammingInfo_Wafer_CoordinateY = 0;
            // Null, not an empty array, so a caller must check before reading the length.
            ProgrammingInfo_Options_AA = null;
            ProgrammingInfo_Options_C = null;
            ProgrammingInfo_Firmware_DownloadedStatus = 0;
            ProgrammingInfo_Firmware_BoardFCode = 0;
            ProgrammingInfo_Firmware_BoardAACode = 0;
            ProgrammingInfo_Firmware_BoardFlavorCode = 0;
            ProgrammingInfo_Firmware_BoardMajorVersion = 0;
            ProgrammingInfo_Firmware_BoardMinorVersion = 0;
            ProgrammingInfo_Firmware_BoardStamp = 0;
            // StartDST and EndDST end up at default(DateTime) after Clear, the same as the
            // nullable dates above.
            StartDST = new DateTime();
            EndDST = new DateTime();
            Replaced = 0;
            // RecordVersion goes back to 0 after Clear, and only Read sets it again.
            RecordVersion = 0;
        }

        /// <summary>
        /// Writes the base data, then this version's fields only when the target version permits
        /// version 1000 fields.
        /// </summary>
        public override void Write(int version)
        {
            // The base data must go first, because Read calls base.Read first and expects these
            // fields right after it in the stream.
            base.Write(version);
            // When the target version predates these fields nothing more is written, so the stream
            // stays readable by that version.
            if (CanReadorWriteMoreFields(version, 1000)==false)
                return;

            // The field order here is the wire layout and must match Read exactly; inserting,
            // removing or reordering a call shifts every later field for both sides.
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, IDInstallation, true);
            // Each call appends at the stream's current position, so a type change here, for
            // example WriteInteger to WriteByte, changes how many bytes Read consumes for this
            // field and every one after it.
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, IDSystem, true);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, IDMechanicalPosition, true);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, IDKeyGroup, true);

            // ID is written after the four owner IDs and before the text fields; Read follows the
            // same order.
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ID, true);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, Name, true);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, Marking, true);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, AlternativeMarking, true);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, Notes, true);
            // ElectronicKeyType and Deleted are written with their own byte and bool calls,
            // matching ReadByte and ReadBool in Read.
            PRIVAREL.WriteByte(PRIVAREL.SectionStream, ElectronicKeyType, true);
            PRIVAREL.WriteBool(PRIVAREL.SectionStream, Deleted, true);

            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, CLIQIdentity_Group, true);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, CLIQIdentity_ID, true);

            PRIVAREL.WriteByte(PRIVAREL.SectionStream, Lockings, true);
            PRIVAREL.WriteByte(PRIVAREL.SectionStream, ProgrammingInfo_Mode, true);
            // The nullable date is passed straight to WriteDateTime, so that call decides how a
            // missing value is written.
            PRIVAREL.WriteDateTime(PRIVAREL.SectionStream, ProgrammingInfo_DateTime, true);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ProgrammingInfo_SerialNumber, true);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ProgrammingInfo_IDElectronicProductUsed, true);

            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, IDElectronicProductAssigned, true);

            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ProgrammingInfo_Hardware_CompVersion, true);
            PRIVAREL.WriteDateTime(PRIVAREL.SectionStream, ProgrammingInfo_Hardware_BoardDateStamp, true);
            PRIVAREL.WriteDateTime(PRIVAREL.SectionStream, ProgrammingInfo_Wafer_Sort, true);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, ProgrammingInfo_Wafer_Lot, true);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ProgrammingInfo_Wafer_Number, true);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ProgrammingInfo_Wafer_CoordinateX, true);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ProgrammingInfo_Wafer_CoordinateY, true);

            // The option arrays are written with WriteText, while Read fetches them with
            // ReadBytes, so both calls must keep producing the same byte layout.
            PRIVAREL.WriteText(PRIVAREL.SectionStream, ProgrammingInfo_Options_AA, true);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, ProgrammingInfo_Options_C, true);
            PRIVAREL.WriteByte(PRIVAREL.SectionStream, ProgrammingInfo_Firmware_DownloadedStatus, true);
            PRIVAREL.WriteByte(PRIVAREL.SectionStream, ProgrammingInfo_Firmware_BoardFCode, true);
            PRIVAREL.WriteByte(PRIVAREL.SectionStream, ProgrammingInfo_Firmware_BoardAACode, true);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ProgrammingInfo_Firmware_BoardFlavorCode, true);
            PRIVAREL.WriteByte(PRIVAREL.SectionStream, ProgrammingInfo_Firmware_BoardMajorVersion, true);
            PRIVAREL.WriteByte(PRIVAREL.SectionStream, ProgrammingInfo_Firmware_BoardMinorVersion, true);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ProgrammingInfo_Firmware_BoardStamp, true);

            // The daylight-saving dates, Replaced and RecordVersion close the version 1000 layout;
            // fields from later versions follow them in derived classes.
            PRIVAREL.WriteDateTime(PRIVAREL.SectionStream, StartDST, true);
            PRIVAREL.WriteDateTime(PRIVAREL.SectionStream, EndDST, true);
            PRIVAREL.WriteByte(PRIVAREL.SectionStream, Replaced, true);
            // RecordVersion is the last field of this layout; a derived class such as version 1001
            // then appends ForCLIQConnect after it.
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, RecordVersion, true);
        }
        /// <summary>
        /// Reads the fields in the same order Write emits them, gated by the same version check.
        /// </summary>
        public override void Read(int version)
        {
            // base.Read consumes the base section data first, which leaves the stream positioned
            // at IDInstallation.
            base.Read(version);
            // For a version before 1000 the properties keep their prior values and only PostRead
            // runs.
            if (CanReadorWriteMoreFields(version, 1000)==false)
            {
                // PostRead runs only on this early return; a full read of the version 1000 fields
                // returns without calling it in this class.
                PostRead();
                return;
            }

            // Each read advances the stream, so the assignment order must mirror Write exactly,
            // line for line and type for type.
            IDInstallation = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
            IDSystem = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
            IDMechanicalPosition = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
            IDKeyGroup = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);

            ID = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
            // The four text fields are read with ReadText in the same order WriteText wrote them:
            // Name, Marking, AlternativeMarking, Notes.
            Name = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
            Marking = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
            AlternativeMarking = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
            Notes = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
            ElectronicKeyType = PRIVAREL.ReadByte(PRIVAREL.SectionStream, true);
            Deleted = PRIVAREL.ReadBool(PRIVAREL.SectionStream, true);

            CLIQIdentity_Group = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
            CLIQIdentity_ID = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);

            Lockings = PRIVAREL.ReadByte(PRIVAREL.SectionStream, true);
            ProgrammingInfo_Mode = PRIVAREL.ReadByte(PRIVAREL.SectionStream, true);
            // ReadDateTime's result replaces the nullable value, whatever Clear left there before.
            ProgrammingInfo_DateTime = PRIVAREL.ReadDateTime(PRIVAREL.SectionStream, true);
            ProgrammingInfo_SerialNumber = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
            ProgrammingInfo_IDElectronicProductUsed = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);

            IDElectronicProductAssigned = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);

            ProgrammingInfo_Hardware_CompVersion = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
            ProgrammingInfo_Hardware_BoardDateStamp = PRIVAREL.ReadDateTime(PRIVAREL.SectionStream, true);
            ProgrammingInfo_Wafer_Sort = PRIVAREL.ReadDateTime(PRIVAREL.SectionStream, true);
            ProgrammingInfo_Wafer_Lot = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
            ProgrammingInfo_Wafer_Number = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
            ProgrammingInfo_Wafer_CoordinateX = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
            ProgrammingInfo_Wafer_CoordinateY = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);

            // Both arrays come back as new values from ReadBytes, replacing any arrays set before
            // the read.
            ProgrammingInfo_Options_AA = PRIVAREL.ReadBytes(PRIVAREL.SectionStream, true);
            ProgrammingInfo_Options_C = PRIVAREL.ReadBytes(PRIVAREL.SectionStream, true);
            ProgrammingInfo_Firmware_DownloadedStatus = PRIVAREL.ReadByte(PRIVAREL.SectionStream, true);
            ProgrammingInfo_Firmware_BoardFCode = PRIVAREL.ReadByte(PRIVAREL.SectionStream, true);
            ProgrammingInfo_Firmware_BoardAACode = PRIVAREL.ReadByte(PRIVAREL.SectionStream, true);
            ProgrammingInfo_Firmware_BoardFlavorCode = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
            ProgrammingInfo_Firmware_BoardMajorVersion = PRIVAREL.ReadByte(PRIVAREL.SectionStream, true);
            ProgrammingInfo_Firmware_BoardMinorVersion = PRIVAREL.ReadByte(PRIVAREL.SectionStream, true);
            ProgrammingInfo_Firmware_BoardStamp = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);

            StartDST = PRIVAREL.ReadDateTime(PRIVAREL.SectionStream, true);
            EndDST = PRIVAREL.ReadDateTime(PRIVAREL.SectionStream, true);
            Replaced = PRIVAREL.ReadByte(PRIVAREL.SectionStream, true);
            // When this returns, a derived Read continues at the next position; for a 1_2 record
            // read at a version that passes the 1000 and 1001 checks but not 1002, the flag is
            // read and CatalogNr keeps its prior value.
            RecordVersion = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
        }

        /// <summary>
        /// Hook run after an early return from Read; does nothing at this level.
        /// </summary>
        public override void PostRead()
        {
        }

    }
}
