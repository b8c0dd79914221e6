/*
 * Holds one key-group record and serializes it through the owning PRIVAREL object's SectionStream.
 * Write and Read both run the base class first. They then check the version against the 1000 tag
 * with CanReadorWriteMoreFields and, if it passes, handle sixteen properties in the same sequence.
 * Clear only resets values in memory. The record's layout is defined purely by the order of calls
 * in Write and Read, with no field names or lengths of its own, so any change must be made to both
 * methods together.
 */
namespace ZenriTor.Sections.Systems.KeyGroups
{
    public class PRIVAREL_KeyGroups_1_0 : PRIVAREL_SectionDataBase
    {
        #region Constructors
        public PRIVAREL_KeyGroups_1_0(PRIVAREL privarel)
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

        public int IDMechanicalPosition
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

        public string Notes
        {
            get;
            set;
        }

        public byte KeyGroupType
        {
            get;
            set;
        }

        public bool KeyGroupTypeApplied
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

        public int Counters_NextElectronicKeyCLIQIdentityID
        {
            get;
            set;
        }

        public byte Lockings
        {
            get;
            set;
        }

        public int NextElectronicKeyHwUID
        {
            get;
            set;
        }

        public int RecordVersion
        {
            get;
            set;
        }

        public int TotalOfElectronicKeys
        {
            get;
            set;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns the record to its defaults: integers and bytes to 0, both flags to false, and
        /// Name and Notes to null. It is not virtual, so a subclass cannot chain onto it the way
        /// PRIVAREL_RemotePDs_1_1 does with its own base.
        /// </summary>
        public void Clear()
        {
            this.IDInstallation = 0;
            this.IDSystem = 0;
            this.IDMechanicalPosition = 0;
            this.ID = 0;
            this.Name = null;
            this.Notes = null;
            this.KeyGroupType = 0;
            this.KeyGroupTypeApplied = false;
            this.Deleted = false;
            this.CLIQIdentity_Group = 0;
            this.CLIQIdentity_ID = 0;
            this.Counters_NextElectronicKeyCLIQIdentityID = 0;
            this.Lockings = 0;
            this.NextElectronicKeyHwUID = 0;
            this.RecordVersion = 0;
            this.TotalOfElectronicKeys = 0;
        }

        /// <summary>
        /// Layout on the stream: four integers (installation, system, mechanical position, ID), two
        /// texts, a byte, two bools, three integers, a byte, then three integers. Read must consume
        /// exactly this sequence.
        /// </summary>
        public override void Write(int version)
        {
            // The base portion always precedes the 1.0 fields, so the reader finds base data first
            // whatever the version.
            base.Write(version);

            // If the version does not allow the 1000-tagged fields, the method stops after the
            // base portion.
            if (!this.CanReadorWriteMoreFields(version, 1000))
                return;

            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.IDInstallation);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.IDSystem);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.IDMechanicalPosition);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.ID);
            this.PRIVAREL.WriteText(this.PRIVAREL.SectionStream, this.Name);
            this.PRIVAREL.WriteText(this.PRIVAREL.SectionStream, this.Notes);
            this.PRIVAREL.WriteByte(this.PRIVAREL.SectionStream, this.KeyGroupType);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, this.KeyGroupTypeApplied);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, this.Deleted);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.CLIQIdentity_Group);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.CLIQIdentity_ID);
            // The counter and hardware UID values below are stored and passed through only;
            // nothing in this class advances them.
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.Counters_NextElectronicKeyCLIQIdentityID);
            this.PRIVAREL.WriteByte(this.PRIVAREL.SectionStream, this.Lockings);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.NextElectronicKeyHwUID);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.RecordVersion);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.TotalOfElectronicKeys);
        }

        /// <summary>
        /// Rebuilds the properties from the stream in the same sixteen-field order Write uses.
        /// Inserting, removing or retyping one field shifts every later read, for example turning a
        /// bool into part of the next integer.
        /// </summary>
        public override void Read(int version)
        {
            base.Read(version);

            if (!this.CanReadorWriteMoreFields(version, 1000))
            {
                // On this early exit PostRead runs and the 1.0 properties keep whatever values
                // they had before the call.
                this.PostRead();

                return;
            }

            this.IDInstallation = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.IDSystem = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.IDMechanicalPosition = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.ID = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.Name = this.PRIVAREL.ReadText(this.PRIVAREL.SectionStream);
            this.Notes = this.PRIVAREL.ReadText(this.PRIVAREL.SectionStream);
            this.KeyGroupType = this.PRIVAREL.ReadByte(this.PRIVAREL.SectionStream);
            this.KeyGroupTypeApplied = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream);
            this.Deleted = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream);
            this.CLIQIdentity_Group = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.CLIQIdentity_ID = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.Counters_NextElectronicKeyCLIQIdentityID = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.Lockings = this.PRIVAREL.ReadByte(this.PRIVAREL.SectionStream);
            this.NextElectronicKeyHwUID = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.RecordVersion = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.TotalOfElectronicKeys = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
        }

        /// <summary>
        /// Empty hook; nothing is derived here after reading.
        /// </summary>
        public override void PostRead()
        {
        }
        #endregion
    }
}
