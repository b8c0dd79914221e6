/*
 * Holds one remote PD record and serializes it through the owning PRIVAREL object's SectionStream.
 * The class is the base of PRIVAREL_RemotePDs_1_1, so Clear is virtual and PostRead is reached
 * through virtual dispatch. Write and Read run the base class first. They then check tag 1000 with
 * CanReadorWriteMoreFields and, if it passes, move twenty properties in a fixed order.
 * ProgrammingInfo_DateTime is nullable in memory, but Clear and Read both leave it holding a
 * value.
 */
using System;

namespace ZenriTor.Sections.Systems.RemotePDs
{
    /// <summary>
    /// PRIVAREL_RemotePDs_1_1 derives from this class and chains each of Clear, Write and Read
    /// through base before handling its own field.
    /// </summary>
    public class PRIVAREL_RemotePDs_1_0 : PRIVAREL_SectionDataBase
    {
        #region Constructors
        public PRIVAREL_RemotePDs_1_0(PRIVAREL privarel)
            : base(privarel)
        {
        }
        #endregion

        #region Public Properties
        public int IDInstallation
        {
            get;
            set;
        }

        public int IDSystem
        {
            get;
            set;
        }

        public int ID
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }
        
        public string Marking
        {
            get;
            set;
        }
        
        public string Notes
        {
            get;
            set;
        }

        public byte RemotePDType
        {
            get;
            set;
        }

        public bool Deleted
        {
            get;
            set;
        }

        public int CLIQIdentity_Group
        {
            get;
            set;
        }

        public int CLIQIdentity_ID
        {
            get;
            set;
        }

        public byte Lockings
        {
            get;
            set;
        }

        public byte ProgrammingInfo_Mode
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, yet neither Clear nor Read leaves it null. Clear stores a wrapped
        /// default(DateTime), and Read wraps the stream value. Only a caller can set null, and
        /// Write then passes that null straight to WriteDateTime.
        /// </summary>
        public DateTime? ProgrammingInfo_DateTime
        {
            get;
            set;
        }

        public int ProgrammingInfo_IDElectronicProductUsed
        {
            get;
            set;
        }

        public int IDElectronicProductAssigned
        {
            get;
            set;
        }

        public string ProgrammingInfo_MACAddress
        {
            get;
            set;
        }

        public bool ProgrammingInfo_AlternativeFCodesUsed
        {
            get;
            set;
        }

        public string ProgrammingInfo_SerialNumber
        {
            get;
            set;
        }

        public string Label
        {
            get;
            set;
        }

        public int RecordVersion
        {
            get;
            set;
        }
        #endregion
        
        #region Public Methods
        /// <summary>
        /// Virtual so the 1.1 subclass can extend it; the subclass calls this first and then clears
        /// CatalogNr.
        /// </summary>
        public virtual void Clear()
        {
            this.IDInstallation = 0;
            this.IDSystem = 0;
            this.ID = 0;
            this.Name = null;
            this.Marking = null;
            this.Notes = null;
            this.RemotePDType = 0;
            this.Deleted = false;
            this.CLIQIdentity_Group = 0;
            this.CLIQIdentity_ID = 0;
            this.Lockings = 0;
            this.ProgrammingInfo_Mode = 0;
            // After Clear, HasValue is true and the value is DateTime.MinValue, so a test for null
            // does not detect a cleared record.
            this.ProgrammingInfo_DateTime = new DateTime?(new DateTime());
            this.ProgrammingInfo_IDElectronicProductUsed = 0;
            this.IDElectronicProductAssigned = 0;
            this.ProgrammingInfo_MACAddress = null;
            this.ProgrammingInfo_AlternativeFCodesUsed = false;
            this.ProgrammingInfo_SerialNumber = null;
            this.Label = null;
            this.RecordVersion = 0;
        }

        /// <summary>
        /// Layout on the stream: three integers, three texts, a byte, a bool, two integers, two
        /// bytes, a date, two integers, a text, a bool, two texts, then an integer. The 1.1
        /// subclass appends after this, so any change here moves its field too.
        /// </summary>
        public override void Write(int version)
        {
            // The base portion comes first; when called through PRIVAREL_RemotePDs_1_1 this whole
            // method runs before CatalogNr is written.
            base.Write(version);

            if (!this.CanReadorWriteMoreFields(version, 1000))
                return;

            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.IDInstallation);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.IDSystem);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.ID);
            this.PRIVAREL.WriteText(this.PRIVAREL.SectionStream, this.Name);
            this.PRIVAREL.WriteText(this.PRIVAREL.SectionStream, this.Marking);
            this.PRIVAREL.WriteText(this.PRIVAREL.SectionStream, this.Notes);
            this.PRIVAREL.WriteByte(this.PRIVAREL.SectionStream, this.RemotePDType);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, this.Deleted);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.CLIQIdentity_Group);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.CLIQIdentity_ID);
            this.PRIVAREL.WriteByte(this.PRIVAREL.SectionStream, this.Lockings);
            this.PRIVAREL.WriteByte(this.PRIVAREL.SectionStream, this.ProgrammingInfo_Mode);
            // The nullable value goes to WriteDateTime unchanged, unlike the local PD record,
            // which wraps a non-nullable field.
            this.PRIVAREL.WriteDateTime(this.PRIVAREL.SectionStream, this.ProgrammingInfo_DateTime);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.ProgrammingInfo_IDElectronicProductUsed);
            // IDElectronicProductAssigned sits between ProgrammingInfo fields on the stream; its
            // position, not its name, fixes where Read picks it up.
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.IDElectronicProductAssigned);
            this.PRIVAREL.WriteText(this.PRIVAREL.SectionStream, this.ProgrammingInfo_MACAddress);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, this.ProgrammingInfo_AlternativeFCodesUsed);
            this.PRIVAREL.WriteText(this.PRIVAREL.SectionStream, this.ProgrammingInfo_SerialNumber);
            this.PRIVAREL.WriteText(this.PRIVAREL.SectionStream, this.Label);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.RecordVersion);
        }

        /// <summary>
        /// Reads the twenty fields in Write's order. When invoked as base.Read from
        /// PRIVAREL_RemotePDs_1_1, it consumes the whole 1.0 block before the subclass reads
        /// CatalogNr.
        /// </summary>
        public override void Read(int version)
        {
            base.Read(version);

            if (!this.CanReadorWriteMoreFields(version, 1000))
            {
                // PostRead is virtual, so for a 1.1 object this call reaches the subclass
                // override, not the empty one below.
                this.PostRead();

                return;
            }

            this.IDInstallation = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.IDSystem = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.ID = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.Name = this.PRIVAREL.ReadText(this.PRIVAREL.SectionStream);
            this.Marking = this.PRIVAREL.ReadText(this.PRIVAREL.SectionStream);
            this.Notes = this.PRIVAREL.ReadText(this.PRIVAREL.SectionStream);
            this.RemotePDType = this.PRIVAREL.ReadByte(this.PRIVAREL.SectionStream);
            this.Deleted = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream);
            this.CLIQIdentity_Group = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.CLIQIdentity_ID = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.Lockings = this.PRIVAREL.ReadByte(this.PRIVAREL.SectionStream);
            this.ProgrammingInfo_Mode = this.PRIVAREL.ReadByte(this.PRIVAREL.SectionStream);
            // ReadDateTime returns a plain DateTime, which is wrapped here, so after a full read
            // the property always has a value.
            this.ProgrammingInfo_DateTime = new DateTime?(this.PRIVAREL.ReadDateTime(this.PRIVAREL.SectionStream));
            this.ProgrammingInfo_IDElectronicProductUsed = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.IDElectronicProductAssigned = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.ProgrammingInfo_MACAddress = this.PRIVAREL.ReadText(this.PRIVAREL.SectionStream);
            this.ProgrammingInfo_AlternativeFCodesUsed = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream);
            this.ProgrammingInfo_SerialNumber = this.PRIVAREL.ReadText(this.PRIVAREL.SectionStream);
            this.Label = this.PRIVAREL.ReadText(this.PRIVAREL.SectionStream);
            this.RecordVersion = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
        }

        /// <summary>
        /// Empty here; PRIVAREL_RemotePDs_1_1 overrides it, and the early exit in Read dispatches
        /// to that override.
        /// </summary>
        public override void PostRead()
        {
        }
        #endregion
    }
}
